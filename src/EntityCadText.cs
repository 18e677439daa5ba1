/*
 * Represents one CAD text label as a pair of elements. Index 0 is an ElementText holding the
 * string, height, direction and alignment, and index 1 is an ElementPoint holding the anchor. Most
 * members do nothing until isFinished sees exactly that pair. An entity is filled either from a
 * DXF text record or from the byte blob that getValueBytes writes and setValueBytes reads back.
 * Drawing measures the on-screen text width and stores it in mSurveyWidth in survey units, and
 * isSelectObject needs that value, so a text must be drawn before box selection can pick it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;

using SharpMap.Geometries;

/// <summary>
/// 文字
/// </summary>
public class EntityCadText : EntityCadObject
{
    /// <summary>
    /// 宽度
    /// </summary>
    private double mSurveyWidth = -1;

    public EntityCadText() { }

    /// <summary>
    /// Adds the text element before the anchor point, which is the index order every other member
    /// casts to. The color is the DXF integer read as ARGB.
    /// </summary>
    public EntityCadText(CDxfText dxfText)
    {
        nColor = Color.FromArgb(dxfText.getColor());

        ElementText pText = new ElementText();
        // The DXF text bytes are decoded as GB2312 (ASCII text reads the same), while
        // getValueBytes stores the string as UTF-16.
        pText.strText = Encoding.GetEncoding("GB2312").GetString(dxfText.getText());
        pText.dDirection = dxfText.getAngle();
        pText.dHeight = dxfText.getHeight();
        pText.nHalign = dxfText.getHalign();
        pText.nValign = dxfText.getValign();
        this.addElementObject(pText);

        tagDxfNode node = dxfText.getPoint();
        ElementPoint pt = new ElementPoint();
        pt.dNorth = node.dN;
        pt.dEast = node.dE;
        pt.dHeight = node.dh;
        this.addElementObject(pt);
    }

    /// <summary>
    /// 方向是否为0
    /// </summary>
    public bool isDirection0()
    {
        // True only when both elements exist and the direction is exactly 0. A direction that is
        // merely close to zero counts as rotated.
        if (elementObjects.Count >= 2 && ((ElementText)elementObjects[0]).dDirection == 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 获取实体类型
    /// </summary>
    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_CAD_TEXT;
    }

    /// <summary>
    /// 判断是否为点类型
    /// </summary>
    public override bool isPointType()
    {
        return true;
    }
    public override bool isClosed() { return false; }

    /// <summary>
    /// 获取实地长度
    /// </summary>
    public override double getLength(ElementPoint elementPoint)
    {
        // Returns the horizontal distance from the anchor to the given point, or 0 when the text
        // is incomplete or the point is null.
        if (!isFinished() || elementPoint == null)
        {
            return 0;
        }
        return ((ElementPoint)elementObjects[1]).getLength2D(elementPoint);
    }

    /// <summary>
    /// 获取实体点
    /// </summary>
    public override ElementPoint getLengthPoint(ElementPoint elementPoint)
    {
        // Apart from the null check, the given point is ignored and the anchor itself is returned.
        if ((!isFinished()) | elementPoint == null)
        {
            return null;
        }
        return ((ElementPoint)elementObjects[1]);
    }

    /// <summary>
    /// 获取中心点节点
    /// </summary>
    public override ElementPoint getCentrePoint()
    {
        if (isFinished())
        {
            return ((ElementPoint)elementObjects[1]);
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 取得字节值
    /// </summary>
    public override byte[] getValueBytes()
    {
        if (!isFinished())
        {
            return null;
        }

        ElementText elementText = (ElementText)elementObjects[0];
        ElementPoint elementPoint = (ElementPoint)elementObjects[1];

        // Blob layout: a 4-byte length of the UTF-16 text bytes, then the text bytes, then five
        // 8-byte doubles (height, direction, north, east, elevation), then one byte each for
        // horizontal and vertical alignment. For "AB" the text takes 4 bytes, so the blob is 50
        // bytes, with height at offset 8, elevation at 40 and the alignments at 48 and 49.
        byte[] textBytes = Encoding.Unicode.GetBytes(elementText.strText);
        byte[] bytes = new byte[4 + textBytes.Length + 40 + 2];
        intToBytes(textBytes.Length, bytes, 0);
        Array.Copy(textBytes, 0, bytes, 4, textBytes.Length);
        doubleToBytes(elementText.dHeight, bytes, 4 + textBytes.Length);
        doubleToBytes(elementText.dDirection, bytes, 4 + textBytes.Length + 8);
        doubleToBytes(elementPoint.dNorth, bytes, 4 + textBytes.Length + 16);
        doubleToBytes(elementPoint.dEast, bytes, 4 + textBytes.Length + 24);
        doubleToBytes(elementPoint.dHeight, bytes, 4 + textBytes.Length + 32);
        // Each alignment value is narrowed to a single byte.
        bytes[4 + textBytes.Length + 40] = (byte)elementText.nHalign;
        bytes[4 + textBytes.Length + 40 + 1] = (byte)elementText.nValign;

        return bytes;
    }

    /// <summary>
    /// 设置字节值
    /// </summary>
    public override bool setValueBytes(byte[] valueBytes)
    {
        // Blobs with or without the two trailing alignment bytes are accepted. Anything shorter
        // returns false before any element is added.
        if (valueBytes == null || valueBytes.Length < 4)
        {
            return false;
        }

        // The prefix counts bytes, not characters, matching what getValueBytes writes.
        int textLen = bytesToInt(valueBytes, 0);
        if (valueBytes.Length < 4 + textLen + 40)
        {
            return false;
        }

        ElementText elementText = new ElementText();
        elementText.strText = Encoding.Unicode.GetString(valueBytes.Skip(4).Take(textLen).ToArray());
        elementText.dHeight = bytesToDouble(valueBytes, 4 + textLen);
        elementText.dDirection = bytesToDouble(valueBytes, 4 + textLen + 8);
        // Elements are appended to whatever the entity already holds. The text and point land at
        // indices 0 and 1 only on an empty entity, and otherwise isFinished stays false.
        this.addElementObject(elementText);

        ElementPoint elementPoint = new ElementPoint();
        elementPoint.dNorth = bytesToDouble(valueBytes, 4 + textLen + 16);
        elementPoint.dEast = bytesToDouble(valueBytes, 4 + textLen + 24);
        elementPoint.dHeight = bytesToDouble(valueBytes, 4 + textLen + 32);

        // Shorter blobs skip this and keep the alignment fields ElementText starts with. The text
        // element is already in the list, so setting its fields here still changes the stored
        // object.
        if (valueBytes.Length >= 4 + textLen + 40 + 2)
        {
            elementText.nHalign = valueBytes[4 + textLen + 40];
            elementText.nValign = valueBytes[4 + textLen + 40 + 1];
        }

        this.addElementObject(elementPoint);

        // Marks the freshly loaded state as unchanged.
        bChange = false;

        return true;
    }

    /// <summary>
    /// 选择范围内的节点
    /// </summary>
    public override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        if (!isFinished())
        {
            return null;
        }

        // The bounds are inclusive, so an anchor lying exactly on the box edge is still returned.
        ElementPoint pte = (ElementPoint)elementObjects[1];
        if ((pte.dNorth < dMinN) || (pte.dNorth > dMaxN) || (pte.dEast < dMinE) || (pte.dEast > dMaxE))
        {
            return null;
        }
        else
        {
            return pte;
        }
    }
    /// <summary>
    /// 是否有点在范围内
    /// </summary>
    public override bool isSelectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        return true;
    }

    /// <summary>
    /// 判断测框选择是否有该对象
    /// </summary>
    public override bool isSelectObject(Geometry mPolygon)
    {
        List<SharpMap.Geometries.Point> mPointList = ((LineString)(mPolygon as Polygon).ExteriorRing).Vertices;
        // mSurveyWidth stays -1 until onDraw or onDrawSelected has measured the text, so a text
        // that has never been drawn never matches.
        if (mPointList == null || mPointList.Count < 4 || elementObjects.Count < 2 || mSurveyWidth <= 0)
        {
            return false;
        }
        // Only the centre of the selection box is tested. Vertex X is read as north and Y as east,
        // with north taken from vertices 0 and 1 and east from vertices 0 and 2.
        double Northtemp = (mPointList[0].X + mPointList[1].X) / 2;
        double Easttemp = (mPointList[0].Y + mPointList[2].Y) / 2;

        ElementText pte = (ElementText)elementObjects[0];
        ElementPoint tempPt = (ElementPoint)elementObjects[1];

        double tempY = Easttemp - tempPt.dEast;
        double tempX = Northtemp - tempPt.dNorth;
        // Rotating by minus the direction about the anchor undoes the text's rotation. The centre
        // must then fall strictly inside the rectangle from the anchor to anchor plus height
        // (north) and plus mSurveyWidth (east). Example: direction 0, anchor N100 E200, height 2,
        // width 10, box centre N101 E205. Inside 100–102 and 200–210, so the text is selected.
        double newEast = tempY * Math.Cos(-pte.dDirection) - tempX * Math.Sin(-pte.dDirection) + tempPt.dEast;
        double newNorth = tempY * Math.Sin(-pte.dDirection) + tempX * Math.Cos(-pte.dDirection) + tempPt.dNorth;

        if (newNorth > tempPt.dNorth && newNorth < tempPt.dNorth + pte.dHeight &&
            newEast < tempPt.dEast + mSurveyWidth && newEast > tempPt.dEast)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 判断是否为完成状态
    /// </summary>
    public override bool isFinished()
    {
        // Complete only with exactly two elements; fewer or more both count as unfinished.
        if (elementObjects.Count != 2)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 判断对象是否过小，小于无需绘制
    /// </summary>
    public override bool isObjectSmall(double displaySize)
    {
        // Uses only the north extent from calculateRange. Example: a range 3 units tall doubles to
        // 6, which is below a display size of 10, so the text counts as too small.
        if ((dMaxNorth - dMinNorth) * 2 < displaySize)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 完成编辑
    /// </summary>
    public override bool finish()
    {
        // Text has no interactive finish step, so this reports false.
        return false;
    }

    /// <summary>
    /// 继续编辑
    /// </summary>
    public override bool continueEdit()
    {
        return false;
    }

    /// <summary>
    /// 对象反向
    /// </summary>
    public override void invert() { }

    /// <summary>
    /// 设置文字高度，影响位置
    /// </summary>
    public bool setHeight(double dHeight)
    {
        // Needs only the text element. calculateRange then does nothing until the anchor point
        // exists as well.
        if (elementObjects.Count < 1)
        {
            return false;
        }
        ((ElementText)elementObjects[0]).dHeight = dHeight;
        calculateRange();
        return true;
    }

    /// <summary>
    /// 获取偏移对象
    /// </summary>
    public override EntityCadObject getOffsetEntity(double offset)
    {
        if (!isFinished())
        {
            return null;
        }
        // No offset copy is produced for text in any state.
        return null;
    }

    /// <summary>
    /// 绘制显示
    /// </summary>
    public override void onDraw(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, bool bSelected)
    {
        if (!isFinished())
        {
            return;
        }

        ElementText pText = (ElementText)elementObjects[0];
        mapConvert.getScreenHLength(pText.dHeight);

        Color preColor = Color.Black;
        // An explicit entity color replaces the caller's color unless the text is selected. If
        // that color equals the background, the configured inverse color is used so the text stays
        // visible.
        if (nColor != Color.Transparent && !bSelected)
        {
            preColor = drawPaint;
            if (nColor == ConfigSystem.getInstance().getBackgroundColor())
            {
                drawPaint = ConfigSystem.getInstance().getBackgroundInverseColor();
            }
            else
            {
                drawPaint = nColor;
            }
        }

        float floatValueX = 0;
        float floatValueY = 0;

        ElementPoint pPoint = (ElementPoint)elementObjects[1];
        mapConvert.SurveyToScreen(pPoint.dNorth, pPoint.dEast, out floatValueX, out floatValueY);

        // The on-screen size comes from this fixed 10-point font, not from dHeight.
        System.Drawing.Font font = new Font("宋体", 10);
        string textString = pText.strText;
        float fWidth = canvas.MeasureString(textString, font).Width;
        float fHeight = canvas.MeasureString(textString, font).Height;

        // Any nonzero direction takes the transform path. Exactly zero draws directly at the same
        // anchored position.
        if (Math.Abs(pText.dDirection) > 0)
        {
            // Moves the origin to the text's top-left corner for a string centred horizontally on
            // the anchor with its bottom at the anchor. Rotation then turns about that corner.
            canvas.TranslateTransform(floatValueX - fWidth / 2, floatValueY - fHeight); //修改字体绘制坐标原点  
            // dDirection is in radians. Subtracting its degrees from 360 turns GDI+'s clockwise
            // rotation into a counter-clockwise one; for example, π/2 gives 270, a quarter turn
            // counter-clockwise.
            canvas.RotateTransform((float)(360 - pText.dDirection * 180 / Math.PI));     //进行矩阵变换  

            canvas.DrawString(textString, font, new SolidBrush(drawPaint), 0, 0);


            //计算文本宽度
            mSurveyWidth = mapConvert.getSurveyLength(fWidth);

            // Clears the translation and rotation so later drawing on the shared canvas is not
            // rotated with this text.
            canvas.ResetTransform();
            canvas.Save();
        }
        else
        {
            // Draws unrotated with the same anchoring.
            canvas.DrawString(textString, font, new SolidBrush(drawPaint), floatValueX - fWidth / 2, floatValueY - fHeight);

            //计算文本宽度
            mSurveyWidth = mapConvert.getSurveyLength(fWidth);
        }

        if (nColor != Color.Transparent && !bSelected)
        {
            drawPaint = preColor;
        }
    }

    /// <summary>
    /// 绘制选择后的提示
    /// </summary>
    public override void onDrawSelected(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint)
    {
        if (!isFinished())
        {
            return;
        }

        ElementText pText = (ElementText)elementObjects[0];
        mapConvert.getScreenHLength(pText.dHeight);

        float floatValueX = 0;
        float floatValueY = 0;

        ElementPoint pPoint = (ElementPoint)elementObjects[1];
        mapConvert.SurveyToScreen(pPoint.dNorth, pPoint.dEast, out floatValueX, out floatValueY);

        System.Drawing.Font font = new Font("宋体", 10);
        string textString = pText.strText;
        float fWidth = canvas.MeasureString(textString, font).Width;
        float fHeight = canvas.MeasureString(textString, font).Height;
        canvas.Save();
        // Always uses the transform, even at direction 0 where the rotation is a full 360°. It
        // also refreshes mSurveyWidth just as onDraw does.
        canvas.TranslateTransform(floatValueX - fWidth / 2, floatValueY - fHeight);
        canvas.RotateTransform((float)(360 - pText.dDirection * 180 / Math.PI));

        canvas.DrawString(textString, font, new SolidBrush(drawPaint), 0, 0);

        //计算文本宽度
        mSurveyWidth = mapConvert.getSurveyLength(fWidth);

        // The outline is drawn in the rotated frame, so it follows the text's angle and measured
        // size.
        canvas.DrawRectangle(new Pen(drawPaint), new Rectangle(0, 0, (int)fWidth, (int)fHeight));

        canvas.ResetTransform();
        canvas.Save();
    }

    /// <summary>
    /// 计算对象的范围
    /// </summary>
    protected override void calculateRange()
    {
        if (!isFinished())
        {
            return;
        }

        ElementText pText = (ElementText)elementObjects[0];
        ElementPoint pPoint = (ElementPoint)elementObjects[1];

        // The elevation range collapses to the anchor's height.
        dMaxHeight = pPoint.dHeight;
        dMinHeight = pPoint.dHeight;

        // Estimates the text box as one dHeight per character along the direction and one dHeight
        // across it. The four corners are the anchor, the far end along the direction, the far
        // corner, and the point one height across.
        double dTotal = pText.dHeight * pText.strText.Length;

        double aAsinB = dTotal * Math.Sin(pText.dDirection);
        double aAcosB = dTotal * Math.Cos(pText.dDirection);
        double bAcosB = pText.dHeight * Math.Cos(pText.dDirection);
        double bAsinB = -pText.dHeight * Math.Sin(pText.dDirection);
        double AsinB_BcosB = dTotal * Math.Sin(pText.dDirection) + pText.dHeight * Math.Cos(pText.dDirection);
        double AcosB_BsinB = dTotal * Math.Cos(pText.dDirection) - pText.dHeight * Math.Sin(pText.dDirection);

        //东坐标范围
        dMinEast = Math.Min(pPoint.dEast, pPoint.dEast + aAsinB);
        // Example: direction 0, height 2, three characters gives dTotal 6. East offsets are 0, 0,
        // 2 and 2, and north offsets are 0, 6, 6 and 0. The range is E to E+2 and N to N+6.
        dMinEast = Math.Min(dMinEast, pPoint.dEast + AsinB_BcosB);
        dMinEast = Math.Min(dMinEast, pPoint.dEast + bAcosB);
        dMaxEast = Math.Max(pPoint.dEast, pPoint.dEast + aAsinB);
        dMaxEast = Math.Max(dMaxEast, pPoint.dEast + AsinB_BcosB);
        dMaxEast = Math.Max(dMaxEast, pPoint.dEast + bAcosB);

        //北坐标范围
        dMinNorth = Math.Min(pPoint.dNorth, pPoint.dNorth + aAcosB);
        dMinNorth = Math.Min(dMinNorth, pPoint.dNorth + AcosB_BsinB);
        dMinNorth = Math.Min(dMinNorth, pPoint.dNorth + bAsinB);
        dMaxNorth = Math.Max(pPoint.dNorth, pPoint.dNorth + aAcosB);
        dMaxNorth = Math.Max(dMaxNorth, pPoint.dNorth + AcosB_BsinB);
        dMaxNorth = Math.Max(dMaxNorth, pPoint.dNorth + bAsinB);
    }

    /// <summary>
    /// 放样计算
    /// </summary>
    public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult)
    {
        if (stakeResult == null || !isFinished())
        {
            return false;
        }

        // The stake result is named after the text string.
        stakeResult.name = ((ElementText)elementObjects[0]).strText;
        ElementPoint pt = (ElementPoint)elementObjects[1];

        // The deltas point from the station to the anchor.
        stakeResult.detalN = pt.dNorth - dNorth;
        stakeResult.detalE = pt.dEast - dEast;
        stakeResult.detalH = pt.dHeight - dHeight;

        double dDistance = Math.Sqrt(Math.Pow(pt.dNorth - dNorth, 2) + Math.Pow(pt.dEast - dEast, 2));
        // Atan2 of east over north gives degrees from −180 to 180. Example: station N0 E0 and
        // anchor N3 E4 give distance 5 and azimuth about 53.13.
        double dAzimuth = Math.Atan2(stakeResult.detalE, stakeResult.detalN) * 180 / Math.PI;
        stakeResult.distance = dDistance;
        stakeResult.azimuth = dAzimuth;

        return true;
    }

    /// <summary>
    /// 获取结合线
    /// </summary>
    public override EntityCadObject getPolyline() { return null; }

    /// <summary>
    /// 获取里程点
    /// </summary>
    public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node) { return false; }

    /// <summary>
    /// 绘制桩号标识
    /// </summary>
    public override int getDrawableId() { return -1; }

    /// <summary>
    /// 获取单元标识
    /// </summary>
    public override String getElementTitle()
    {
        // Titles the next input step by how many elements exist: content first, then position. A
        // finished text gets an empty title.
        switch (elementObjects.Count)
        {
            case 0:
                return "文字内容";
            case 1:
                return "文字位置";
        }
        return "";
    }

    /// <summary>
    /// 获取信息
    /// </summary>
    public override List<tagValueItem> getEntityInfoItems()
    {
        List<tagValueItem> list = new List<tagValueItem>();
        if (!isFinished())
        {
            return list;
        }

        ElementText pText = (ElementText)elementObjects[0];
        ElementPoint pPoint = (ElementPoint)elementObjects[1];

        // Lengths and the angle use the unit and angle settings current at call time.
        LengthUnitType lengthType = ConfigSystem.getInstance().getLenghtUnitType();
        AngleFormatType angleType = ConfigSystem.getInstance().getAngleFormatType();

        // The rows come in a fixed order: text, height, direction, north, east, elevation.
        tagValueItem valueItem = new tagValueItem();
        valueItem.strTitle = "文字";
        valueItem.strValue = pText.strText;
        list.Add(valueItem);
        valueItem = new tagValueItem();

        valueItem.strTitle = "高度";
        valueItem.strValue = StringFunction.valueOf(lengthType.getLength(pText.dHeight));
        list.Add(valueItem);
        valueItem = new tagValueItem();
        valueItem.strTitle = "方向";
        valueItem.strValue = angleType.toString(pText.dDirection);
        list.Add(valueItem);

        valueItem = new tagValueItem();
        valueItem.strTitle = "北坐标";
        valueItem.strValue = StringFunction.valueOf(lengthType.getLength(pPoint.dNorth));
        list.Add(valueItem);
        valueItem = new tagValueItem();
        valueItem.strTitle = "东坐标";
        valueItem.strValue = StringFunction.valueOf(lengthType.getLength(pPoint.dEast));
        list.Add(valueItem);
        valueItem = new tagValueItem();
        valueItem.strTitle = "高程";
        valueItem.strValue = StringFunction.valueOf(lengthType.getLength(pPoint.dHeight));
        list.Add(valueItem);

        return list;
    }

    /// <summary>
    /// 获取输入元素类型
    /// </summary>
    /// <returns></returns>
    public override eElementType getCurElementType()
    {
        // Mirrors getElementTitle: a text element is asked for first, then the anchor point, and
        // ELEMENT_TYPE_NULL is returned once both exist.
        switch (elementObjects.Count)
        {
            case 0:
                return eElementType.ELEMENT_TYPE_TEXT;
            case 1:
                return eElementType.ELEMENT_TYPE_POINT;
        }
        return eElementType.ELEMENT_TYPE_NULL;
    }
}
