/// <summary>
/// Element holding an azimuth value; equals is true only for the very same instance.
/// </summary>
public class ElementAngle : ElementObject
{
    public double dAzimuth;

    public override eElementType getElementType()
    {
        return eElementType.ELEMENT_TYPE_ANGLE;
    }

    public override bool equals(ElementObject obj)
    {
        if (this == obj)
        {
            return true;
        }

        return false;
    }
}
