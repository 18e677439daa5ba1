/// <summary>
/// Element holding an integer, 1 by default; equals is true only for the very same instance.
/// </summary>
public class ElementNumber : ElementObject
{
    public int nNumber = 1;

    public override eElementType getElementType()
    {
        return eElementType.ELEMENT_TYPE_NUMBER;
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
