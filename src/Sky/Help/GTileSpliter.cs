/*
 * Cuts map tiles on a background thread. Start launches Execute, which lists every source file
 * with the chosen extension below sourcePath and hands each one in turn to a DoSplit. DoSplit cuts
 * the top-left 256x256 pixels of a tile into a 4x4 grid of 64x64 pieces. It saves them either
 * under a running number kept in the spliter's pieceNumber or by their coordinates on a grid four
 * times as fine. An optional WinForms ProgressBar is reset, sized to the file count and stepped
 * once per file, with every update going through Control.Invoke because Execute runs off the UI
 * thread.
 */
using System;
using System.IO;
using System.Drawing;
using ImageQuantization;

namespace Sky.Help
{
    /// <summary>
    /// 切割地图块
    /// 将大小为 256x256 的砖块切割为 16 个 64x64 的小块
    /// 按不同的命名方式保存
    /// </summary>
    public class GTileSpliter
    {
        string sourcePath;
        string savePath;

        public GTileSpliter(string sourcePath, string savePath)
        {
            this.sourcePath = sourcePath;
            this.savePath = savePath;
        }

        /// <summary>
        /// This counter is shared by all DoSplit runs, so numbering carries over between source
        /// files (first file 0–15, second 16–31). Start does not reset it, so a second run
        /// continues from the last number.
        /// </summary>
        public int pieceNumber = 0; //保存第几个图片
        /// <summary>
        /// True selects numbered piece names, and false names pieces x_y from the source tile's x_y
        /// file name.
        /// </summary>
        private bool reNameed;
        private string[] tileFiles;
        /// <summary>
        /// This is used only as the search pattern "*." + ImageFormat when listing source files.
        /// </summary>
        private string imageFormat = "png"; //源图片类型
        /// <summary>
        /// This decides both the saved encoding and the file extension, as mapped in DoSplit.Start.
        /// </summary>
        private string destFormat = "png";  //切割下的图片的保存类型
        public string DestFormat
        {
            get { return destFormat; }
            set { destFormat = value; }
        }
        public bool ReNameed
        {
            get { return reNameed; }
            set { reNameed = value; }
        }
        public string ImageFormat
        {
            get { return imageFormat; }
            set { imageFormat = value; }
        }
        #region ProgressBar

        System.Windows.Forms.ProgressBar progressBar;
        /// <summary>
        /// 设置进度条
        /// </summary>
        /// <param name="progressbar"></param>
        public void SetProgressBar(System.Windows.Forms.ProgressBar progressbar)
        {
            progressBar = progressbar;
        }
        /// <summary>
        /// 设置进度条范围
        /// </summary>
        /// <param name="max"></param>
        /// <param name="min"></param>
        /// <param name="step"></param>
        private void SetProgressBarPro(int max, int min, int step)
        {
            progressBar.Maximum = max;
            progressBar.Minimum = min;
            progressBar.Step = step;
        }
        /// <summary>
        /// 步进
        /// </summary>
        private void ProgressBarStep()
        {
            // This adds one per call and ignores the Step set above, and Execute calls it once per
            // source file, so the bar is full when Value reaches the file count.
            progressBar.Value += 1;
        }
        /// <summary>
        /// 进度条初始化
        /// </summary>
        private void ProgressBarInit()
        {
            // Maximum, Minimum and Value are all 0, so the bar shows empty until SetProgressBarPro
            // sizes it.
            progressBar.Minimum = progressBar.Maximum = 0;
            progressBar.Value = 0;
        }
        #endregion
        private void Execute()
        {
            if (progressBar != null)
            {
                // Invoke blocks this worker until the UI thread has run the delegate, so the bar
                // is reset before any step.
                progressBar.Invoke(new Delegate_ProgressBarInit(ProgressBarInit));

            }

            tileFiles = Directory.GetFiles(sourcePath, "*." + imageFormat, SearchOption.AllDirectories);
            if (progressBar != null)
            {
                // The extra arguments fill max, min and step, so the range becomes 0 to the number
                // of source files with a step of 1.
                progressBar.Invoke(new Delegate_SetProgressBarPro(SetProgressBarPro), tileFiles.Length, 0, 1);
            }
            for (int i = 0; i < tileFiles.Length; i++)
            {
                // Tiles are split one at a time on this one thread, so the increments of
                // pieceNumber never run concurrently.
                DoSplit ds = new DoSplit(tileFiles[i], savePath);
                ds.ImageFormat = destFormat;
                ds.ReNameed = reNameed;
                ds.Spliter = this;
                ds.Start();
                if (progressBar != null)
                {
                    progressBar.Invoke(new Delegate_ProgressBarStep(ProgressBarStep));
                }
            }
        }
        public void Start()
        {
            // Execute runs on a new thread, so Start returns before any file is split, and the
            // format and naming properties must be set before calling it.
            System.Threading.Thread t = new System.Threading.Thread(Execute);
            t.Start();
        }
        #region  DoSplit
        class DoSplit
        {
            string tileFile;
            string savePath;
            string imageFormat = "png";
            GTileSpliter spliter;
            bool reNameed;
            /// <summary>
            /// 切割器
            /// </summary>
            public GTileSpliter Spliter
            {
                get { return spliter; }
                set { spliter = value; }
            }
            /// <summary>
            /// 文件保存的类型
            /// </summary>
            public string ImageFormat
            {
                get { return imageFormat; }
                set { imageFormat = value; }
            }
            /// <summary>
            /// 是否重命名文件，或者是不是连续的
            /// </summary>
            public bool ReNameed
            {
                get { return reNameed; }
                set { reNameed = value; }
            }
            public DoSplit(string file, string savePath)
            {
                this.tileFile = file;
                this.savePath = savePath;
            }

