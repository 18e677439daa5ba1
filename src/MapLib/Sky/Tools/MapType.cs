namespace MapLib.Sky.Tools
{
    /// <summary>
    /// Summary description for MapType.
    /// </summary>
    public enum MapType
    {
        /// <summary>
        /// nullmap is -1, so roadmap is 0 and the default, not nullmap.
        /// </summary>
        nullmap = -1,
        roadmap = 0,
        satellite = 1,
        terrain = 2,
        location = 3,
        baidumap = 4,
        baidusatemap = 5
    }
}
