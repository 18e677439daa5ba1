/// <summary>
/// Element holding a length, 1 by default; equals is true only for the very same instance.
/// </summary>
public class ElementLength : ElementObject
{

    public double dLength = 1;

    public override eElementType getElementType()
    {
        return eElementType.ELEMENT_TYPE_LENGTH;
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
