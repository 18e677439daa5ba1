/*
 * A surveyed point with name, code, GPS id, type and north/east/height coordinates, filling in the
 * EntityObject contract. It gives plan and 3-D distances, azimuth, staking deltas against a
 * measured position, box tests and range accumulation, and draws itself as a labelled dot. Several
 * overrides return fixed results: no centre point, no polygon selection, and nothing from the
 * mileage lookups.
 */
using System;
using System.Drawing;
using SharpMap.Geometries;
using Norrarix.Common;

public class EntityPoint : EntityObject
{
    public String strName = "";
    public String strCode = "";
    public String strGPSID = "";
    public ePointType nPointType = ePointType.POINT_TYPE_SURVEY;
    public double dNorth = 0;
    public double dEast = 0;
    public double dHeight = 0;

    public void set(EntityPoint entityPoint)
    {
        dNorth = entityPoint.dNorth;
        dEast = entityPoint.dEast;
        dHeight = entityPoint.dHeight;
        strName = entityPoint.strName;
        strCode = entityPoint.strCode;
        strGPSID = entityPoint.strGPSID;
        nPointType = entityPoint.nPointType;
    }

    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_POINT;
    }

    public override bool isPointType()
    {
        return true;
    }

    public String getName()
    {
        return strName;
    }


    /// <summary>
    /// 计算点来自起点的长度-单位是m
    /// </summary>
    /// <param name="elementPoint"></param>
    /// <returns></returns>
    public override double getLength(ElementPoint elementPoint)
    {
        // Plan distance from the given point to this one; height is copied but getLength2D does
        // not use it.
        ElementPoint startPoint = new ElementPoint();
        startPoint.dNorth = dNorth;
        startPoint.dEast = dEast;
        startPoint.dHeight = dHeight;
        return elementPoint.getLength2D(startPoint);
    }

    public double getLength2D(EntityPoint entityPoint)
    {
        return Math.Sqrt(Math.Pow(dNorth - entityPoint.dNorth, 2) + Math.Pow(dEast - entityPoint.dEast, 2));
    }

    public double getLength3D(EntityPoint entityPoint)
    {
        return Math.Sqrt(Math.Pow(dNorth - entityPoint.dNorth, 2) + Math.Pow(dEast - entityPoint.dEast, 2) + Math.Pow(dHeight - entityPoint.dHeight, 2));
    }

    public double getAzimuth(EntityPoint entityPoint)
    {
        // Atan2 with east first and north second measures clockwise from north, and negative
        // results are moved into [0, 360). A target due east gives 90, due south 180, and due west
        // -90 + 360 = 270.
        Double dAzimuth = Math.Atan2(entityPoint.dEast - dEast, entityPoint.dNorth - dNorth) * 180.0 / Math.PI;
        if (dAzimuth < 0)
        {
            dAzimuth += 360;
        }
        return dAzimuth;
    }

    /**
     * 点放样
     */
    public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult)
    {
        if (stakeResult == null) return false;

        stakeResult.name = strName;
        // The parameters have the same names as the fields, so this. marks the design point. Each
        // delta is design minus measured.
        stakeResult.detalN = this.dNorth - dNorth;
        stakeResult.detalE = this.dEast - dEast;
        stakeResult.detalH = this.dHeight - dHeight;
        stakeResult.designHgt = this.dHeight;

        Double distance = Math.Sqrt(Math.Pow(this.dNorth - dNorth, 2) + Math.Pow(this.dEast - dEast, 2));
        // This azimuth from the measured position to the design point is not normalized and lies
        // in (-180, 180]. A design point 10 m south of the measured one gives 180.
        Double azimuth = Math.Atan2(stakeResult.detalE, stakeResult.detalN) * 180.0 / Math.PI;
        stakeResult.distance = distance;
        stakeResult.azimuth = azimuth;

        return true;
    }

    /**
     * 根据定位的里程和偏距计算坐标,该方法只针对交点有意义
     */
    public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node)
    {
        return false;
    }

    public override ElementPoint getLengthPoint(ElementPoint obj)
    {
        return null;
    }

    public override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        // A new ElementPoint is returned only when the point lies inside the box.
        if (isObjectInRange(dMinN, dMaxN, dMinE, dMaxE))
        {
            return new ElementPoint() { dNorth = dNorth, dEast = dEast, dHeight = dHeight };
        }
        return null;
    }

    public override bool isObjectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        // Bounds are inclusive, so a point exactly on an edge counts as inside.
        if (dNorth < dMinN || dNorth > dMaxN || dEast < dMinE || dEast > dMaxE)
        {
            return false;
        }
        return true;
    }

    public override bool isSelectObject(Geometry polygon)
    {
        return false;
    }

    public override ElementPoint getCentrePoint()
    {
        return null;
    }

    public override bool isSelectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        // Always true, so this entity never rules itself out of a range test.
        return true;
    }

    public void onDraw(Graphics canvas, ScreenMapConvert mapConvert, int type)
    {
        float sx = 0;
        float sy = 0;
        mapConvert.SurveyToScreen(dNorth, dEast, out sx, out sy);
        canvas.FillEllipse(new SolidBrush(Color.Blue), sx - 1, sy - 1, 2, 2);

        float textWidth = 0, textHeight = 0;
        String drawString = "";
        Font f = new Font("宋体", 10);
        // type 2 labels the point with its height in the configured length unit to three decimals,
        // type 1 with its code, and any other value with its name.
        if (type == 2)
        {//高程
            LengthUnitType lengthUnitType = ConfigSystem.getInstance().getLenghtUnitType();
            drawString = StringFunction.format("{0:F3}", lengthUnitType.getLength(dHeight));
        }
        else if (type == 1)
        {
            drawString = strCode;
        }
        else
        {
            drawString = strName;
        }
        textWidth = canvas.MeasureString(drawString, f).Width;
        textHeight = canvas.MeasureString(drawString, f).Height;

        // The label is centred horizontally and sits just above the 2×2 dot.
        canvas.DrawString(drawString, f, Brushes.Blue, new PointF(sx - textWidth / 2, sy - textHeight));
    }

    public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, Color drawColor, bool bSelected)
    {
        float sx = 0;
        float sy = 0;
        mapConvert.SurveyToScreen(dNorth, dEast, out sx, out sy);
        // The 6×6 outline's bounding box starts at the point, so the circle is drawn below and to
        // the right of it.
        canvas.DrawEllipse(new Pen(drawColor, 2), sx, sy, 6, 6);
    }

    public override void onDrawSelected(Graphics canvas, ScreenMapConvert mapConvert, Color drawColor)
    {
        base.onDraw(canvas, mapConvert, drawColor);
    }

    /**
 * 获取物体的空间范围
 *
 * @param dMinN[]
 * @param dMaxN[]
 * @param dMinE[]
 * @param dMaxE[]
 * @param bGetRange
 * @return
 */
    public override bool getRange(Double[] dMinN, Double[] dMaxN, Double[] dMinE, Double[] dMaxE, bool bGetRange)
    {
        // The one-element arrays act as in/out values. With bGetRange false they are set to this
        // point; with it true they are widened, so a north range of [5, 10] and a point at N 12
        // gives [5, 12].
        if (!bGetRange)
        {
            dMinN[0] = dMaxN[0] = dNorth;
            dMinE[0] = dMaxE[0] = dEast;
        }
        else
        {
            dMinN[0] = Math.Min(dMinN[0], dNorth);
            dMaxN[0] = Math.Max(dMaxN[0], dNorth);
            dMinE[0] = Math.Min(dMinE[0], dEast);
            dMaxE[0] = Math.Max(dMaxE[0], dEast);
        }
        // The result is always true so that the caller can pass it into the next entity's call and
        // keep widening.
        bGetRange = true;
        return bGetRange;
    }

    public override bool getRange(Range3D range, bool bGetRange)
    {
        if (!bGetRange)
        {
            // The same start-or-widen rule as the array version, with height added.
            range.dMinN[0] = range.dMaxN[0] = dNorth;
            range.dMinE[0] = range.dMaxE[0] = dEast;
            range.dMinH[0] = range.dMaxH[0] = dHeight;
        }
        else
        {
            range.dMinN[0] = Math.Min(range.dMinN[0], dNorth);
            range.dMaxN[0] = Math.Max(range.dMaxN[0], dNorth);
            range.dMinE[0] = Math.Min(range.dMinE[0], dEast);
            range.dMaxE[0] = Math.Max(range.dMaxE[0], dEast);
            range.dMinH[0] = Math.Min(range.dMinH[0], dHeight);
            range.dMaxH[0] = Math.Max(range.dMaxH[0], dHeight);
        }
        bGetRange = true;
        return bGetRange;
    }
}
