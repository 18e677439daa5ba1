/*
 * Holds one multi-line CAD text entity as two elements: the text element first and its insertion
 * point second. Both constructors add them in that order, and every later method reads them by
 * those positions once isFinished reports true. getValueBytes and setValueBytes mirror one byte
 * layout. calculateRange and isSelectObject each estimate a text box from character height, line
 * count and the alignment codes around the insertion point, but with different size factors.
 * getEntityInfoItems formats the properties with the configured length unit and angle format.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SharpMap.Geometries;


public class EntityCadMText : EntityCadText
{
    /// <summary>
    /// Lower bound for the estimated text width in isSelectObject; a narrower estimate is widened
    /// to this value before the box is built.
    /// </summary>
    double mSurveyWidth;

    public EntityCadMText()
    {

    }

    /// <summary>
    /// Converts a DXF MText record. The text must be added before the point because every reader
    /// casts index 0 to ElementText and index 1 to ElementPoint; addElementObject may still refuse
    /// an element under the base-class rules.
    /// </summary>
    public EntityCadMText(CDxfMText dxfText)
    {
        nColor = Color.FromArgb(dxfText.getColor());
        ElementText mText = new ElementText();
        // The DXF text arrives as GB2312 bytes, while getValueBytes stores UTF-16, so the two byte
        // forms are not interchangeable.
        mText.strText = System.Text.Encoding.GetEncoding("GB2312").GetString(dxfText.getText());
        mText.dDirection = dxfText.getAngle();
        mText.dWidth = dxfText.getWidth();
        mText.dHeight = dxfText.getHeight();
        mText.nHalign = dxfText.getHalign();
        mText.nValign = dxfText.getValign();
        addElementObject(mText);

        tagDxfNode mPoint = dxfText.getPoint();
        ElementPoint mElementPoint = new ElementPoint();
        mElementPoint.dNorth = mPoint.dN;
        mElementPoint.dEast = mPoint.dE;
        mElementPoint.dHeight = mPoint.dh;
        addElementObject(mElementPoint);
    }

    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_CAD_MTEXT;
    }

    /// <summary>
    /// Layout is a 4-byte little-endian byte count n, then n bytes of UTF-16 text, then height,
    /// width and direction doubles, one halign byte, one valign byte, and north, east and height
    /// doubles: 4 + n + 50 bytes. Example "AB": n = 4, array 58 bytes, height at 8, width 16,
    /// direction 24, halign 32, valign 33, north 34, east 42, point height 50.
    /// </summary>
    public override byte[] getValueBytes()
    {
        if (!isFinished())
        {
            return null;
        }
        ElementText textObject = (ElementText)elementObjects[0];
        ElementPoint elementPoint = (ElementPoint)elementObjects[1];
        byte[] byteString = System.Text.Encoding.Unicode.GetBytes(textObject.strText);
        byte[] bytes = new byte[4 + byteString.Length + 48 + 2];
        intToBytes(byteString.Length, bytes, 0);
        Array.Copy(byteString, 0, bytes, 4, byteString.Length);
        doubleToBytes(textObject.dHeight, bytes, 4 + byteString.Length);
        doubleToBytes(textObject.dWidth, bytes, 4 + byteString.Length + 8);
        doubleToBytes(textObject.dDirection, bytes, 4 + byteString.Length + 16);
        // The byte casts keep only the low 8 bits of each alignment code.
        bytes[4 + byteString.Length + 24] = (byte)textObject.nHalign;
        bytes[4 + byteString.Length + 24 + 1] = (byte)textObject.nValign;
        doubleToBytes(elementPoint.dNorth, bytes, 4 + byteString.Length + 24 + 2);
        doubleToBytes(elementPoint.dEast, bytes, 4 + byteString.Length + 32 + 2);
        doubleToBytes(elementPoint.dHeight, bytes, 4 + byteString.Length + 40 + 2);
        return bytes;
    }

    /// <summary>
    /// Reverses getValueBytes. It first needs the 4-byte count, then at least 4 + n + 50 bytes in
    /// total; any trailing bytes are ignored.
    /// </summary>
    public override bool setValueBytes(byte[] valueBytes)
    {
        if (valueBytes == null || valueBytes.Length < 4)
        {
            return false;
        }
        int length = bytesToInt(valueBytes, 0);
        if (valueBytes.Length < 4 + length + 48 + 2)
        {
            return false;
        }
        ElementText textObject = new ElementText();
        textObject.strText = System.Text.Encoding.Unicode.GetString(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(valueBytes, 4), length)));
        textObject.dHeight = bytesToDouble(valueBytes, 4 + length);
        textObject.dWidth = bytesToDouble(valueBytes, 4 + length + 8);
        textObject.dDirection = bytesToDouble(valueBytes, 4 + length + 16);
        textObject.nHalign = valueBytes[4 + length + 24];
        textObject.nValign = valueBytes[4 + length + 24 + 1];
        // The text is added before the point to keep the index order that the other methods rely
        // on.
        addElementObject(textObject);
        ElementPoint elementPoint = new ElementPoint();
        elementPoint.dNorth = bytesToDouble(valueBytes, 4 + length + 24 + 2);
        elementPoint.dEast = bytesToDouble(valueBytes, 4 + length + 32 + 2);
        elementPoint.dHeight = bytesToDouble(valueBytes, 4 + length + 40 + 2);
        addElementObject(elementPoint);
        // Loading is not an edit, so this clears the flag that addElementObject just set.
        bChange = false;
        return true;
    }

    /// <summary>
    /// Hit test against a selection polygon. A test point is taken from the ring's first vertices:
    /// the mean X of vertices 0 and 1, and the mean Y of vertices 0 and 2. That point is rotated by
    /// minus the text direction about the insertion point, then checked against an unrotated box of
    /// estimated text size.
    /// </summary>
    public override bool isSelectObject(Geometry mPolygon)
    {
        // The argument must be a Polygon whose exterior ring is a LineString; otherwise the cast
        // or member access throws.
        List<SharpMap.Geometries.Point> pointList = ((LineString)(mPolygon as Polygon).ExteriorRing).Vertices;
        if (pointList == null || pointList.Count < 4)
        {
            return false;
        }
        if (elementObjects.Count < 2)
        {
            return false;
        }

        ElementText textObject = (ElementText)elementObjects[0];
        ElementPoint elementPoint = (ElementPoint)elementObjects[1];
        double pNorth = (pointList[0].X + pointList[1].X) / 2;
        double pEast = (pointList[0].Y + pointList[2].Y) / 2;
        double textWidth = 0;
        double textHight = 0;
        // The multi-line branch runs only when "\P" occurs after the first character; text that
        // starts with "\P" is measured as a single line.
        if (textObject.strText.IndexOf("\\P") > 0)
        {
            // Removing backslashes and then splitting on 'P' makes every remaining 'P' start a new
            // piece. Example "AB\PCDE": becomes "ABPCDE", which splits into "AB" and "CDE", giving
            // height 2h and width 3h.
            string[] textString = textObject.strText.Replace("\\", "").Split('P');
            if (textString != null)
            {
                int maxCount = 0;
                for (int i = 0; i < textString.Length; i++)
                {
                    maxCount = Math.Max(maxCount, textString[i].Length);
                }
                textHight = textObject.dHeight * (textString.Length);
                textWidth = maxCount * textObject.dHeight;
            }
        }
        else
        {
            // A single line is measured as one character height per character, wide and tall.
            textWidth = textObject.strText.Length * textObject.dHeight;
            textHight = textObject.dHeight;
        }
        if (textWidth < mSurveyWidth)
        {
            textWidth = mSurveyWidth;
        }
        double pxMin = 0;
        double pxMax = 0;
        double pyMin = 0;
        double pyMax = 0;
        // Halign 1 centres the box on the insertion point, 2 ends it there, and any other value
        // starts it there.
        switch (textObject.getHalign())
        {
            case 1:
                pyMin = elementPoint.dEast - textWidth / 2;
                pyMax = elementPoint.dEast + textWidth / 2;
                break;
            case 2:
                pyMin = elementPoint.dEast - textWidth;
                pyMax = elementPoint.dEast;
                break;
            case 0:
            default:
                pyMin = elementPoint.dEast;
                pyMax = elementPoint.dEast + textWidth;
                break;
        }
        // pxMin holds the upper north bound and pxMax the lower. Valign 3 hangs the box below the
        // point, 2 centres it, and any other value places it above.
        switch (textObject.getValign())
        {
            case 3:
                pxMin = elementPoint.dNorth;
                pxMax = elementPoint.dNorth - textHight;
                break;
            case 2:
                pxMin = elementPoint.dNorth + textHight / 2;
                pxMax = elementPoint.dNorth - textHight / 2;
                break;
            case 1:
            default:
                pxMin = elementPoint.dNorth + textHight;
                pxMax = elementPoint.dNorth;
                break;
        }
        double dx = pEast - elementPoint.dEast;
        double dy = pNorth - elementPoint.dNorth;
        // Rotating by the negative direction, in radians as passed to Math.Cos and Math.Sin,
        // brings the test point into the text's own axes so that an axis-aligned comparison can be
        // used.
        double rpx = dx * Math.Cos(-textObject.dDirection) - dy * Math.Sin(-textObject.dDirection) + elementPoint.dEast;
        double rpy = dx * Math.Sin(-textObject.dDirection) + dy * Math.Cos(-textObject.dDirection) + elementPoint.dNorth;
        // All comparisons are strict, so a point exactly on an edge of the box is not selected.
        return rpy > pxMax && rpy < pxMin && rpx > pyMin && rpx < pyMax;
    }

    /// <summary>
    /// Skips unfinished entities. The entity's own colour replaces the paint unless it is
    /// transparent or the call is for selection. If the own colour equals the background, the
    /// inverse background colour is used instead so the text stays visible. The text is then
    /// measured with a fixed 10-point font at the screen position of the insertion point.
    /// </summary>
    public override void onDraw(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, bool bSelected)
    {
        if (!isFinished())
        {
            return;
        }
        ElementText textObject = (ElementText)elementObjects[0];
        double textSize = mapConvert.getScreenHLength(textObject.dHeight);

        Color cc = Color.Black;
        if (nColor != Color.Transparent && !bSelected)
        {
            if (nColor == ConfigSystem.getInstance().getBackgroundColor())
            {
                drawPaint = ConfigSystem.getInstance().getBackgroundInverseColor();
            }
            else
            {
                drawPaint = nColor;
            }
        }
        float x;
        float y;
        ElementPoint point = (ElementPoint)elementObjects[1];
        mapConvert.SurveyToScreen(point.dNorth, point.dEast, out x, out y);
        System.Drawing.Font sf = new System.Drawing.Font("宋体", 10);
        string tstr = textObject.strText;
        float startx = canvas.MeasureString(tstr, sf).Width;
        float starty = canvas.MeasureString(tstr, sf).Height;
    }

    /// <summary>
    /// Forwards with bSelected set, so the entity's own colour is ignored.
    /// </summary>
    public override void onDrawSelected(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint)
    {
        if (!isFinished())
        {
            return;
        }
        onDraw(canvas, mapConvert, drawPaint, true);
    }

    #region 坐标计算

    /// <summary>
    /// Estimates the bounding box from the text. Lines are split on "\P" exactly; height is one
    /// character height plus 1.2 heights per extra line, and width is the longest line (backslashes
    /// removed) times 0.6 heights. Example: "AB\PCDE" with h = 2 gives height 2 + 2.4 = 4.4 and
    /// width max(2.4, 3.6) = 3.6.
    /// </summary>
    protected override void calculateRange()
    {
        if (!isFinished())
        {
            return;
        }
        ElementText textObject = (ElementText)elementObjects[0];
        ElementPoint point = (ElementPoint)elementObjects[1];
        string[] textString = textObject.strText.Split(new string[] { "\\P" }, StringSplitOptions.None);
        double textWidth = 0;
        double textHight = textObject.dHeight;
        if (textString != null)
        {
            textHight += (textObject.dHeight * 1.2) * (textString.Length - 1);
            for (int i = 0; i < textString.Length; i++)
            {
                textWidth = Math.Max(textWidth, textString[i].Replace("\\", "").Length * textObject.dHeight * 0.6);
            }
        }
        // The box is flat in height: both height bounds are the insertion point's height.
        dMaxHeight = point.dHeight;
        dMinHeight = point.dHeight;
        // Uses the same alignment cases as isSelectObject, but stores the north bounds in their
        // natural min/max order.
        switch (textObject.getHalign())
        {
            case 1:
                dMinEast = point.dEast - textWidth / 2;
                dMaxEast = point.dEast + textWidth / 2;
                break;
            case 2:
                dMinEast = point.dEast - textWidth;
                dMaxEast = point.dEast;
                break;
            case 0:
            default:
                dMinEast = point.dEast;
                dMaxEast = point.dEast + textWidth;
                break;
        }
        switch (textObject.getValign())
        {
            case 3:
                dMaxNorth = point.dNorth;
                dMinNorth = point.dNorth - textHight;
                break;
            case 2:
                dMaxNorth = point.dNorth + textHight / 2;
                dMinNorth = point.dNorth - textHight / 2;
                break;
            case 1:
            default:
                dMaxNorth = point.dNorth + textHight;
                dMinNorth = point.dNorth;
                break;
        }
    }
    #endregion

    /// <summary>
    /// Returns an empty list until finished. Otherwise it returns six title/value pairs in a fixed
    /// order: text, height, direction, north, east and elevation. Lengths pass through the
    /// configured unit and the direction through the configured angle format.
    /// </summary>
    public override List<tagValueItem> getEntityInfoItems()
    {
        List<tagValueItem> items = new List<tagValueItem>();
        if (!isFinished())
        {
            return items;
        }
        LengthUnitType unitType = ConfigSystem.getInstance().getLenghtUnitType();
        AngleFormatType angleFormatType = ConfigSystem.getInstance().getAngleFormatType();

        ElementText textObject = (ElementText)elementObjects[0];
        ElementPoint point = (ElementPoint)elementObjects[1];
        tagValueItem item = new tagValueItem();
        item.strTitle = "文字";
        item.strValue = textObject.strText;
        items.Add(item);
        item = new tagValueItem();
        item.strTitle = "高度";
        item.strValue = StringFunction.valueOf(unitType.getLength(textObject.dHeight));
        items.Add(item);
        item = new tagValueItem();
        item.strTitle = "方向";
        item.strValue = angleFormatType.toString(textObject.dDirection);
        items.Add(item);

        item = new tagValueItem();
        item.strTitle = "北坐标";
        item.strValue = StringFunction.valueOf(unitType.getLength(point.dNorth));
        items.Add(item);
        item = new tagValueItem();
        item.strTitle = "东坐标";
        item.strValue = StringFunction.valueOf(unitType.getLength(point.dEast));
        items.Add(item);
        item = new tagValueItem();
        item.strTitle = "高程";
        item.strValue = StringFunction.valueOf(unitType.getLength(point.dHeight));
        items.Add(item);
        return items;
    }
}
