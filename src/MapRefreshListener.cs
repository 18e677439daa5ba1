/// <summary>
/// Three callbacks an implementer receives: redraw, refresh, and a new azimuth.
/// </summary>
public interface MapRefreshListener
{
    void OnReDrawCallBack();

    void OnRefreshCallBack();

    void OnAzimuthChangeCallBack(float azimuth);
}
