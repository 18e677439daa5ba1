/*
 * GDI+ helpers for map images: stamping text or an overlay picture onto an image, stretching a
 * bitmap to a new size and cutting out a sub-rectangle. The path-based DrawWords and DrawImages
 * load the source file into a byte array, decode it from a MemoryStream and draw on it. They then
 * save over the source or beside it with a "_new" suffix, reporting failure through ErrMsg rather
 * than exceptions. The Image-based overloads draw on the image passed in and return that same
 * instance, or null on failure. ResizeImage and Cut return new bitmaps for the caller to dispose.
 */
using System;
using System.Linq;
using System.IO;
using System.Drawing;
namespace MapLib.Sky.Help
{
    public class ImageHandle
    {
       /// <summary>
       /// alpha is the text opacity from 0 to 1, position anchors the horizontally centred text,
       /// and fRewrite picks overwriting the source over writing a "_new" copy.
       /// </summary>
       public static bool DrawWords(string sourcePicture, string waterWords, float alpha, Point position, bool fRewrite, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            #region 判断文件是否存在及格式是否符合要求
            if (!File.Exists(sourcePicture))
            {
                ErrMsg = "文件不存在！";
                return false;
            }
            // The extension is lowered, so "A.PNG" passes, but only these four are accepted and
            // ".jpeg" fails.
            string Ext = Path.GetExtension(sourcePicture).ToLower();
            if (Ext != ".gif" && Ext != ".jpg" && Ext != ".png" && Ext != ".bmp")
            {
                ErrMsg = "不是图片文件！";
                return false;
            }
            #endregion

            Image img = null;
            Graphics g = null;
            MemoryStream ms = null;
            try
            {
              

                // Reading into memory first leaves the Image unbound to the file, so the same path
                // can be overwritten at the end; the MemoryStream must stay open while img is in
                // use, which is why it is closed only in finally.
                FileStream fs = new FileStream(sourcePicture, FileMode.Open, FileAccess.Read);
                // A file longer than int.MaxValue bytes makes int.Parse throw OverflowException,
                // which the catch turns into ErrMsg.
                byte[] bytes = new byte[int.Parse(fs.Length.ToString())];
                fs.Read(bytes, 0, int.Parse(fs.Length.ToString()));
                fs.Close();
                fs.Dispose();
                ms = new MemoryStream(bytes);
                img = Image.FromStream(ms);
               

                int imgWidth = img.Width;
                int imgHeight = img.Height;

                // Graphics.FromImage throws for indexed-colour images, as many GIFs are, so such
                // files end in the catch with false.
                g = System.Drawing.Graphics.FromImage(img);

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawImage(img, new System.Drawing.Rectangle(0, 0, imgWidth, imgHeight), 0, 0, imgWidth, imgHeight, System.Drawing.GraphicsUnit.Pixel);
                //font   
                int[] sizes = new int[] { 48, 36, 28, 24, 16, 14, 12, 10 };
                System.Drawing.Font crFont = null;
                System.Drawing.SizeF crSize = new System.Drawing.SizeF();
                // Tries sizes from 48 down and keeps the first whose measured width is below the
                // image width; if none fits, the 10-point font from the last pass is used.
                // Example: a 256-pixel tile with text measuring 310 at 48 and 240 at 36 gets 36.
                for (int i = 0; i < sizes.Length; i++)
                {
                    crFont = new System.Drawing.Font("arial", sizes[i], System.Drawing.FontStyle.Bold);
                    crSize = g.MeasureString(waterWords, crFont);
                    // Both widths are cast to ushort, so values above 65535 wrap around before the
                    // comparison.
                    if ((ushort)crSize.Width < (ushort)imgWidth)
                        break;
                }

                var fHeight = (int)crSize.Height;
                var fWidth = (int)crSize.Width;
                float LeftX = position.X;

                float topY = position.Y;
                System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
                // Center alignment makes the point the middle of the text line, not its left edge;
                // the +1 below shifts it one pixel right and down.
                stringFormat.Alignment = System.Drawing.StringAlignment.Center;

                //绘制字体
                System.Drawing.SolidBrush semiTransBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Math.Min(255, Convert.ToInt32(256 * alpha)), 255, 255, 255));
                // The white brush has alpha min(255, round(256 × alpha)): 0.5 gives 128, and 1.0
                // gives 256, clamped to 255. A negative alpha makes FromArgb throw and the method
                // returns false.
                g.DrawString(waterWords, crFont, semiTransBrush, new System.Drawing.PointF(LeftX + 1, topY + 1), stringFormat);
               
                g.Dispose();
                if (fRewrite)
                {
                    // Replace strips the original extension text and the lowered one is appended,
                    // so "tile.JPG" is saved as "tile.jpg", or as "tile_new.jpg" when not
                    // rewriting.
                    img.Save(sourcePicture.Replace(Path.GetExtension(sourcePicture), "") + Ext);
                }
                else
                {
                    string newFilePath = sourcePicture.Replace(Path.GetExtension(sourcePicture), "") + "_new" + Ext;
                    img.Save(newFilePath);                
                }
             
