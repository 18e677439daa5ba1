/*
 * Holds one map tile, identified by row, column and zoom, together with the source type and cache
 * database it was created for. It fetches its image either from that database or over HTTP. The
 * owning Maps builds the tile, tries GetFileImage first and falls back to GetUrlMap on a worker
 * thread only when the cache has nothing. Both leave the result in img and report whether it is
 * set. Dispose releases the image so the tile can be dropped from the grid or filled again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Threading;
using System.IO;
using MapLib.Sky.Tools;
using MapLib.Files;
using GoogleMapLab;

namespace MapLib.Sky.Tiles
{
    public class MapTile
    {
        /// <summary>
        /// Built in the constructor; for source types outside the switch it holds only the appended
        /// row, column and zoom parameters.
        /// </summary>
        private string url="";//图片URL
        private string[] server_urls = { "http://mt0.google.cn/vt/", "http://mt1.google.cn/vt/", "http://mt2.google.cn/vt/", "http://mt3.google.cn/vt/" };

        private MapType maptype = MapType.nullmap;
        private MapType mapType{get {return maptype;}}
        protected int row;
        protected int col;
        protected Maps layer;
        public int zoom;

        protected Image img;
        private SaveMap mapDB;
    
        /// <summary>
        /// When true, GetUrlMap skips reading the response body and returns null.
        /// </summary>
        private bool stop = false;      //网页暂停

        public int Row
        {
            get
            {
                return row;
            }
            set
            {
                row = value;
            }
        }

        public int Col
        {
            get
            {
                return col;
            }
            set
            {
                col = value;
            }
        }

        public Maps Layer
        {
            get
            {
                return layer;
            }
            set
            {
                layer = value;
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
                zoom = value;
            }
        }

        public Image Img
        {
            get
            {
                return img;
            }
            set
            {
                img = value;
            }
        }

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

        public MapTile(int row, int col, Maps layer)
        {
            this.layer = layer;
            this.row = row;
            this.col = col;
            // Zoom, source and database are copied from the layer now, so later changes on the
            // Maps object do not affect this tile.
            this.zoom = layer.Zoom;
            this.maptype = layer.Maptype;
            this.mapDB = layer.MapDB;
            // Picks one of the four servers at random for each tile.
            int k = new Random().Next(4);
            switch (maptype)
            {
                case MapType.roadmap:
                    this.url = server_urls[k] + @"lyrs=m@209712068&hl=en-US&gl=US&src=app&s=G";

                    break;
                case MapType.satellite:
                    this.url = server_urls[k] + "lyrs=s@126&hl=en-US&gl=US&src=app";
                    break;
                case MapType.terrain:
                    this.url = server_urls[k] + "lyrs=t@128,r@234000000&hl=en-US&gl=US&src=app";
                    break;
                case MapType.location:
                    this.url = server_urls[k] + "lyrs=h@234000000&hl=en-US&gl=US&src=app";
                    break;
            }
            // The zoom parameter is sent as 17 minus the level, e.g. zoom 12 is sent as 5.
            this.url = this.url + "&x=" + row.ToString() + "&y=" + col.ToString() + "&zoom=" + (17 - zoom).ToString();
        }


        #region  加载缓存文件图片

        internal bool GetFileImage()
        {
                // The cache is read only while no image is held; the return value says whether the
                // tile now has one.
                if (img == null)
                {
                    img = LoadMapTile(row, col, zoom);
                }
            
            if (img == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 从缓存文件中读取Image
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        private Image LoadMapTile(int row, int col, int zoom)
        {
            Image I = null;
            try
            {
                I = mapDB.Read(row, col, zoom);
                if (I != null)
                {
                    return I;
                }
            }
            catch (Exception e)
            {
                // A failed read releases any image and yields null, so the caller falls back to
                // downloading.
                Dispose();
            }
            return I;
        }

        #endregion

        #region 发送URL获取地图图片
        internal bool GetUrlMap()
        {
            // As with the cache, a download happens only while no image is held.
            if (img == null)
            {
                img = this.GetUrlMap(this.url);
            }
            if (img == null)
                return false;
            else
                return true;
        }
        internal Image GetUrlMap(string url)
        {
            Image image = null;

            //请求指定URL
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Thirty-second timeout and no keep-alive, so each request uses its own connection.
            request.Timeout = 30000;
            request.Method = "GET";//以网页变量Get方式传值
            request.UserAgent = "ZalviNex";
            request.Credentials = CredentialCache.DefaultCredentials;
            request.KeepAlive = false;

            HttpWebResponse response = null;//创建响应
            try
            {
                response = request.GetResponse() as HttpWebResponse;

                //通过响应流获取图片
                Stream Images = response.GetResponseStream();
                if (!stop)
                {
                    // The body is copied into a MemoryStream that is left open, because
                    // Image.FromStream needs its stream for the image's lifetime; the network
                    // stream is closed right after.
                    MemoryStream buffer = new MemoryStream();
                    Images.CopyTo(buffer);
                    buffer.Position = 0;
                    image = Image.FromStream(buffer);
                }

                Images.Close();
                response.Close();

            }
            catch (Exception e) { }
            finally
            {
                // Any failure returns null, and the finally closes the response and aborts the
                // request in every case.
                if (response != null)
                    response.Close();
                if( request!=null)
                {
                    request.Abort();
                    request = null;
                }
            }

            return image;
        }

        #endregion

        #region 释放图片资源
        internal void Dispose()
        {

            // Disposing and nulling img lets GetFileImage or GetUrlMap load it again later.
            if (img != null)
            {
                img.Dispose();
                img = null;
            }
            
            if (this.Img != null)
            {
                this.Img.Dispose();
                this.Img = null;
            }
            
        }
        #endregion

    }
}
