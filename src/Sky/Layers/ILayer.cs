/*
 * Contract for a map layer: it attaches to a Map, sets its center and zoom, pans by pixel offsets,
 * and converts between screen points, projected pixels and lon/lat.
 */
using System;

namespace Sky.Layers
{
    /// <summary>
    /// Summary description for ILayer.
    /// </summary>
    public interface ILayer
    {
        void SetParent(Map map);
        void SetCenter(Double lon, Double lat, int zoom);
        void Pan(int dx, int dy);
        int GetZoom();
        Sky.BaseTypes.Pixel LonlatToProjectPixelPoint( Sky.BaseTypes.LonLat lonlat );
        void ZoomTo(int zl);
        Sky.BaseTypes.LonLat GetCenter();
        Sky.BaseTypes.LonLat ScreenPointToLonLat(System.Drawing.Point point );
    }
}