                return true;
            }
            catch (Exception objException)
            {
                ErrMsg = objException.Message;
                return false;
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                }
                if (img != null)
                    img.Dispose();
                if (g != null)
                    g.Dispose();
            }
        }
       /// <summary>
       /// Overlays the InsPicture file onto the source file, with the same checks, loading and
       /// saving as the path-based DrawWords.
       /// </summary>
       public static bool DrawImages(string sourcePicture, string InsPicture, float alpha, Point position, bool fRewrite, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            #region 判断文件是否存在及格式是否符合要求
            if (!File.Exists(sourcePicture))
            {
                ErrMsg = "文件不存在！";
                return false;
            }
            string Ext = Path.GetExtension(sourcePicture).ToLower();
            if (Ext != ".gif" && Ext != ".jpg" && Ext != ".png" && Ext != ".bmp")
            {
                ErrMsg = "不是图片文件！";
                return false;
            }
            #endregion

            Image img = null;
            Image copyImage = null;
            Graphics g = null;
            MemoryStream ms = null;
            MemoryStream ms1 = null;
            try
            {

                FileStream fs = new FileStream(sourcePicture, FileMode.Open, FileAccess.Read);
                byte[] bytes = new byte[int.Parse(fs.Length.ToString())];
                fs.Read(bytes, 0, int.Parse(fs.Length.ToString()));
                fs.Close();
                fs.Dispose();
                ms = new MemoryStream(bytes);
                img = Image.FromStream(ms);
                int imgWidth = img.Width;
                int imgHeight = img.Height;
                g = System.Drawing.Graphics.FromImage(img);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawImage(img, new System.Drawing.Rectangle(0, 0, imgWidth, imgHeight), 0, 0, imgWidth, imgHeight, System.Drawing.GraphicsUnit.Pixel);
                 // The overlay is loaded the same in-memory way, and ms1 also stays open until
                 // finally because copyImage reads from it.
                 FileStream fs1 = new FileStream(InsPicture, FileMode.Open, FileAccess.Read);
                byte[] bytes1 = new byte[int.Parse(fs1.Length.ToString())];
                fs1.Read(bytes1, 0, int.Parse(fs1.Length.ToString()));
                fs1.Close();
                fs1.Dispose();
                ms1 = new MemoryStream(bytes1);
                copyImage = Image.FromStream(ms1);
              
              
                int height = copyImage.Height;
                int width = copyImage.Width;
                int imgLeftX = position.X;
                int imgTopY = position.Y;



                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                System.Drawing.Imaging.ColorMap cm = new System.Drawing.Imaging.ColorMap();
                // The remap table turns pure opaque green (0,255,0) in the overlay into fully
                // transparent pixels, so that colour acts as a transparency key.
                cm.OldColor = Color.FromArgb(255, 0, 255, 0);
                cm.NewColor = Color.FromArgb(0, 0, 0, 0);
                System.Drawing.Imaging.ColorMap[] cm1 = { cm };
                ia.SetRemapTable(cm1, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                float[][] matrixItems ={  
            new float[] {1, 0, 0, 0, 0},  
            new float[] {0, 1, 0, 0, 0},  
            new float[] {0, 0, 1, 0, 0},  
            new float[] {0, 0, 0, alpha, 0}, //透明min  
            new float[] {0, 0, 0, 0, 1}};
                // The matrix keeps red, green and blue and multiplies each pixel's alpha by alpha;
                // 0.4 draws the overlay at 40% of its own opacity.
                System.Drawing.Imaging.ColorMatrix matrixi = new System.Drawing.Imaging.ColorMatrix(matrixItems);
                ia.SetColorMatrix(matrixi, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                // The overlay is drawn at its own pixel size with its top-left corner at position;
                // anything past the source image's edges is clipped.
                g.DrawImage(copyImage, new Rectangle(imgLeftX, imgTopY,  width, height), 0, 0, copyImage.Width, copyImage.Height, GraphicsUnit.Pixel, ia);
                g.Dispose();
                if (fRewrite)
                {
                    img.Save(sourcePicture.Replace(Path.GetExtension(sourcePicture), "") + Ext);
                }
                else
                {
                    string newFilePath = sourcePicture.Replace(Path.GetExtension(sourcePicture), "") + "_new" + Ext;
                    img.Save(newFilePath);
                }

                return true;
            }
            catch (Exception objException)
            {
                ErrMsg = objException.Message;
                return false;
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                }
                if (copyImage != null)
                    copyImage.Dispose();
                if (ms1 != null)
                {
                    ms1.Close();
                    ms1.Dispose();
                }
                if (img != null)
                    img.Dispose();
                if (g != null)
                    g.Dispose();
            }
        }


        /// <summary>
        /// Stretches the whole of bmp to newW × newH without keeping the aspect ratio; 512×256 to
        /// 256×256 squeezes it horizontally. Zero or negative sizes make the Bitmap constructor
        /// throw and the method returns null; bmp is not disposed.
        /// </summary>
        public static Bitmap ResizeImage(Bitmap bmp, int newW, int newH)
        {
            try
            {
                Bitmap b = new Bitmap(newW, newH);
                Graphics g = Graphics.FromImage(b);
                // 插值算法的质量
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
                return b;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Copies a region of b into a new 24-bit RGB bitmap, so any alpha channel is dropped.
        /// </summary>
        public static Bitmap Cut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)
            {
                return null;
            }
            int w = b.Width;
            int h = b.Height;
            // A start point at or past the right or bottom edge yields null rather than an empty
            // bitmap.
            if (StartX >= w || StartY >= h)
            {
                return null;
            }
            // Width and height are trimmed to fit the source: with a 256-pixel-wide b, StartX 200
            // and iWidth 100, iWidth becomes 56.
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }
            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }

            try
            {
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(bmpOut);
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();

                return bmpOut;
            }
            catch
            {
                return null;
            }
        }



        /// <summary>
        /// Draws waterWords on imgPhoto itself in 12-point bold Arial, green, with the same alpha
        /// rule as the file version, and returns the same object; on error it returns null and the
        /// image may already be partly drawn.
        /// </summary>
        public static Image DrawWords(Image imgPhoto, string waterWords, float alpha, Point position)
        {
            Graphics g = null;
            try
            {




                int imgWidth = imgPhoto.Width;
                int imgHeight = imgPhoto.Height;

                g = System.Drawing.Graphics.FromImage(imgPhoto);

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawImage(imgPhoto, new System.Drawing.Rectangle(0, 0, imgWidth, imgHeight), 0, 0, imgWidth, imgHeight, System.Drawing.GraphicsUnit.Pixel);
                //font   
                int[] sizes = new int[] { 48, 36, 28, 24, 16, 14, 12, 10 };
                System.Drawing.Font crFont = null;
                System.Drawing.SizeF crSize = new System.Drawing.SizeF();
                crFont = new System.Drawing.Font("arial", 12, System.Drawing.FontStyle.Bold);
                crSize = g.MeasureString(waterWords, crFont);

                var fHeight = (int)crSize.Height;
                var fWidth = (int)crSize.Width;
                var LeftX = position.X;

                var topY = position.Y;
                System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
                stringFormat.Alignment = System.Drawing.StringAlignment.Center;

                //绘制字体
                System.Drawing.SolidBrush semiTransBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Math.Min(255, Convert.ToInt32(256 * alpha)), 0, 0xff, 0));
                g.DrawString(waterWords, crFont, semiTransBrush, new System.Drawing.PointF(LeftX + 1, topY + 1), stringFormat);
                g.Dispose();

                return imgPhoto;
            }
            catch (Exception exc)
            {
                return null;
            }
            finally
            {
                if (g!=null)
                {
                    g.Dispose();
                }
            }

        }


        /// <summary>
        /// Draws copyImage onto imgPhoto in place, using the same green colour key and alpha
        /// scaling as the path-based DrawImages. Both images stay owned by the caller, and the
        /// result is imgPhoto or null on failure.
        /// </summary>
        public static Image DrawImages(Image imgPhoto, Image copyImage, float alpha, Point position)
        {
            Graphics g = null;
            try
            {
         
                int imgWidth = imgPhoto.Width;
                int imgHeight = imgPhoto.Height;
                // An image with an indexed pixel format cannot give a Graphics, so it ends in the
                // catch and null.
                g = System.Drawing.Graphics.FromImage(imgPhoto);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawImage(imgPhoto, new System.Drawing.Rectangle(0, 0, imgWidth, imgHeight), 0, 0, imgWidth, imgHeight, System.Drawing.GraphicsUnit.Pixel);
               
                int height = copyImage.Height;
                int width = copyImage.Width;
                int imgLeftX = position.X;
                int imgTopY = position.Y;



                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                System.Drawing.Imaging.ColorMap cm = new System.Drawing.Imaging.ColorMap();
                cm.OldColor = Color.FromArgb(255, 0, 255, 0);
                cm.NewColor = Color.FromArgb(0, 0, 0, 0);
                System.Drawing.Imaging.ColorMap[] cm1 = { cm };
                ia.SetRemapTable(cm1, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                float[][] matrixItems ={  
            new float[] {1, 0, 0, 0, 0},  
            new float[] {0, 1, 0, 0, 0},  
            new float[] {0, 0, 1, 0, 0},  
            new float[] {0, 0, 0, alpha, 0}, //透明min  
            new float[] {0, 0, 0, 0, 1}};
                System.Drawing.Imaging.ColorMatrix matrixi = new System.Drawing.Imaging.ColorMatrix(matrixItems);
                ia.SetColorMatrix(matrixi, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                g.DrawImage(copyImage, new Rectangle(imgLeftX, imgTopY, width, height), 0, 0, copyImage.Width, copyImage.Height, GraphicsUnit.Pixel, ia);
                g.Dispose();

                return imgPhoto;
            }
            catch (Exception exc)
            {
                return null;
            }
            finally
            {
                if (g != null)
                { g.Dispose(); }

            }

        }




    }
}
