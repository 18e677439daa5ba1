/*
 * Renders a tiled map into a WinForms PictureBox. A center longitude/latitude and a zoom are
 * turned into projected pixels, LoadGrid works out which tile rows and columns cover the control,
 * and LoadMap fills each tile from the on-disk cache or from a thread-pool download. Every tile is
 * painted into the shared resultImg under drawLock, and the bitmap is pushed to the control
 * through Invoke because downloads finish on worker threads. Mouse handlers turn drags, clicks and
 * box selections into pan and zoom changes that end in another LoadMap. zoomChanged and
 * TypeChanged decide whether the next grid build keeps existing tiles or discards them all, and a
 * downward count of pending tiles drives the progress bar and the Load event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Runtime.InteropServices; 

using MapLib.Sky.Help;
using MapLib.Sky.Tiles;
using MapLib.Sky.Tools;
using MapLib.Files;
using System.Drawing.Imaging;

namespace GoogleMapLab
{
    using Sky.BaseTypes;
    using Sky.Help;

    public class Maps
    {
       
        public event LoadEventHandler Load;
        public event ToolChangeEventHandler ToolChange;
        public event TypeChangeEventHandler TypeChange;

        /// <summary>
        /// Control that shows resultImg and whose mouse events drive navigation; its size is read
        /// once in the constructor.
        /// </summary>
        public PictureBox pictureBox1;
        private ProgressBar progressBar;
        /// <summary>
        /// Count of tiles still to be drawn in the current load; DrawTile decrements it with
        /// Interlocked because tiles arrive on pool threads, and reaching zero raises Load.
        /// </summary>
        private int Maximum; //进度条最大值设置

        /// <summary>
        /// One cache database per source, indexed by the integer value of MapType in the Maptype
        /// setter, so the order of this array has to line up with the enum's numbering.
        /// </summary>
        private  SaveMap[] MapDataBase = new SaveMap[] { new SaveMap(MapFile.MapCachePath + @"\roadmap.db"), new SaveMap(MapFile.MapCachePath + @"\satellite.db"), new SaveMap(MapFile.MapCachePath + @"\terrain.db"), new SaveMap(MapFile.MapCachePath + @"\location.db"), new SaveMap(MapFile.MapCachePath + @"\baidumap.db"), new SaveMap(MapFile.MapCachePath + @"\baidusalemap.db") };//地图数据库

        /// <summary>
        /// Database of the selected source; it stays null until Maptype is first set to a different
        /// value, and LoadGrid stops before creating tiles while it is null after a zoom or source
        /// change.
        /// </summary>
        private  SaveMap mapDB; //当前图源地图数据库
        public SaveMap MapDB
        {
            get
            {
                return mapDB;
            }
            set
            {
                mapDB = value;
            }
        }

        public Cursor MapCursor = Cursors.Arrow;
        /// <summary>
        /// While true, every mouse handler returns at once, so the map ignores user input.
        /// </summary>
        private bool mGlobaling = false;
        public bool GetIsGlobaling
        {
            get
            {
                return mGlobaling;
            }
            set
            {
                mGlobaling = value;
            }
        }

        /// <summary>
        /// Composite bitmap the control displays; LoadGrid replaces it on each rebuild and DrawTile
        /// paints tiles onto it through resultGraphics.
        /// </summary>
        public Bitmap resultImg;    //首次从内存加载图片 ；创建瓦片集 （resultImg就是最后的结果图片）
        public Graphics resultGraphics;
        /// <summary>
        /// Guards resultGraphics and resultImg, which LoadGrid disposes and recreates on the UI
        /// thread while DrawTile may be painting from pool threads.
        /// </summary>
        private readonly object drawLock = new object();

        private string[] server_urls = { "http://mt0.google.cn/vt/", "http://mt1.google.cn/vt/", "http://mt2.google.cn/vt/", "http://mt3.google.cn/vt/" };//地图源

        internal int tileWidth = 256, tileHeight = 256;//磁贴区域大小
        private string mapPath = "";    //地图缓存路径

        private MapAction mapTool = MapAction.Pan;  //工具模式
        public MapAction MapTool
        {
            get
            {
                return mapTool;
            }
            set
            {
                // Only a real change raises ToolChange and reloads; assigning the current tool
                // does nothing.
                if (mapTool != value)
                {
                    mapTool = value;
                    ToolChangeEventArgs c = new ToolChangeEventArgs();
                    if (this.ToolChange != null)
                    {
                        this.ToolChange(this, c);
                    }
                    this.LoadMap();
                }
            }
        }

        private MapType maptype = MapType.nullmap;      //所选择的图源类型
        public MapType Maptype
        {
            get
            {
                return maptype;
            }
            set
            {
                if (maptype != value)
                {
                    // TypeChange handlers run before maptype is assigned, so they still read the
                    // old source through Maptype.
                    TypeChangeEventArgs v = new TypeChangeEventArgs();
                    if (this.TypeChange != null)
                    {
                        this.TypeChange(this, v);
                    }
                    maptype = value;
                    // TypeChanged makes the next LoadGrid discard every tile, since the tiles held
                    // belong to the previous source.
                    TypeChanged = true;
                    this.mapDB = MapDataBase[(int)maptype];
                }
                else
                {
                    // Assigning the same type clears the flag, so a repeated assignment does not
                    // force a full rebuild.
                    TypeChanged = false;
                }
            }
        }

        /// <summary>
        /// Signed difference of the last zoom change, for example going from 10 to 12 stores 2.
        /// </summary>
        protected int zoom_K = 0;       //缩放因子
        protected bool zoomChanged = false; //所选择的zoom是否改变

        protected int zoom;         //缩放比例
        /// <summary>
        /// Limits applied by SetCenter, the box zoom and the click zoom; the Zoom property itself
        /// does not clamp.
        /// </summary>
        private int MAX_ZOOM = 19;
        private int MIN_ZOOM = 4;

        /// <summary>
        /// Copy of the center before the latest move, refreshed by the LgCenter setter, SetCenter
        /// and the box zoom.
        /// </summary>
        private LonLat lastCenter;  //移动前的经纬度中心
        protected LonLat lgCenter;      //起始经纬度中心

        protected bool TypeChanged = false;   //所选择的图源是否改变
        protected int width;        //地图的宽度；主函数传入地图的宽度（picturebox1的宽度）
        protected int height;       //地图的高度；主函数传入地图的高度（picturebox1的高度）     

        public int Width { get { return this.width; } }
        public int Height { get { return this.height; } }

        public LonLat LgCenter
        {
            get
            {
                return lgCenter;
            }

            set
            {
                // A new LonLat is built so the saved center does not share the object that becomes
                // replaced.
                if (this.lgCenter != null) lastCenter = new LonLat(this.lgCenter.Lon, this.lgCenter.Lat);
                lgCenter = value;
            }
        }

        /// <summary>
        /// View center in projected pixels at the current zoom; LoadGrid recomputes it from
        /// lgCenter, while Pan moves it directly and derives lgCenter from it.
        /// </summary>
        protected Pixel projectPixelCenter; //投影坐标系的中心
        public Pixel ProjectPixelCenter
        {
            get
            {
                return projectPixelCenter;
            }
            set
            {
                projectPixelCenter = value;
            }
        }

        public int Zoom
        {
            get
            {
                return zoom;
            }
            set
            {
                if (zoom != value)
                {
                    // Only a real change sets zoomChanged and the signed step zoom_K; nothing
                    // reloads here, so callers follow with LoadMap.
                    zoom_K = value - zoom;
                    zoom = value;
                    zoomChanged = true;
                }
            }
        }

        /// <summary>
        /// Live tiles keyed as zoom_row_col, for example zoom 5, row 3, column 7 gives the key
        /// 5_3_7.
        /// </summary>
        protected Dictionary<string, MapTile> tileGrid = new Dictionary<string, MapTile>(); //磁贴窗体 （创建网格键值索引）

        public Dictionary<string, MapTile> TileGrid
        {
            get
            {
                return tileGrid;
            }
        }

        public Maps(PictureBox pictureBox)
        {
            this.pictureBox1 = pictureBox;
            // Width and height are captured once here; the SizeChanged handler is empty, so
            // nothing in this class updates them after construction.
            this.width = pictureBox.Width;
            this.height = pictureBox.Height;
            // The mouse handlers share sPoint and ePoint: MouseDown records them and Click,
            // MouseMove and MouseUp read them.
            this.pictureBox1.Click += new EventHandler(pictureBox1_Click);
            this.pictureBox1.DoubleClick += new EventHandler(pictureBox1_DoubleClick);
            this.pictureBox1.MouseMove += new MouseEventHandler(pictureBox1_MouseMove);
            this.pictureBox1.MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
            this.pictureBox1.MouseUp += new MouseEventHandler(pictureBox1_MouseUp);
            this.pictureBox1.SizeChanged += new EventHandler(pictureBox1_SizeChanged);
            this.ToolChange += new ToolChangeEventHandler(this.Maps_ToolChange);
        }

        private void Maps_ToolChange(object sender, ToolChangeEventArgs e)
        {
        }

        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 修改缩放比例
        /// </summary>
        /// <param name="lon"></param>
        /// <param name="lat"></param>
        /// <param name="zoom"></param>
        public void SetCenter(double lon, double lat, int zoom)
        {
            // An out-of-range zoom only clamps the stored zoom and returns, without moving the
            // center or reloading.
            if (zoom > MAX_ZOOM)
            {
                this.zoom = MAX_ZOOM;
                return;
            }
            else if (zoom < MIN_ZOOM)
            {
                this.zoom = MIN_ZOOM;
                return;
            }
            if (this.lgCenter != null)
            {
                this.lastCenter = new LonLat(this.lgCenter.Lon, this.lgCenter.Lat);
            }
            // Coordinates outside these bounds leave the map where it is, though lastCenter has
            // already been overwritten above.
            if (lon < -90 || lon > 250) return;
            else if (lat < -75 || lat > 65) return;
            lgCenter = new LonLat(lon, lat);
            projectPixelCenter = Utils.LonlatToProjectPixelPoint(lgCenter, zoom);
            // zoomChanged is set only when the level really differs, so recentering at the same
            // zoom keeps the existing tiles.
            if (this.zoom != zoom)
            {
                zoom_K = zoom - this.zoom;
                zoomChanged = true;
            }
            this.zoom = zoom;
            LoadMap();
        }

        /// <summary>
        /// 绘制地图磁贴网格
        /// </summary>
        private void LoadGrid()
        {
            if (this.lgCenter != null)
            {
                // The pixel center is recomputed from lgCenter so callers that only set longitude
                // and latitude, such as the box zoom, still get a matching projected center.
                projectPixelCenter = Utils.LonlatToProjectPixelPoint(lgCenter, zoom);
                int[] rowcol = Utils.coord_to_tile(projectPixelCenter);
                int startrow = rowcol[0];
                int startcol = rowcol[1];

                // Tiles needed on each side of the center tile, e.g. width 800 gives floor(800 / 2
                // / 256) + 1 = 2, so rows startrow-2 to startrow+2.
                int numRows = (int)Math.Floor(1.0 * width / 2 / tileWidth) + 1;//计算八方格
                int numCols = (int)Math.Floor(1.0 * height / 2 / tileHeight) + 1;

                // At zoom z there are 2^z tiles per axis, so the last index is 2^z - 1, e.g. 15 at
                // zoom 4; the ranges below are clamped between 0 and that index.
                int maxRow = (int)Math.Pow(2, zoom) - 1;
                int maxCol = (int)Math.Pow(2, zoom) - 1;

                int minrow = (startrow - numRows < 0) ? 0 : startrow - numRows;
                int mincol = (startcol - numCols < 0) ? 0 : startcol - numCols;
                int maxrow = (startrow + numRows > maxCol) ? maxCol : startrow + numRows;
                int maxcol = (startcol + numCols > maxRow) ? maxRow : startcol + numCols;
                if (minrow > maxCol) minrow = maxCol;

                // The old bitmap and Graphics are released under the lock so no pool thread is
                // drawing into them while they go away.
                lock (drawLock) { if (this.resultGraphics != null) this.resultGraphics.Dispose(); if (this.resultImg != null) this.resultImg.Dispose(); }//创建结果图

                // The bitmap is 256 pixels per tile in the clamped range, e.g. rows 3 to 7 and
                // columns 1 to 4 give 1280 by 1024; an empty span falls back to a single tile's
                // size.
                if (maxrow - minrow + 1 <= 0 && maxcol - mincol + 1 <= 0)
                {
                    this.resultImg = new Bitmap(256, 256);
                }
                else if (maxrow - minrow + 1 <= 0 && maxcol - mincol + 1 >= 0)
                {
                    this.resultImg = new Bitmap(256, 256 * (maxcol - mincol + 1));
                }
                else if (maxrow - minrow + 1 >= 0 && maxcol - mincol + 1 <= 0)
                {
                    this.resultImg = new Bitmap(256 * (maxrow - minrow + 1), 256);
                }
                else
                {
                    this.resultImg = new Bitmap(256 * (maxrow - minrow + 1), 256 * (maxcol - mincol + 1));
                }

                lock (drawLock)
                {
                    // DrawTile takes the same lock, so the Graphics is replaced together with the
                    // bitmap it draws into.
                    this.resultGraphics = Graphics.FromImage(this.resultImg);
                }

                //清除不显示的磁贴
                if (zoomChanged || TypeChanged)
                {
                    // With no database selected the rebuild stops here, after resultImg was
                    // recreated but before any tile is created.
                    if (mapDB == null) return;
                    //创建地图数据块
                    mapDB.CreateTable(zoom);

                    // Each tile is disposed before Clear so its image is released; Pan is the only
                    // place in this class that clears zoomChanged, so until a pan every reload
                    // rebuilds the full grid.
                    foreach (string s in tileGrid.Keys)
                    {
                        tileGrid[s].Dispose();
                    }
                    tileGrid.Clear();
                }
                else
                {
                    // Values are copied to an array first because removing from tileGrid while
                    // enumerating it would throw.
                    MapTile[] gridtiles = new MapTile[tileGrid.Count];
                    tileGrid.Values.CopyTo(gridtiles, 0);
                    for (int i = 0; i < gridtiles.Length; i++)
                    {
                        if (gridtiles[i].Row > maxrow || gridtiles[i].Row < minrow
                            || gridtiles[i].Col > maxcol || gridtiles[i].Col < mincol)
                        {
                            gridtiles[i].Dispose();
                            // The key is rebuilt with the current zoom, which matches the stored
                            // key because tiles of any other zoom were cleared in the branch
                            // above.
                            string key = zoom.ToString() + "_" + gridtiles[i].Row.ToString()
                            + "_" + gridtiles[i].Col.ToString();
                            tileGrid.Remove(key);
                        }
                    }
                }

                //创建存储磁贴的tileGrid窗体
                for (int i = minrow; i <= maxrow; i++)
                {
                    for (int j = mincol; j <= maxcol; j++)
                    {
                        string key = zoom.ToString() + "_" + i.ToString() + "_" + j.ToString();
                        // Existing tiles are kept, so a pan only creates the tiles newly scrolled
                        // into range.
                        if (!tileGrid.ContainsKey(key))
                        {
                            MapTile tile = new MapTile(i, j, this);
                            tile.Layer = this;
                            tileGrid.Add(key, tile);
                        }
                    }
                }
            }
        }
        
        public void LoadMap()
        {
            this.LoadGrid();
            // With nothing in the grid, neither the progress bar nor the display is touched.
            if (tileGrid.Count < 1) return;

            // Invoke runs the bar setup on its UI thread; Maximum then starts the countdown that
            // DrawTile uses to raise Load.
            if(progressBar != null)
            progressBar.Invoke(new Delegate_SetProgressBarPro(SetProgressBarPro), tileGrid.Count, 0, 1);
            Maximum = tileGrid.Count;

            foreach (string key in tileGrid.Keys)
            {
                MapTile mapTile = tileGrid[key];
                // A tile already holding an image is drawn at once; otherwise the cache is read
                // synchronously and a download is queued only on a cache miss.
                if (mapTile.Img == null)
                {
                    if (!mapTile.GetFileImage())//没有从文件中加载,获取URLget地图
                    {
                        // LoadMap does not wait for queued downloads, so these tiles appear later
                        // through their own DrawTile and refresh.
                        ThreadPool.QueueUserWorkItem(delegate(object state)
                        {
                            GetUrlMap((MapTile)state);
                        }, mapTile);
                    }
                    else
                    {
                        DrawTile(mapTile);//从内存加载地图
                    }
                }
                else
                {
                    DrawTile(mapTile);      //从内存加载地图
                }
            }
            // Shows the tiles drawn so far; each queued download refreshes again when it arrives.
            refresh();
        }

        /// <summary>
        /// 多线程请求磁贴
        /// </summary>
        /// <param name="mapTile"></param>
        private void GetUrlMap(MapTile mapTile)
        {
           // A failed download only steps the progress bar; the tile stays in the grid without an
           // image, so a later LoadMap tries the cache and network again.
           if (!mapTile.GetUrlMap())//如果通过URL请求未得到贴图,则progressBarStep+1
           {
               if(progressBar!=null)
               progressBar.Invoke(new Delegate_ProgressBarStep(ProgressBarStep));
           }
            else
            {
                //贴图一张地图，刷新图片
                DrawTile(mapTile);//把当前磁贴绘如centerimage（项目坐标系的中心）
                // The image is shown first and then written to the tile's own database, which is
                // the one selected when the tile was built.
                refresh();
                //加载进入数据库
                mapTile.MapDB.update(mapTile.Row, mapTile.Col, mapTile.Zoom, mapTile.Img);
            }
        }

        /// <summary>
        /// 绘制图片
        /// </summary>
        private void DrawTile(MapTile mapTile)
        {
            // Without a projected center there is no screen position, so the tile is skipped and
            // the countdown is not advanced.
            if (projectPixelCenter == null) return;
            // Tile indices times 256 give projected pixels, shifted so the projected center sits
            // at the middle of the control, e.g. width 800, center X 1000, row 4: 400 - 1000 +
            // 1024 = 424.
            int currRow = this.width / 2 - projectPixelCenter.X + mapTile.Row * 256;//设置centerimage的中心点在控件的width/2的位置
            int currCol = this.height / 2 - projectPixelCenter.Y + mapTile.Col * 256;
            try
            {
                // The lock keeps LoadGrid from swapping the bitmap mid-draw; draw exceptions are
                // swallowed so the progress accounting below still runs.
                lock (drawLock)
                {
                    resultGraphics.DrawImage(mapTile.Img, currRow, currCol);//磁贴不会超出view范围，resultimg整体恒显示
                }
            }
            catch (Exception e)
            {

            }

            // The countdown and the Load event only run when a bar has been given through
            // SetProgressBar.
            if(progressBar!=null)
            {
                progressBar.Invoke(new Delegate_ProgressBarStep(ProgressBarStep));
                
                // The decrement is atomic across pool threads, so only the call that brings the
                // count to zero raises Load.
                if (Interlocked.Decrement(ref this.Maximum) == 0)
                {
                    // Load is raised after a 200 ms pause on the current thread, which may be a
                    // pool thread, so handlers that touch controls have to marshal to the UI
                    // thread.
                    Thread.Sleep(200);

                    LoadEventArgs l = new LoadEventArgs();
                    if (this.Load != null)
                    {
                        this.Load(this, l);
                    }
                }
            }

        }

        delegate void Delegate_ProgressBarSetValue(int value);
        delegate void Delegate_ProgressBarStep();
        delegate void Delegate_SetProgressBarPro(int max, int min, int step);
        delegate void Delegate_Refresh();

        /// <summary>
        /// Runs on the bar's UI thread through Invoke and resets Value to min for a new load.
        /// </summary>
        private void SetProgressBarPro(int max, int min, int step)
        {
            progressBar.Maximum = max;
            progressBar.Minimum = min;
            progressBar.Value = min;
            progressBar.Step = step;
        }

        private void ProgressBarStep()
        {
            // When the next step would reach Maximum the bar wraps to 0, e.g. with Maximum 5 it
            // shows 0, 1, 2, 3, 4 and then 0 again.
            if (progressBar.Value + 1 == progressBar.Maximum)
            {
                progressBar.Value = 0;
            }
            else
            {
                progressBar.Value += 1;
            }
        }

        public void refresh()
        {
            try
            {
                // Invoke marshals to the control's UI thread because refresh is also called from
                // pool threads; exceptions are swallowed.
                this.pictureBox1.Invoke(new Delegate_Refresh(this.MapRefresh));
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 刷新函数
        /// </summary>
        private void MapRefresh()
        {
            // Assigning the shared bitmap and refreshing repaints with whatever tiles DrawTile has
            // painted so far.
            this.pictureBox1.Image = this.resultImg;
            this.pictureBox1.Refresh();
        }

        /// <summary>
        /// With no bar set, progress updates and the Load event are skipped.
        /// </summary>
        public void SetProgressBar(ProgressBar progressbar)
        {
            progressBar = progressbar;
        }



        /// <summary>
        /// 将Picturebox窗体的坐标转换为投影坐标中的坐标
        /// </summary>
        /// <param name="point">Pictureboox窗体坐标</param>
        /// <returns>投影坐标</returns>
        public Pixel ScreenPointToProjectPixelPoint(Point point)
        {
            if (projectPixelCenter == null) return new Pixel(0, 0);
            // The screen offset from the control center is added to the projected center, e.g.
            // point (100, 50) in an 800 by 600 view with center (1000, 2000) gives (700, 1750);
            // ProjectPixelPointToScreenPoint below is the inverse.
            int x = point.X - this.width / 2 + this.projectPixelCenter.X;
            int y = point.Y - this.height / 2 + this.projectPixelCenter.Y;
            return new Pixel(x, y);
        }

        /// <summary>
        /// 将投影坐标中的坐标转换为Picturebox窗体的坐标
        /// </summary>
        /// <param name="pixel">投影坐标</param>
        /// <returns>Pictureboox窗体坐标</returns>
        public Point ProjectPixelPointToScreenPoint(Pixel pixel)
        {
            if (projectPixelCenter == null) return new Point(0, 0);
            int x = pixel.X - this.projectPixelCenter.X + this.width / 2;
            int y = pixel.Y - this.projectPixelCenter.Y + this.height / 2;
            return new Point(x, y);
        }

        /// <summary>
        /// 从经纬度坐标换成Picturebox窗体的坐标
        /// </summary>
        /// <param name="lonlat"></param>
        /// <returns></returns>
        public Point LonLatToScreenPoint(LonLat lonlat)//当前缩放比例
        {
            // Projects at the current zoom, then shifts relative to the control center.
            return ProjectPixelPointToScreenPoint(Utils.LonlatToProjectPixelPoint(lonlat, zoom));
        }

        /// <summary>
        /// 由Picturebox窗体的坐标转为投影坐标  最后转为经纬度坐标
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public LonLat ScreenPointToLonLat(Point point)
        {
            return Utils.ProjectPixelPointToLonLat(ScreenPointToProjectPixelPoint(point), zoom);
        }
        
        /// <summary>
        /// 地理坐标系转换到投影坐标系
        /// </summary>
        /// <param name="lonlat">经纬度坐标</param>
        /// <param name="zoom">图片等级是0-19之间</param>
        /// <returns></returns>
        public Pixel LonlatToProjectPixelPoint(LonLat lonlat, int zoom)
        {
            double e2 = Math.Pow(2, zoom);
            double resolution = 360.0 / 256 / e2;//水平分辨率
            double resolution1 = 180.0 / 256 / e2;//垂直分辨率
            // Longitude maps linearly across 256 * 2^zoom pixels, e.g. longitude 0 at zoom 4 gives
            // 180 / 360 * 4096 = 2048; the vertical value is Utils.getMercatordlat scaled by 256,
            // and both are truncated to integers.
            double x = 1.0 * (180 + lonlat.Lon) / 360 * 256 * e2;//水平像素坐标
            double y = 256 * Utils.getMercatordlat(lonlat.Lat, zoom);
            return new Pixel((int)x, (int)y);//返回水平像素坐标和垂直像素坐标
        }

        public static LonLat ProjectPixelPointToLonLat(Pixel pixel, int zoom)
        {
            double lon = Utils.getWGS84Longitude(pixel.X, zoom); //水平
            double lat = Utils.getWGS84Latitude(pixel.Y, zoom); //垂直
            return new LonLat(lon, lat);
        }

        /// <summary>
        /// 平移图片
        /// </summary>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        public void Pan(int dx, int dy)
        {
            // Pan resets both change flags, so the following LoadGrid keeps tiles still in range
            // and drops only those scrolled out.
            if (zoom < MIN_ZOOM) return;
            if (projectPixelCenter == null) return;
            zoomChanged = false;
            this.TypeChanged = false;
            projectPixelCenter.X += dx;
            projectPixelCenter.Y += dy;
            // Assigning the field instead of LgCenter leaves lastCenter unchanged.
            lgCenter = ProjectPixelPointToLonLat(projectPixelCenter, zoom);
            LoadMap();
        }

        /// <summary>
        /// sPoint is the latest mouse-down position, used by drag, box zoom and click; ePoint keeps
        /// the previous press position for the right-click check.
        /// </summary>
        Point sPoint;
        Point ePoint;

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (mGlobaling) return;
            sPoint = new Point(e.X, e.Y);
            // A right press at the same spot as the previous press returns to Pan and reloads; the
            // field is set directly so LoadMap runs once here rather than also from the MapTool
            // setter.
            if (e.Button == MouseButtons.Right && ePoint == e.Location) //第二次点击右键
            {
                if (this.mapTool != MapAction.Pan)
                {
                    mapTool = MapAction.Pan;
                    ToolChangeEventArgs c = new ToolChangeEventArgs();
                    if (this.ToolChange != null)
                    {
                        this.ToolChange(this, c);
                    }
                }
                LoadMap();
            }
            ePoint = new Point(e.X, e.Y);
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (mGlobaling) return;
            if (e.Button == MouseButtons.Left)
            {
                if (mapTool == MapAction.MoveZoomIn || mapTool == MapAction.MoveZoomOut)
                {
                    // Refresh repaints from the control's image and wipes the previous rectangle;
                    // drawing through CreateGraphics is not kept across repaints.
                    pictureBox1.Refresh();
                    int width = e.X - sPoint.X;
                    int height = e.Y - sPoint.Y;
                    Graphics g = pictureBox1.CreateGraphics();
                    int w = Math.Abs(width);
                    int h = Math.Abs(height);
                    int x = Math.Min(e.X, sPoint.X);
                    int y = Math.Min(e.Y, sPoint.Y);
                    int x3_max = Math.Max(e.X, sPoint.X);
                    int y3_max = Math.Max(e.Y, sPoint.Y);
                    Rectangle rect = new Rectangle(x, y, w, h);
                    g.DrawRectangle(new Pen(Color.Green), x, y, w, h);
                    g.Dispose();
                }
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (mGlobaling) return;
            if (e.Button == MouseButtons.Left)
            {
                int width = e.X - sPoint.X;
                int height = e.Y - sPoint.Y;
                if (mapTool == MapAction.Pan) //这里执行平移
                {
                    if (width != 0 || height != 0)
                    {
                        // The drag is negated: dragging 50 pixels right moves the projected center
                        // 50 pixels left, so the map follows the cursor.
                        Pan(-width, -height);
                    }
                }
                if (mapTool == MapAction.MoveZoomIn || mapTool == MapAction.MoveZoomOut)
                {
                    try
                    {
                        Graphics g = pictureBox1.CreateGraphics();

                        int w = Math.Abs(width);
                        int h = Math.Abs(height);
                        int x1_min = Math.Min(e.X, sPoint.X);
                        int y1_min = Math.Min(e.Y, sPoint.Y);
                        int x2_max = Math.Max(e.X, sPoint.X);
                        int y2_max = Math.Max(e.Y, sPoint.Y);
                        Rectangle rect = new Rectangle(x1_min, y1_min, w, h);
                        g.DrawRectangle(new Pen(Color.Green), x1_min, y1_min, w, h);
                        g.Dispose();

                        // Corners go through projected pixels to longitude/latitude, and the
                        // midpoint of their coordinates becomes the new center, from which
                        // LoadGrid derives the pixel center.
                        LonLat lgLeftTop = ScreenPointToLonLat(new Point(x1_min, y1_min));
                        LonLat lgRigthBot = ScreenPointToLonLat(new Point(x2_max, y2_max));

                        //如果不用投影坐标转换，直接从经纬度坐标转换诶Picturebox窗体坐标，会引起屏幕抖动
                        if (lgCenter != null)
                        {
                            this.lastCenter = new LonLat(this.lgCenter.Lon, this.lgCenter.Lat);
                        }
                        this.lgCenter = new LonLat(lgLeftTop.Lon / 2 + lgRigthBot.Lon / 2, lgLeftTop.Lat / 2 + lgRigthBot.Lat / 2);

                        // A click without dragging makes w or h 0, the division throws, the catch
                        // skips the zoom change, and LoadMap below still reloads.
                        int zoomw = this.width / w;
                        int zoomh = this.height / h;
                        int zoomrect = (this.width * this.height) / (w * h);
                        // The smallest ratio of view to box picks the step, e.g. an 800 by 600
                        // view and a 200 by 100 box give 4, 6 and 24, minimum 4, so the zoom
                        // changes by 2.
                        int minzoom = Math.Min(zoomw, Math.Min(zoomh, zoomrect));

                        int deltaZoom;
                        if (minzoom >= 8)
                        {
                            deltaZoom = 3;
                        }
                        else if (minzoom >= 4)
                        {
                            deltaZoom = 2;
                        }
                        else
                        {
                            deltaZoom = 1;
                        }
                        if (mapTool == MapAction.MoveZoomIn)
                        {
                            // Clamping keeps zoom between MIN_ZOOM and MAX_ZOOM and stores the
                            // step actually taken in zoom_K.
                            if (zoom + deltaZoom > MAX_ZOOM)
                            {
                                this.zoom_K = MAX_ZOOM - zoom;
                                zoom = MAX_ZOOM;
                            }
                            else
                            {
                                zoom_K = deltaZoom;
                                zoom += zoom_K;
                            }
                            zoomChanged = true;
                        }
                        else
                        {
                            if (zoom - deltaZoom < MIN_ZOOM)
                            {

                                this.zoom_K = MIN_ZOOM - zoom;
                                zoom = MIN_ZOOM;
                            }
                            else
                            {
                                zoom_K = -1 * deltaZoom;
                                zoom += zoom_K;
                            }
                            zoomChanged = true;
                        }
                    }
                    catch (Exception e1)
                    {

                    }
                    LoadMap();
                }

            }
        }

        /// <summary>
        /// 双击视图控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Click carries no position, so the point recorded by MouseDown is taken relative to
            // the control center and added to the projected center.
            if (zoom < MIN_ZOOM) return;
            if (projectPixelCenter == null) return;
            int dx = sPoint.X - Width / 2;
            int dy = sPoint.Y - Height / 2;

            // For example, a press at (500, 300) in an 800 by 600 view lies 100 pixels right of
            // center.
            LonLat lng = ProjectPixelPointToLonLat(new Pixel(projectPixelCenter.X + dx, projectPixelCenter.Y + dy), zoom);
            if (mapTool == MapAction.ZoomIn) //放大
            {
                lgCenter = lng;
                // At the limit Zoom is assigned the value it already has, so nothing changes and
                // no reload happens.
                if (zoom >= MAX_ZOOM)
                {
                    this.Zoom = MAX_ZOOM;
                }
                else
                {
                    this.Zoom = zoom + 1;
                    // LgCenter is set before Zoom, so lastCenter and zoomChanged are both in place
                    // when LoadMap runs.
                    LoadMap();
                }
            }

            if (mapTool == MapAction.ZoomOut)//缩小
            {
                lgCenter = lng;
                if (zoom <= MIN_ZOOM)
                {
                    Zoom = MIN_ZOOM;
                }
                else
                {
                    Zoom = zoom - 1;
                    LoadMap();
                }
            }

        }

        /// <summary>
        /// 更新所请求级别的地图
        /// </summary>
        /// <param name="lonlatMin">左上角的地理坐标</param>
        /// <param name="lonlatMax">右下角的地理坐标</param>
        public void Updata(LonLat lonlatMin, LonLat lonlatMax)
        {
            // Corner coordinates become tile indices at the current zoom through Utils, and
            // Maximum is set to the tile count of that range, e.g. rows 3 to 5 and columns 7 to 8
            // give 6.
            int minrow = Utils.getMercatorLongitude(lonlatMin.Lon, zoom);
            int mincol = Utils.getMercatorLatitude(lonlatMin.Lat, zoom);
            int maxrow = Utils.getMercatorLongitude(lonlatMax.Lon, zoom);
            int maxcol = Utils.getMercatorLatitude(lonlatMax.Lat, zoom);
            Maximum = (maxrow - minrow + 1) * (maxcol - mincol + 1);
            if(progressBar != null)
            progressBar.Invoke(new Delegate_SetProgressBarPro(SetProgressBarPro), Maximum, 0, 1);
            for (int i = minrow; i < maxrow + 1; i++)
            {
                for (int j = mincol; j < maxcol + 1; j++)
                {
                    string key = zoom.ToString() + "_" + i.ToString() + "_" + j.ToString();
                    // Each tile in the range is downloaded again synchronously on the calling
                    // thread, drawn and stored by GetUrlMap, and its image is copied into the
                    // existing grid entry.
                    this.tileGrid[key].Dispose();
                    MapTile tile = new MapTile(i, j, this);
                    GetUrlMap(tile);
                    tileGrid[key].Img = tile.Img;
                }
            }

        }
    }   //class_Maps
}