            public void Start()
            {
                string sourceFileName = Path.GetFileNameWithoutExtension(tileFile);
                Image sourceImage = Image.FromFile(tileFile);
                System.Drawing.Imaging.ImageFormat save = System.Drawing.Imaging.ImageFormat.Png;
                // Any other string falls back to PNG encoding while the extension still uses that
                // string, so "jpeg" writes PNG data into .jpeg files.
                if (imageFormat.Equals("gif"))
                {
                    save = System.Drawing.Imaging.ImageFormat.Gif;
                }
                else if (imageFormat.Equals("jpg"))
                {
                    save = System.Drawing.Imaging.ImageFormat.Jpeg;
                }
                else if (imageFormat.Equals("bmp"))
                {
                    save = System.Drawing.Imaging.ImageFormat.Bmp;
                }
                else if (imageFormat.Equals("memorybmp"))
                {
                    save = System.Drawing.Imaging.ImageFormat.MemoryBmp;
                }

                if (reNameed)
                {
                    // j selects the column (x = j*64) and k the row (y = k*64). Numbered pieces
                    // therefore run down each column before moving right, e.g. pieceNumber+1 is
                    // column 0, row 1.
                    for (int j = 0; j < 4; j++)
                    {
                        for (int k = 0; k < 4; k++)
                        {

                            Image img = new Bitmap(64, 64);
                            string saveDir = savePath + "\\";
                            if (!Directory.Exists(saveDir))
                            {
                                Directory.CreateDirectory(saveDir);
                            }
                            // The number is read here and increased only after the save, so each
                            // piece takes the current value and the next piece takes the one
                            // after.
                            string file = (spliter.pieceNumber).ToString();
                            // 插入新在新图画布上画图。
                            Graphics g = Graphics.FromImage(img);
                            Rectangle di = new Rectangle(0, 0, 64, 64);
                            // Copies the 64x64 source region at (j*64, k*64) onto the whole new
                            // bitmap, pixel for pixel.
                            g.DrawImage(sourceImage, di, j * 64, k * 64, 64, 64, GraphicsUnit.Pixel);
                            // 释放画布资源。
                            g.Dispose();

                            // 保存到指定位置。
                            if (imageFormat.Equals("gif"))
                            {
                                // GIF pieces first pass through OctreeQuantizer(255, 8), and the
                                // returned bitmap is saved and disposed, while other formats save
                                // the drawn bitmap directly.
                                using (Bitmap map = new OctreeQuantizer(255, 8).Quantize(img))
                                {
                                    map.Save(saveDir + file + "." + imageFormat, save);
                                }
                            }
                            else
                            {
                                img.Save(saveDir + file + "." + imageFormat, save);
                            }
                            img.Dispose();
                            spliter.pieceNumber++;
                        }
                    }
                }
                else
                {
                    // Without renaming, the source name must be "x_y" with integer parts, or
                    // Convert.ToInt32 throws.
                    string[] hs = sourceFileName.Split('_');
                    int sourceX = Convert.ToInt32(hs[0]);
                    int sourceY = Convert.ToInt32(hs[1]);

                    // Pieces use a grid four times as fine, so source tile (3, 5) yields x 12–15
                    // and y 20–23. Piece j=1, k=2 is named 13_22 and is cut from source pixels
                    // (64, 128).
                    int pieceX0 = 4 * sourceX;
                    int pieceY0 = 4 * sourceY;
                    for (int j = 0; j < 4; j++)
                    {
                        for (int k = 0; k < 4; k++)
                        {
                            //计算图片将要保存的位置
                            Image img = new Bitmap(64, 64);
                            // The folder comes from Utils.GetTilePath for the piece's own
                            // coordinates and is created on first use.
                            string saveDir = savePath + "\\" + Utils.GetTilePath((pieceX0 + j).ToString(), (pieceY0 + k).ToString());

                            if (!Directory.Exists(saveDir))
                            {
                                Directory.CreateDirectory(saveDir);

                            }
                            string file = ((pieceX0 + j).ToString() + "_" + (pieceY0 + k).ToString());
                            // 插入新在新图画布上画图。
                            Graphics g = Graphics.FromImage(img);
                            Rectangle di = new Rectangle(0, 0, 64, 64);
                            g.DrawImage(sourceImage, di, j * 64, k * 64, 64, 64, GraphicsUnit.Pixel);
                            // 释放画布资源。
                            g.Dispose();

                            // 保存到指定位置。
                            if (imageFormat.Equals("gif"))
                            {
                                using (Bitmap map = new OctreeQuantizer(255, 8).Quantize(img))
                                {
                                    map.Save(saveDir + file + "." + imageFormat, save);
                                }
                            }
                            else
                            {
                                img.Save(saveDir + file + "." + imageFormat, save);
                            }
                            img.Dispose();
                        }
                    }
                }
                // Image.FromFile holds the source file open until this dispose.
                sourceImage.Dispose();
            }
        }
        #endregion
        /// <summary>
        /// 用来初始化进度条
        /// </summary>
        private delegate void Delegate_ProgressBarInit();
     
        /// <summary>
        /// 用来步进一格进度条
        /// </summary>
        private delegate void Delegate_ProgressBarStep();
        /// <summary>
        /// 用来设置进度条的范围
        /// </summary>
        /// <param name="max"></param>
        /// <param name="min"></param>
        /// <param name="step"></param>
        private delegate void Delegate_SetProgressBarPro(int max, int min, int step);
    }
}
