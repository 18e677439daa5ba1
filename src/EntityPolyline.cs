/*
 * A named polyline with a start mileage whose vertices are the inherited element points. It turns
 * itself into a flat byte array and back, and lists its properties, totals and per-segment
 * measurements as title/value items for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Norrarix.Common;

public class EntityPolyline : EntityCadPolyline
{
    private double startMileage = 0;//里程
    private String strName = "";//多段线名称
    public EntityPolyline()
    {
    }

    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_POLYLINE;
    }

    /**
	 * 获取属性中字段值的字节数组
	 * @return
	 */
    public override byte[] getValueBytes()
    {
        int dwNumPoints = this.elementObjects.Count;
        byte[] nameBytes = Encoding.Unicode.GetBytes(strName);
        // Layout: 8-byte start mileage, 4-byte name byte count, the UTF-16 name, 4-byte vertex
        // count, then 24 bytes per vertex (north, east, height). A name of two characters and two
        // vertices takes 12 + 4 + 4 + 48 = 68 bytes.
        byte[] bytesTemp = new byte[12 + nameBytes.Length + 4 + dwNumPoints * 24];

        doubleToBytes(startMileage, bytesTemp, 0);
        intToBytes(nameBytes.Length, bytesTemp, 8);
        Array.Copy(nameBytes, 0, bytesTemp, 12, nameBytes.Length);
        intToBytes(dwNumPoints, bytesTemp, 12 + nameBytes.Length);
        for (int j = 0; j < dwNumPoints; j++)
        {
            int nTemp = 12 + nameBytes.Length + 4 + j * 24;
            ElementPoint elementPoint = (ElementPoint)elementObjects[j];
            doubleToBytes(elementPoint.dNorth, bytesTemp, nTemp);
            doubleToBytes(elementPoint.dEast, bytesTemp, nTemp + 8);
            doubleToBytes(elementPoint.dHeight, bytesTemp, nTemp + 16);
        }
        return bytesTemp;
    }

    public override bool setValueBytes(byte[] valueBytes)
    {
        // At most 12 bytes cannot hold more than the mileage and name length, so the data is
        // rejected.
        if (valueBytes == null || valueBytes.Length <= 12)
            return false;

        this.startMileage = bytesToDouble(valueBytes, 0);
        int lenght = bytesToInt(valueBytes, 8);
        // Each length is checked before it is used, so a name length or vertex count larger than
        // the data returns false before anything is read past the end.
        if (valueBytes.Length < 12 + lenght + 4)
            return false;
        int dwNumPoints = bytesToInt(valueBytes, 12 + lenght);
        if (valueBytes.Length < 12 + lenght + 4 + dwNumPoints * 24) return false;
        // The name bytes start right after the 12-byte header, the same offset getValueBytes wrote
        // them at.
        this.strName = Encoding.Unicode.GetString(valueBytes.Skip(12).Take(lenght).ToArray());
        for (int j = 0; j < dwNumPoints; j++)
        {
            int nTemp = 12 + lenght + 4 + j * 24;
            ElementPoint elementPoint = new ElementPoint();
            elementPoint.dNorth = bytesToDouble(valueBytes, nTemp);
            elementPoint.dEast = bytesToDouble(valueBytes, nTemp + 8);
            elementPoint.dHeight = bytesToDouble(valueBytes, nTemp + 16);
            this.addElementObject(elementPoint);
        }
        // The points are added one by one and then finish() is called, which is what isFinished()
        // later checks.
        this.finish();

        // A freshly loaded polyline counts as unchanged.
        bChange = false;
        return true;
    }

    public override List<tagValueItem> getEntityInfoItems()
    {
        List<tagValueItem> items = new List<tagValueItem>();

        // An unfinished polyline gives an empty list.
        if (!isFinished()) return items;
        LengthUnitType lengthUnitType = ConfigSystem.getInstance().getLenghtUnitType();
        AngleFormatType angleFormatType = ConfigSystem.getInstance().getAngleFormatType();

        tagValueItem item = null;
        item = new tagValueItem();
        item.strTitle = "名称";
        item.strValue = getName();
        items.Add(item);

        item = new tagValueItem();
        item.strTitle = "起点里程";
        item.strValue = StringFunction.valueOf(lengthUnitType.getLength(getStartMileage())) + lengthUnitType.getUnit();
        items.Add(item);

        item = new tagValueItem();
        item.strTitle = "平面总长度";
        item.strValue = StringFunction.valueOf(lengthUnitType.getLength(getLength2D())) + lengthUnitType.getUnit();
        items.Add(item);

        item = new tagValueItem();
        item.strTitle = "空间总长度";
        item.strValue = StringFunction.valueOf(lengthUnitType.getLength(getLength3D())) + lengthUnitType.getUnit();
        items.Add(item);

        item = new tagValueItem();
        item.strTitle = "顶点数";
        item.strValue = StringFunction.valueOf(size());
        items.Add(item);

        ElementPoint lastElementPoint = null;
        for (int i = 0; i < size(); i++)
        {
            item = new tagValueItem();
            // Each vertex starts with a heading item such as "点1" with no value; its coordinates
            // follow without a unit suffix.
            item.strTitle = StringFunction.format("{0}{1:D}", "点", (i + 1));
            items.Add(item);

            ElementPoint curElementPoint = (ElementPoint)get(i);

            item = new tagValueItem();
            item.strTitle = "北坐标";
            item.strValue = StringFunction.valueOf(lengthUnitType.getLength(curElementPoint.dNorth));
            items.Add(item);

            item = new tagValueItem();
            item.strTitle = "东坐标";
            item.strValue = StringFunction.valueOf(lengthUnitType.getLength(curElementPoint.dEast));
            items.Add(item);

            item = new tagValueItem();
            item.strTitle = "高程";
            item.strValue = StringFunction.valueOf(lengthUnitType.getLength(curElementPoint.dHeight));
            items.Add(item);

            // Segment figures start at the second vertex and always measure from the previous
            // vertex.
            if (lastElementPoint != null)
            {
                double len = lastElementPoint.getLength2D(curElementPoint);
                item = new tagValueItem();
                item.strTitle = "平面长度";
                item.strValue = StringFunction.valueOf(lengthUnitType.getLength(len)) + lengthUnitType.getUnit();
                items.Add(item);

                item = new tagValueItem();
                item.strTitle = "空间长度";
                item.strValue = StringFunction.valueOf(lengthUnitType.getLength(lastElementPoint.getLength3D(curElementPoint))) + lengthUnitType.getUnit();
                items.Add(item);

                item = new tagValueItem();
                item.strTitle = "高差";
                item.strValue = StringFunction.valueOf(lengthUnitType.getLength(curElementPoint.dHeight - lastElementPoint.dHeight));
                items.Add(item);

                // Slope is only shown for segments longer than 0.01 in plan, which keeps
                // near-vertical segments from dividing by almost zero. It is an absolute
                // percentage: a rise of 2 over 50 gives 4.
                if (Math.Abs(len) > 0.01)
                {
                    item = new tagValueItem();
                    item.strTitle = "坡度(%)";
                    double dValue = (curElementPoint.dHeight - lastElementPoint.dHeight) / len;
                    dValue = Math.Abs(dValue) * 100.0;
                    item.strValue = StringFunction.valueOf(dValue);
                    items.Add(item);
                }

                item = new tagValueItem();
                item.strTitle = "方位角";
                // The segment azimuth is formatted with the configured angle format and its
                // default decimal count.
                item.strValue = angleFormatType.toString(lastElementPoint.getAzimuth(curElementPoint));
                items.Add(item);
            }
            lastElementPoint = curElementPoint;
        }
        return items;
    }

    public String getName()
    {
        return strName;
    }

    public void setName(String strName)
    {
        this.strName = strName;
    }

    public double getStartMileage()
    {
        return startMileage;
    }

    public void setStartMileage(double dMileage)
    {
        this.startMileage = dMileage;
    }
}
