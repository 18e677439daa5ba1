/*
 * Draws one row of a satellite timeline: a label made of G and a two-digit number on the left,
 * then red bars placed through a TimeScreenConvert given by setScreenConvert. Controls that share
 * one converter show the same time range. The bar times are fixed in the paint code. The mouse
 * handlers record a press point and a right-button drag point, and paint draws a dashed box with
 * both diagonals between them. InitializeComponent wires only Paint, so the mouse handlers act
 * only when a caller subscribes them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using geo.basic;
using geo.basic.widget;

namespace VelvaLin
{
    public class PanelSatelliteQualityItem : GeoUserControl
    {
        /// <summary>
        /// Null until setScreenConvert runs; while it is null, paint draws only a blank row.
        /// </summary>
        private TimeScreenConvert mScreenConvert;
        /// <summary>
        /// The number shown after G; the parameterless constructor leaves it 0, which draws G00.
        /// </summary>
        private int nPrn;

        public PanelSatelliteQualityItem ()
        {
            InitializeComponent();
        }

        public PanelSatelliteQualityItem(int prn)
        {
            InitializeComponent();
            nPrn = prn;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // panelDrawPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Name = "PanelSatelliteQualityItem";
            this.Size = new System.Drawing.Size(480, 24);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDrawPanel_Paint);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stores the converter without invalidating; the row uses it on its next paint.
        /// </summary>
        public void setScreenConvert(TimeScreenConvert screenConvert)
        {
            mScreenConvert = screenConvert;
        }

        /// <summary>
        /// Drawing objects shared by every instance, created on the first paint and reused
        /// afterwards.
        /// </summary>
        private static SolidBrush paintBrush = null;
        private static Pen paintPen = null;
        private static Font textFont = null;
        private static StringFormat formatText = null;

        /// <summary>
        /// Drag anchor and current point. Paint treats non-positive coordinates as unset, and the
        /// handlers use -1 for that.
        /// </summary>
        private Point prePoint = new Point();
        private Point curPoint = new Point();

        private void panelDrawPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)//窗口绘制
        {
            Graphics g = e.Graphics;
            g.Clear(Color.White);
            if (mScreenConvert == null)
            {
                return;
            }

            if (paintBrush == null)
            {
                paintBrush = new SolidBrush(System.Drawing.Color.Red);
            }
            if (paintPen == null)
            {
                paintPen = new Pen(Color.Black);
                paintPen.DashStyle = DashStyle.Custom;
                paintPen.DashPattern = new float[] { 5, 5 };
            }
            if (textFont == null)
            {
                textFont = GeoFont.AppAssistFont;
            }
            if (formatText == null)
            {
                formatText = new StringFormat();
                formatText.Alignment = StringAlignment.Near;
                formatText.LineAlignment = StringAlignment.Center;
            }

            //绘制G01
            string strPrn = string.Format("G{0:D2}", nPrn);
            // The label box spans x 8 to 38, left of the bar area that starts at x 40; D2 pads the
            // number, so 5 becomes G05.
            RectangleF rect = new RectangleF(8, 0, 30, Height);
            g.DrawString(strPrn, textFont, paintBrush, rect, formatText);

            // Each bar is a start time and a length in minutes, turned into pixels. Bars are 4 px
            // tall and centred, so a 24 px row draws them at y 10.
            int nX = 120;
            int nLength = 58;
            int nScreenX = mScreenConvert.getScreenX(nX);
            int nScreenLength = mScreenConvert.getScreenLength(nLength);
            int nScreenHeight = 4;
            int nStartScreenX = nScreenX;
            int nEndScreenX = nScreenX + nScreenLength;
            // Bars ending at or left of x 40 are hidden, and bars crossing it are clipped so they
            // stay off the label. Example: start 30 and length 50 give end 80, drawn from 40 with
            // width 40.
            if (nEndScreenX > 40)
            {
                nStartScreenX = Math.Max(nStartScreenX, 40);
                g.FillRectangle(paintBrush, nStartScreenX, (Height - nScreenHeight) / 2, nEndScreenX - nStartScreenX, nScreenHeight);
            }

            nX = 180;
            nLength = 120;
            nScreenX = mScreenConvert.getScreenX(nX);
            nScreenLength = mScreenConvert.getScreenLength(nLength);
            nStartScreenX = nScreenX;
            nEndScreenX = nScreenX + nScreenLength;
            if (nEndScreenX > 40)
            {
                nStartScreenX = Math.Max(nStartScreenX, 40);
                g.FillRectangle(paintBrush, nStartScreenX, (Height - nScreenHeight) / 2, nEndScreenX - nStartScreenX, nScreenHeight);
            }

            nX = 360;
            nLength = 120;
            nScreenX = mScreenConvert.getScreenX(nX);
            nScreenLength = mScreenConvert.getScreenLength(nLength);
            nStartScreenX = nScreenX;
            nEndScreenX = nScreenX + nScreenLength;
            if (nEndScreenX > 40)
            {
                nStartScreenX = Math.Max(nStartScreenX, 40);
                g.FillRectangle(paintBrush, nStartScreenX, (Height - nScreenHeight) / 2, nEndScreenX - nStartScreenX, nScreenHeight);
            }

            // The box is drawn only when both points are set and differ on both axes, so a click
            // without a drag, or a purely horizontal or vertical drag, draws nothing.
            if (prePoint.X > 0 && prePoint.Y > 0 && curPoint.X > 0 && curPoint.Y > 0 &&
                 Math.Abs(curPoint.X - prePoint.X) > 0 && Math.Abs(curPoint.Y - prePoint.Y) > 0)
            {
                // Four edges of the rectangle spanned by the two points, then both diagonals.
                g.DrawLine(paintPen, prePoint.X, prePoint.Y, prePoint.X, curPoint.Y);
                g.DrawLine(paintPen, prePoint.X, prePoint.Y, curPoint.X, prePoint.Y);
                g.DrawLine(paintPen, prePoint.X, prePoint.Y, curPoint.X, curPoint.Y);
                g.DrawLine(paintPen, curPoint.X, prePoint.Y, curPoint.X, curPoint.Y);
                g.DrawLine(paintPen, prePoint.X, curPoint.Y, curPoint.X, curPoint.Y);
                g.DrawLine(paintPen, prePoint.X, curPoint.Y, curPoint.X, prePoint.Y);
            }
        }

        /// <summary>
        /// Tracks the drag only while the right button is held and the left is not; each update
        /// repaints.
        /// </summary>
        public void panelDrawPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left && (Control.MouseButtons & MouseButtons.Right) == MouseButtons.Right)
            {
                curPoint.X = e.X;
                curPoint.Y = e.Y;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Starts a new drag; curPoint is reset so the previous box disappears until the mouse
        /// moves.
        /// </summary>
        public void panelDrawPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            prePoint.X = e.X;
            prePoint.Y = e.Y;
            curPoint.X = curPoint.Y = -1;
            this.Invalidate();
        }

        /// <summary>
        /// Clears the anchor without repainting, so the box stays visible until the next paint,
        /// which then skips it.
        /// </summary>
        public void panelDrawPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            prePoint.X = prePoint.Y = -1;
            
        }
    }
}
