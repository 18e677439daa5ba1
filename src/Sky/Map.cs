/*
 * Manages a map view built from two panels. The caller's panel receives mouse, click and resize
 * events and passes them to the current tool, while a disabled inner panel of the same size holds
 * the layers' tile panels. Center, zoom and pan requests go to every layer in the order the layers
 * were added, and MapLoad is raised after each request. Layers must be added through AddLayer so
 * they are sized from the inner panel before any center is set. The coordinate helpers read only
 * the first layer.
 */
namespace Sky
{
    using MapLib.Sky.BaseTypes;
    using MapLib.Sky.Tools;
    using Sky.BaseTypes;
    using Sky.Layers;
    using Sky.Tools;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class Map
    {
        private System.Windows.Forms.Panel container;
        private System.Windows.Forms.Panel layerContainer;
        /// <summary>
        /// Application base directory, which tiles use as the root of their on-disk image cache.
        /// </summary>
        private static string mapFile = AppDomain.CurrentDomain.BaseDirectory;
        private int zoom;
        private const int MAX_ZOOM = 0x13;
        /// <summary>
        /// The map's own zoom range is 4 to 19, narrower than the 0 to 19 that layers accept.
        /// </summary>
        private const int MIN_ZOOM = 4;
        public List<ILayer> layers = new List<ILayer>();
        private Tool curTool;
        private MapAction mapTool;
        private TransparentBox tempLayer;
        private Size MapSize;

        public event MapLoadEventHandler MapLoad;

        public Map(System.Windows.Forms.Panel panel)
        {
            this.container = panel;
            this.layerContainer = new System.Windows.Forms.Panel();
            this.layerContainer.Width = this.container.Width;
            this.layerContainer.Height = this.container.Height;
            this.layerContainer.Enabled = false;
            this.layerContainer.Left = 0;
            this.layerContainer.Top = 0;
            this.container.Controls.Add(this.layerContainer);
            // The setter also passes this map to the tool, so Pan starts out with a map reference.
            this.CurTool = new Pan();
            // container_SizeChanged needs this remembered size to measure each resize.
            this.MapSize = this.container.Size;
            this.container.MouseDown += new MouseEventHandler(this.container_MouseDown);
            this.container.MouseUp += new MouseEventHandler(this.container_MouseUp);
            this.container.MouseMove += new MouseEventHandler(this.container_MouseMove);
            this.container.SizeChanged += new EventHandler(this.container_SizeChanged);
            // The single Click event is routed to the tool's DoubleClick handler.
            this.container.Click += new EventHandler(this.container_DoubleClick);
        }

        public static string strMapFile
        {
            get
            {
                return mapFile;
            }
        }

        /// <summary>
        /// Pans every layer by the change in half-size with the sign reversed: growing from 800 to
        /// 1000 pixels wide gives dx = 400 - 500 = -100. MapSize is updated afterwards so the next
        /// resize is measured from this size.
        /// </summary>
        private void container_SizeChanged(object sender, EventArgs e)
        {
            int dx = (this.MapSize.Width / 2) - (this.container.Width / 2);
            int dy = (this.MapSize.Height / 2) - (this.container.Height / 2);
            this.layerContainer.Size = this.container.Size;
            this.Pan(dx, dy);
            this.MapSize = this.container.Size;
        }

        private void container_DoubleClick(object sender, EventArgs e)
        {
            this.curTool.DoubleClick(sender, e);
        }

        private void container_MouseMove(object sender, MouseEventArgs e)
        {
            this.curTool.MouseMove(sender, e);
        }

        private void container_MouseUp(object sender, MouseEventArgs e)
        {
            this.curTool.MouseUp(sender, e);
        }

        /// <summary>
        /// A level outside 4 to 19 is ignored and no MapLoad is raised. Otherwise each layer keeps
        /// its own geographic center and re-projects it at the new level.
        /// </summary>
        public void ZoomTo(int zl)
        {
            if ((zl <= MAX_ZOOM) && (zl >= MIN_ZOOM))
            {
                this.zoom = zl;
                foreach (ILayer layer in this.layers)
                {
                    layer.ZoomTo(zl);
                }
                MapLoadEventArgs e = new MapLoadEventArgs();
                if (this.MapLoad != null)
                {
                    this.MapLoad(this, e);
                }
            }
        }

        private void container_MouseDown(object sender, MouseEventArgs e)
        {
            this.curTool.MouseDown(sender, e);
        }

        /// <summary>
        /// SetParent runs before the layer joins the list, so the layer has its size and tile panel
        /// before any later SetCenter or Pan reaches it.
        /// </summary>
        public void AddLayer(ILayer layer)
        {
            layer.SetParent(this);
            this.layers.Add(layer);
        }

        /// <summary>
        /// Uses the same range check as ZoomTo; the stored zoom and every layer move to the new
        /// center and level.
        /// </summary>
        public void SetCenter(double lon, double lat, int zoom)
        {
            if ((zoom <= MAX_ZOOM) && (zoom >= MIN_ZOOM))
            {
                this.zoom = zoom;
                foreach (ILayer layer in this.layers)
                {
                    layer.SetCenter(lon, lat, zoom);
                }
                MapLoadEventArgs e = new MapLoadEventArgs();
                if (this.MapLoad != null)
                {
                    this.MapLoad(this, e);
                }
            }
        }

        /// <summary>
        /// Has no range checks: each layer's pixel center moves by (dx, dy), and MapLoad is raised
        /// even when there are no layers.
        /// </summary>
        public void Pan(int dx, int dy)
        {
            foreach (ILayer layer in this.layers)
            {
                layer.Pan(dx, dy);
            }
            MapLoadEventArgs e = new MapLoadEventArgs();
            if (this.MapLoad != null)
            {
                this.MapLoad(this, e);
            }
        }

        /// <summary>
        /// Uses only the first layer; with no layers, the list indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public LonLat ScreenPointToLonLat(System.Drawing.Point point)
        {
            return this.layers[0].ScreenPointToLonLat(point);
        }

        public Pixel LonlatToProjectPixelPoint(LonLat lonlat)
        {
            return this.layers[0].LonlatToProjectPixelPoint(lonlat);
        }

        public Tool CurTool
        {
            get
            {
                return this.curTool;
            }
            set
            {
                this.curTool = value;
                this.curTool.SetMap(this);
            }
        }

        public MapAction MapTool
        {
            get
            {
                return this.mapTool;
            }
            set
            {
                this.mapTool = value;
            }
        }

        public int Zoom
        {
            get
            {
                return this.zoom;
            }
        }

        public System.Windows.Forms.Panel LayerContainer
        {
            get
            {
                return this.layerContainer;
            }
        }

        public TransparentBox TempLayer
        {
            get
            {
                return this.tempLayer;
            }
        }

        public System.Windows.Forms.Panel Container
        {
            get
            {
                return this.container;
            }
        }
    }
}
