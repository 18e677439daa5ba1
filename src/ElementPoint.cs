/*
 * A point with north, east and height coordinates, plus azimuth and distance helpers that work
 * either from the origin or toward another point element.
 */
using System;

public class ElementPoint : ElementObject
{
    public double dNorth;
    public double dEast;
    public double dHeight;

    public override eElementType getElementType()
    {
        return eElementType.ELEMENT_TYPE_POINT;
    }

    /// <summary>
    /// Equal when each coordinate matches within 0.0001. ElementNamePoint reports the same point
    /// type, so it compares by coordinates alone and its name is ignored.
    /// </summary>
    public override bool equals(ElementObject obj)
    {
        if (this == obj)
        {
            return true;
        }

        if (getElementType() != obj.getElementType())
        {
            return false;
        }

        if (Math.Abs(dNorth - ((ElementPoint)obj).dNorth) > 0.0001)
        {
            return false;
        }

        if (Math.Abs(dEast - ((ElementPoint)obj).dEast) > 0.0001)
        {
            return false;
        }

        if (Math.Abs(dHeight - ((ElementPoint)obj).dHeight) > 0.0001)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Degrees from north toward east, between -180 and 180 and not shifted into 0 to 360: east 1,
    /// north 0 gives 90.
    /// </summary>
    public double getAzimuth()
    {
        return Math.Atan2(dEast, dNorth) * 180 / Math.PI;
    }

    /// <summary>
    /// Bearing from this point to obj, shifted into 0 to 360: a target one unit west gives
    /// atan2(-1, 0) = -90, returned as 270. A non-point obj gives 0.
    /// </summary>
    public double getAzimuth(ElementObject obj)
    {
        if (obj.getElementType() != getElementType())
        {
            return 0;
        }

        double dAngle = Math.Atan2(((ElementPoint)obj).dEast - dEast, ((ElementPoint)obj).dNorth - dNorth) * 180 / Math.PI;

        if (dAngle < 0)
        {
            dAngle += 360;
        }

        return dAngle;
    }

    public double getLength2D()
    {
        return Math.Sqrt(Math.Pow(dNorth, 2) + Math.Pow(dEast, 2));
    }

    /// <summary>
    /// Horizontal distance that ignores height; a non-point obj gives 0, the same result as a
    /// coincident point.
    /// </summary>
    public double getLength2D(ElementObject obj)
    {
        if (obj.getElementType() != getElementType())
        {
            return 0;
        }
        return Math.Sqrt(Math.Pow(dNorth - ((ElementPoint)obj).dNorth, 2) + Math.Pow(dEast - ((ElementPoint)obj).dEast, 2));
    }

    public double getLength3D()
    {
        return Math.Sqrt(Math.Pow(dNorth, 2) + Math.Pow(dEast, 2) + Math.Pow(dHeight, 2));
    }

    /// <summary>
    /// Same as the 2D distance, with the height difference added.
    /// </summary>
    public double getLength3D(ElementObject obj)
    {
        if (obj.getElementType() != getElementType())
        {
            return 0;
        }
        return Math.Sqrt(Math.Pow(dNorth - ((ElementPoint)obj).dNorth, 2) + Math.Pow(dEast - ((ElementPoint)obj).dEast, 2) + Math.Pow(dHeight - ((ElementPoint)obj).dHeight, 2));
    }
}
