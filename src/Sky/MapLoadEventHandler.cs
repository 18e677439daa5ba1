namespace Sky
{
    /// <summary>
    /// Summary description for MapLoadEventHandler.
    /// </summary>
    public delegate void MapLoadEventHandler(object sender, MapLoadEventArgs e);
}
