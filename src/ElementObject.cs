/// <summary>
/// Base for elements that report their type and define their own equality.
/// </summary>
public abstract class ElementObject
{
    public abstract eElementType getElementType();
    public abstract bool equals(ElementObject obj);
}
