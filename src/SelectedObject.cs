/// <summary>
/// Holds a layer and an entity; selectEntityList returns these.
/// </summary>
public class SelectedObject
{
    public LayerObject layerObject;
    public EntityObject entityObject;
}
