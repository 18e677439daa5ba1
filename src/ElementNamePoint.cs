/// <summary>
/// Point element that also carries a name, empty by default.
/// </summary>
public class ElementNamePoint : ElementPoint
{
    public string strName = "";
}
