/*
 * Represents one square tile of a GoogleMap layer at a row (horizontal index) and col (vertical
 * index), with a picture box sized to the layer's tiles. Draw looks up the image for the layer's
 * current zoom. 64-pixel tiles come from an offline loader; other tiles come from a cached file
 * under the application directory or, if that is missing, from an asynchronous web request whose
 * callback saves the image to the cache. Every path hands the bitmap to DrawImage through Invoke
 * on the tile panel. Dispose clears the picture box, after which pending loads skip drawing.
 */
namespace Sky.Tiles
{
    using Sky;
    using Sky.Layers;
    using Sky.BaseTypes;
    using Sky.Help;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    public class GoogleTile : IDisposable
    {
        protected PixelBounds projectPixelBounds;
        private Sky.BaseTypes.Bounds bounds;
        private System.Drawing.Point position;
        protected int row;
        protected int col;
        protected PictureBox imageBox;
        protected GoogleMap layer;

        public GoogleTile(int row, int col, GoogleMap layer)
        {
            this.layer = layer;
            this.row = row;
            this.col = col;
            // Pixel bounds in the projected world: row 3 and col 5 with 256-pixel tiles give left
            // 768, top 1280, right 1024 and bottom 1536.
            this.projectPixelBounds = new PixelBounds(row * layer.tileWidth, col * layer.tileHeight, (row + 1) * layer.tileWidth, (col + 1) * layer.tileHeight);
            this.imageBox = new PictureBox();
            this.imageBox.Width = layer.tileWidth;
            this.imageBox.Height = layer.tileHeight;
        }

        public void MoveTo(System.Drawing.Point point)
        {
            this.MoveToFun(point);
        }

        public void Draw()
        {
            if (this.layer.tileType == GoogleMap.TileType.Min)
            {
                Bitmap bitmap = (Bitmap) GMapOffLineDataLoader.LoadImage(this.row, this.col, this.layer.Zoom, @"D:\offline\Min");
                // ImageBox is null once the tile has been disposed, so a tile already dropped from
                // the grid is not drawn.
                if (this.ImageBox != null)
                {
                    this.layer.TileContainer.Invoke(new InvokeDelegate(this.DrawImage), new object[] { bitmap });
                }
            }
            else
            {
                // Cached files sit in a folder named after the zoom, under the application
                // directory, as zoom_row_col.gif. The folder is created here so PoolFunc can later
                // save into it.
                string directory = Map.strMapFile + @"\" + this.layer.Zoom.ToString() + @"\";
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                string fn = Map.strMapFile + @"\" + this.layer.Zoom.ToString() + @"\" + this.layer.Zoom.ToString() + "_" + this.Row.ToString() + "_" + this.Col.ToString() + ".gif";
                if (File.Exists(fn))
                {
                    // A file that cannot be read is skipped. The picture box then has no image, so
                    // the next loadTiles calls Draw again.
                    try
                    {
                        Bitmap bitmap = new Bitmap(fn);
                        if (this.ImageBox != null)
                        {
                            this.layer.TileContainer.Invoke(new InvokeDelegate(this.DrawImage), new object[] { bitmap });
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    int next = new Random(0).Next(4);
                    // The request carries row as x, col as y and 19 minus the layer zoom, so layer
                    // zoom 19 is sent as 0.
                    HttpWebRequest hwr = (HttpWebRequest) WebRequest.Create("http://mt" + next + ".google.cn/vt/lyrs=m@234000000&hl=zh-CN&gl=cn&src=api&x=" + this.Row.ToString() + "&y=" + this.Col.ToString() + "&zoom=" + (19 - this.layer.Zoom).ToString());
                    try
                    {
                        // PoolFunc handles the response on a callback thread; only errors raised
                        // while starting the request are caught here.
                        hwr.BeginGetResponse(new AsyncCallback(this.PoolFunc), hwr);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Completes the web request, buffers the whole body in memory and decodes a Bitmap. It
        /// then saves the image to the cache file for the current zoom and marshals it to DrawImage
        /// on the UI thread. Any failure is swallowed and the tile stays empty, to be retried by a
        /// later loadTiles.
        /// </summary>
        private void PoolFunc(IAsyncResult ar)
        {
            HttpWebRequest hwr = (HttpWebRequest) ar.AsyncState;
            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse) hwr.EndGetResponse(ar);
                MemoryStream buffer = new MemoryStream();
                response.GetResponseStream().CopyTo(buffer);
                // CopyTo leaves the stream at its end; without the rewind, the decoder would start
                // reading at the end of the data.
                buffer.Position = 0;
                Bitmap img = new Bitmap(buffer);
                string fn = Map.strMapFile + @"\" + this.layer.Zoom.ToString() + @"\" + this.layer.Zoom.ToString() + "_" + this.Row.ToString() + "_" + this.Col.ToString() + ".gif";
                img.Save(fn);
                response.Close();
                if (this.ImageBox != null)
                {
                    this.layer.TileContainer.Invoke(new InvokeDelegate(this.DrawImage), new object[] { img });
                }
            }
            catch (WebException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                hwr = null;
                if (response != null)
                {
                    response.Close();
                }
                response = null;
            }
        }

        private void MoveToFun(System.Drawing.Point point)
        {
            this.imageBox.Left = point.X;
            this.imageBox.Top = point.Y;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It sets the image, adds the box to the tile panel
        /// and moves it to the same screen offset that loadTiles computes.
        /// </summary>
        protected void DrawImage(Bitmap image)
        {
            this.ImageBox.Image = image;
            this.layer.TileContainer.Controls.Add(this.ImageBox);
            int left = (this.layer.Width / 2 - this.layer.ProjectPixelCenter.X) + this.ProjectPixelBounds.Left;
            int top = (this.layer.Height / 2 - this.layer.ProjectPixelCenter.Y) + this.ProjectPixelBounds.Top;
            System.Drawing.Point p = new System.Drawing.Point(left, top);
            this.MoveTo(p);
        }

        /// <summary>
        /// Removes the picture box from the control holding it, disposes it and sets it to null.
        /// Draw and PoolFunc check for that null. A second call would throw NullReferenceException,
        /// so Dispose must run only once per tile.
        /// </summary>
        public void Dispose()
        {
            if (this.imageBox.Parent != null)
            {
                this.imageBox.Parent.Controls.Remove(this.imageBox);
            }
            this.imageBox.Dispose();
            this.imageBox = null;
        }

        public Sky.BaseTypes.Bounds Bounds
        {
            get
            {
                return this.bounds;
            }
            set
            {
                this.bounds = value;
            }
        }

        public System.Drawing.Point Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
            }
        }

        public int Row
        {
            get
            {
                return this.row;
            }
            set
            {
                this.row = value;
            }
        }

        public int Col
        {
            get
            {
                return this.col;
            }
            set
            {
                this.col = value;
            }
        }

        internal PixelBounds ProjectPixelBounds
        {
            get
            {
                return this.projectPixelBounds;
            }
        }

        public PictureBox ImageBox
        {
            get
            {
                return this.imageBox;
            }
        }

        public GoogleMap Layer
        {
            get
            {
                return this.layer;
            }
            set
            {
                this.layer = value;
            }
        }

        /// <summary>
        /// Matches DrawImage so that it can be passed to Control.Invoke.
        /// </summary>
        protected delegate void InvokeDelegate(Bitmap image);

        protected delegate void InvokeDelegateMoveTo(System.Drawing.Point point);
    }
}
