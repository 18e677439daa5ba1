/*
 * Keeps a square-tile map layer placed around a center, given either as longitude/latitude or as a
 * projected pixel, at a zoom level from 0 to 19. SetParent must run first because it supplies the
 * view size and the panel that tiles are added to. Each SetCenter, ZoomTo or Pan updates the pixel
 * center and calls calculateGrid. calculateGrid keeps a dictionary of tiles keyed "row_col" that
 * covers the view plus a margin, and disposes the tiles that fall outside it. loadTiles then asks
 * new tiles to draw and moves loaded ones to their screen offset.
 */
namespace Sky.Layers
{
    using Sky;
    using Sky.BaseTypes;
    using Sky.Help;
    using Sky.Tiles;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class GoogleMap : ILayer
    {
        /// <summary>
        /// Its numeric value is also the tile edge in pixels, which the constructor copies into
        /// tileWidth and tileHeight.
        /// </summary>
        internal GoogleMap.TileType tileType;
        internal int tileWidth;
        internal int tileHeight;
        public const int MAX_ZOOM = 0x13;
        private Panel tileContainer;
        protected int width;
        protected int height;
        protected LonLat lgCenter;
        protected Panel parent;
        protected int zoom;
        protected PixelBounds projectPixelExtent;
        protected Pixel projectPixelCenter;
        /// <summary>
        /// Holds the live tiles, keyed "row_col", where row is the horizontal tile index and col
        /// the vertical one. calculateGrid adds and removes entries and disposes each tile it
        /// removes.
        /// </summary>
        protected Dictionary<string, GoogleTile> grid = new Dictionary<string, GoogleTile>();
        /// <summary>
        /// SetCenter sets this when the zoom level changes, so that calculateGrid drops every tile
        /// first. Tiles from another zoom would sit at the wrong indices.
        /// </summary>
        protected bool zoomChanged;
        /// <summary>
        /// Pixel width of the whole projected world at zoom 0, matching the 256 used in
        /// LonlatToProjectPixelPoint. Dividing it by the tile edge gives the number of tiles per
        /// axis at zoom 0.
        /// </summary>
        private int BaseTile = 0x100;

        public GoogleMap(GoogleMap.TileType tileType)
        {
            this.tileType = tileType;
            this.tileHeight = this.tileWidth = (int) tileType;
        }

        public Panel TileContainer
        {
            get
            {
                return this.tileContainer;
            }
        }

        public int Width
        {
            get
            {
                return this.width;
            }
        }

        public int Height
        {
            get
            {
                return this.height;
            }
        }

        public int Zoom
        {
            get
            {
                return this.zoom;
            }
        }

        public Pixel ProjectPixelCenter
        {
            get
            {
                return this.projectPixelCenter;
            }
        }

        public PixelBounds ProjectPixelExtent
        {
            get
            {
                return this.projectPixelExtent;
            }
            set
            {
                this.projectPixelExtent = value;
            }
        }

        public Dictionary<string, GoogleTile> Grid
        {
            get
            {
                return this.grid;
            }
        }

        /// <summary>
        /// Sizes the layer from the map's layer panel and adds a disabled, fill-docked panel that
        /// will hold the tile picture boxes. Width and height are read only here, so later resizes
        /// of the panel do not change them.
        /// </summary>
        public void SetParent(Map map)
        {
            this.parent = map.LayerContainer;
            this.width = this.parent.Width;
            this.height = this.parent.Height;
            this.tileContainer = new Panel();
            this.tileContainer.Enabled = false;
            this.tileContainer.Width = this.width;
            this.tileContainer.Height = this.height;
            this.tileContainer.Dock = DockStyle.Fill;
            this.parent.Controls.Add(this.tileContainer);
        }

        public int GetZoom()
        {
            return this.zoom;
        }

        /// <summary>
        /// Keeps the current geographic center and re-projects it at the new level. SetCenter
        /// ignores levels outside 0 to 19.
        /// </summary>
        public void ZoomTo(int zl)
        {
            this.SetCenter(this.lgCenter.Lon, this.lgCenter.Lat, zl);
        }

        /// <summary>
        /// Works from the pixel center. It finds the center tile and takes half the view's tile
        /// span plus one as a margin on each side. It clamps that range to between 0 and the last
        /// tile index at this zoom, disposes tiles outside it, creates the missing ones and calls
        /// loadTiles. Example: 256-pixel tiles, an 800 by 600 view, zoom 3 and center (1000, 600)
        /// give center tile (3, 2), a margin of 2 each way and last index 7, so rows 1 to 5 and
        /// cols 0 to 4 are kept.
        /// </summary>
        protected virtual void calculateGrid()
        {
            if (this.zoomChanged)
            {
                // On a zoom change every tile is disposed and the dictionary emptied before the
                // new range is built.
                foreach (string key in this.grid.Keys)
                {
                    this.grid[key].Dispose();
                }
                this.grid.Clear();
            }
            int[] tile = this.coord_to_tile(this.projectPixelCenter);
            int x = tile[0];
            int y = tile[1];
            int numTileCols = ((int) Math.Floor(((double) this.width) / 2.0 / this.tileWidth)) + 1;
            int numTileRows = ((int) Math.Floor(((double) this.height) / 2.0 / this.tileHeight)) + 1;
            // Tiles per axis at zoom 0: 1 for 256-pixel tiles and 4 for 64-pixel tiles, so at zoom
            // 3 the last index is 7 or 31.
            int gridtype = this.BaseTile / ((int) this.tileType);
            int tilemaxRow = (((int) Math.Pow(2.0, (double) this.zoom)) * gridtype) - 1;
            int tilemaxCol = (((int) Math.Pow(2.0, (double) this.zoom)) * gridtype) - 1;
            int row1 = (x - numTileCols) < 0 ? 0 : (x - numTileCols);
            int col1 = (y - numTileRows) < 0 ? 0 : (y - numTileRows);
            int row2 = ((x + numTileCols) > tilemaxCol) ? tilemaxCol : (x + numTileCols);
            int col2 = ((y + numTileRows) > tilemaxRow) ? tilemaxRow : (y + numTileRows);
            // The values are copied to an array so that entries can be removed from the dictionary
            // while looping.
            GoogleTile[] tiles = new GoogleTile[this.grid.Values.Count];
            this.grid.Values.CopyTo(tiles, 0);
            for (int i = 0; i < tiles.Length; i++)
            {
                if (((tiles[i].Row > row2) || (tiles[i].Row < row1)) || ((tiles[i].Col > col2) || (tiles[i].Col < col1)))
                {
                    tiles[i].Dispose();
                    string id = tiles[i].Row.ToString() + "_" + tiles[i].Col.ToString();
                    this.grid.Remove(id);
                }
            }
            for (int i = row1; i <= row2; i++)
            {
                for (int j = col1; j <= col2; j++)
                {
                    string id = i.ToString() + "_" + j.ToString();
                    if (!this.grid.ContainsKey(id))
                    {
                        GoogleTile newTile = new GoogleTile(i, j, this);
                        newTile.Layer = this;
                        this.grid.Add(id, newTile);
                    }
                }
            }
            this.zoomChanged = false;
            this.loadTiles();
        }

        /// <summary>
        /// A tile whose picture box has no image yet is asked to Draw, which also retries tiles
        /// whose earlier load failed; a tile already showing an image is only moved. Its offset is
        /// half the view minus the pixel center plus the tile's pixel origin: a view width of 800,
        /// center x of 1000 and tile left of 768 give 400 - 1000 + 768 = 168.
        /// </summary>
        protected virtual void loadTiles()
        {
            foreach (string key in this.grid.Keys)
            {
                GoogleTile tile = this.grid[key];
                if (tile.ImageBox.Image == null)
                {
                    tile.Draw();
                }
                else
                {
                    int left = (this.width / 2 - this.projectPixelCenter.X) + tile.ProjectPixelBounds.Left;
                    int top = (this.height / 2 - this.projectPixelCenter.Y) + tile.ProjectPixelBounds.Top;
                    System.Drawing.Point p = new System.Drawing.Point(left, top);
                    tile.MoveTo(p);
                }
            }
        }

        public LonLat GetCenter()
        {
            return this.lgCenter;
        }

        /// <summary>
        /// Shifts the pixel center by the given screen pixels and recomputes the geographic center.
        /// The zoom is unchanged, so tiles still in range are kept.
        /// </summary>
        public void Pan(int dx, int dy)
        {
            this.projectPixelCenter.X += dx;
            this.projectPixelCenter.Y += dy;
            this.lgCenter = Utils.ProjectPixelPointToLonLat(this.projectPixelCenter, this.Zoom);
            this.zoomChanged = false;
            this.calculateGrid();
        }

        /// <summary>
        /// Takes a projected pixel center at the given zoom. A zoom outside 0 to 19 makes the call
        /// do nothing.
        /// </summary>
        public void SetCenter(int x, int y, int zoom)
        {
            if ((zoom <= MAX_ZOOM) && (zoom >= 0))
            {
                this.projectPixelCenter = new Pixel(x, y);
                this.lgCenter = Utils.ProjectPixelPointToLonLat(this.projectPixelCenter, zoom);
                if (this.zoom != zoom)
                {
                    this.zoomChanged = true;
                }
                this.zoom = zoom;
                this.calculateGrid();
            }
        }

        /// <summary>
        /// The zoom is stored before the center is projected, because LonlatToProjectPixelPoint
        /// reads the stored zoom.
        /// </summary>
        public void SetCenter(double lon, double lat, int zoom)
        {
            if ((zoom <= MAX_ZOOM) && (zoom >= 0))
            {
                this.lgCenter = new LonLat(lon, lat);
                if (this.zoom != zoom)
                {
                    this.zoomChanged = true;
                }
                this.zoom = zoom;
                this.projectPixelCenter = this.LonlatToProjectPixelPoint(this.lgCenter);
                this.calculateGrid();
            }
        }

        /// <summary>
        /// Multiplies by pi / 180.
        /// </summary>
        private double Radians(double degrees)
        {
            return (0.017453292519943295 * degrees);
        }

        public LonLat ScreenPointToLonLat(System.Drawing.Point point)
        {
            return Utils.ProjectPixelPointToLonLat(this.ScreenPointToProjectPixelPoint(point), this.Zoom);
        }

        /// <summary>
        /// Reverses the tile offset used in loadTiles, so the view center maps to the pixel center.
        /// A click at (410, 300) in an 800 by 600 view with center (1000, 600) gives (1010, 600).
        /// </summary>
        public Pixel ScreenPointToProjectPixelPoint(System.Drawing.Point point)
        {
            int x = (point.X - (this.width / 2)) + this.projectPixelCenter.X;
            int y = (point.Y - (this.height / 2)) + this.projectPixelCenter.Y;
            return new Pixel(x, y);
        }

        /// <summary>
        /// x grows linearly with longitude across a world 256 times 2^zoom pixels wide: longitude 0
        /// at zoom 1 gives 256 * 0.5 * 2 = 256. y comes from a Utils helper for the same zoom, and
        /// both results are truncated to int.
        /// </summary>
        public Pixel LonlatToProjectPixelPoint(LonLat lonlat)
        {
            double numTiles = Math.Pow(2.0, (double) this.zoom);
            double x = 256.0 * ((1.0 * (180.0 + lonlat.Lon)) / 360.0) * numTiles;
            double y = 256.0 * Utils.getMercatordlat(lonlat.Lat, this.zoom);
            return new Pixel((int) x, (int) y);
        }

        /// <summary>
        /// Floors each pixel coordinate divided by the tile edge, so negative pixels map to
        /// negative indices rather than 0; calculateGrid clamps them.
        /// </summary>
        public virtual int[] coord_to_tile(Pixel pixel)
        {
            return new int[] { (int) Math.Floor(((double) pixel.X) / ((double) this.tileWidth)), (int) Math.Floor(((double) pixel.Y) / ((double) this.tileHeight)) };
        }

        public int[] coord_to_tile(LonLat lonlat, int zl)
        {
            return new int[] { Utils.getMercatorLongitude(lonlat.Lon, zl), Utils.getMercatorLatitude(lonlat.Lat, zl) };
        }

        /// <summary>
        /// Each value is the tile edge length in pixels.
        /// </summary>
        public enum TileType
        {
            Normal = 0x100,
            Min = 0x40
        }
    }
}
