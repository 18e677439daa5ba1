/*
 * Draws a horizontal time ruler with clock labels and owns the TimeScreenConvert that maps minutes
 * to pixels; getScreenConvert hands that converter to other controls so they share its range, pan
 * and zoom. setTimeRect rounds the requested range to half hours and fits it into the width minus
 * 50 px: 40 on the left for the converter's fixed offset and 10 on the right. Left-button drags
 * pan the view, and a size change refits the stored range. The ruler does not invalidate itself
 * after pan or zoom; the converter calls the listener given to regRefreshListener.
 */
using geo.basic;
using geo.basic.widget;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VelvaLin
{
    public class PanelTimeRulerItem : GeoUserControl
    {
        private TimeScreenConvert mScreenConvert = new TimeScreenConvert();
        /// <summary>
        /// Minutes counted from the start of the day; nEndTime can go past 1440 when the range
        /// crosses midnight.
        /// </summary>
        private int nStartTime;
        private int nEndTime;

        public PanelTimeRulerItem()
        {
            InitializeComponent();
            // The default range is the whole day, 0 to 1440 minutes; at the 480 px width this
            // spans 430 px, about 3.35 minutes per pixel.
            this.setTimeRect(0, 0, 24, 0);
        }

        /// <summary>
        /// Wires paint, size change and mouse down, move and up; panelDrawPanel_MouseWheel is not
        /// subscribed here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // panelDrawPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Name = "PanelTimeRulerItem";
            this.Size = new System.Drawing.Size(480, 40);
            this.SizeChanged += new System.EventHandler(this.PanelTimeRulerItem_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDrawPanel_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(panelDrawPanel_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(panelDrawPanel_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(panelDrawPanel_MouseUp);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hands the listener to the converter, which calls it after each scale, pan or zoom
        /// change; the assert checks for null only in debug builds.
        /// </summary>
        public void regRefreshListener(MapRefreshListener listener)
        {
            System.Diagnostics.Debug.Assert(listener != null);
            mScreenConvert.regRefreshListener(listener);
        }

        public TimeScreenConvert getScreenConvert()
        {
            return mScreenConvert;
        }

        /// <summary>
        /// Start minutes round down to :00 or :30. End minutes above 30 round up to the next hour,
        /// 1 to 30 become :30, and 0 stays. Example: 08:45 to 17:10 becomes 510 to 1050. A start at
        /// or after the end is read as crossing midnight, so 22:00 to 02:00 gives 1320 to 1560.
        /// </summary>
        public void setTimeRect(int nStartHour, int nStartMinute, int nEndHour, int nEndMinute)
        {
            if (nStartMinute < 30)
            {
                nStartMinute = 0;
            }
            else
            {
                nStartMinute = 30;
            }

            if (nEndMinute > 30)
            {
                nEndHour++;
                nEndMinute = 0;
            }
            else if (nEndMinute > 0)
            {
                nEndMinute = 30;
            }

            nStartTime = nStartHour * 60 + nStartMinute;
            nEndTime = nEndHour * 60 + nEndMinute;
            if (nStartTime >= nEndTime)
            {
                nEndTime += 24 * 60;
            }

            // Fitting also resets the converter's pan and zoom.
            mScreenConvert.CalculateScale(nStartTime, nEndTime, this.Width - 50);
        }

        private static SolidBrush paintBrush = null;
        private static Pen paintPen = null;
        private static Font textFont = null;
        private static StringFormat formatText = null;

        private Point prePoint = new Point();

        private void panelDrawPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)//窗口绘制
        {
            Graphics g = e.Graphics;
            g.Clear(Color.White);
            if (nStartTime >= nEndTime)
            {
                return;
            }

            if(paintBrush == null)
            {
                paintBrush = new SolidBrush(Color.Red);
            }
            if (paintPen == null)
            {
                paintPen = new Pen(Color.Black);
            }
            if (textFont == null)
            {
                textFont = GeoFont.AppAssistFont;
            }
            if (formatText == null)
            {
                formatText = new StringFormat();
                formatText.Alignment = StringAlignment.Center;
                formatText.LineAlignment = StringAlignment.Center;
            }

            g.DrawLine(paintPen, 20, Height - 6, Width - 6, Height - 6);
            // Despite the names these hold minutes: the times at x 40 and at 10 px from the right
            // edge.
            int nStartRenderScreenX = mScreenConvert.getScreenTime(40);
            int nEndRenderScreenX = mScreenConvert.getScreenTime(Width - 10);
            int nScaleLength = 30;
            // Tick spacing grows with the visible span: 480 minutes or more gives 120-minute
            // ticks, 240 gives 60, 120 gives 30, 60 gives 15, 20 gives 5, 10 gives 2, and anything
            // smaller gives 1. A full day gives a tick every two hours.
            if (nEndRenderScreenX - nStartRenderScreenX >= 24 * 20)
            {
                nScaleLength = 4 * 30;
            }
            else if (nEndRenderScreenX - nStartRenderScreenX >= 24 * 10)
            {
                nScaleLength = 2 * 30;
            }
            else if (nEndRenderScreenX - nStartRenderScreenX >= 24 * 5)
            {
                nScaleLength = 1 * 30;
            }
            else if (nEndRenderScreenX - nStartRenderScreenX >= 60)
            {
                nScaleLength = 15;
            }
            else if (nEndRenderScreenX - nStartRenderScreenX >= 20)
            {
                nScaleLength = 5;
            }
            else if (nEndRenderScreenX - nStartRenderScreenX >= 10)
            {
                nScaleLength = 2;
            }
            else
            {
                nScaleLength = 1;
            }
            // Ticks fall on multiples of the spacing counted from minute 0. When the visible start
            // is negative, as after dragging right, this steps down to a multiple at or below it;
            // otherwise stepping starts at 0.
            int nLastStartRenderScreenX = 0;
            while (nLastStartRenderScreenX > nStartRenderScreenX)
            {
                nLastStartRenderScreenX -= nScaleLength;
            }
            while (nLastStartRenderScreenX <= nEndRenderScreenX)
            {
                if (nStartRenderScreenX <= nLastStartRenderScreenX)
                {
                    int nValue = nLastStartRenderScreenX;
                    // Wraps the label into 0 to 1439, so minute 1560 prints 02:00 and minute -60
                    // prints 23:00.
                    while(nValue < 0)
                    {
                        nValue += 24 * 60;
                    }
                    while (nValue >= 24 * 60)
                    {
                        nValue -= 24 * 60;
                    }
                    int nHour = nValue / 60;
                    int nMinute = nValue % 60;
                    int nRenderScreenX = mScreenConvert.getScreenX(nLastStartRenderScreenX);
                    g.DrawLine(paintPen, nRenderScreenX, Height - 12, nRenderScreenX, Height - 6);
                    String strTime = string.Format("{0:D2}:{1:D2}", nHour, nMinute);
                    g.DrawString(strTime, textFont, paintBrush, mScreenConvert.getScreenX(nLastStartRenderScreenX), Height / 2, formatText);
                }
                nLastStartRenderScreenX += nScaleLength;
            }
        }

        /// <summary>
        /// While the left button is held, pans by the x distance since the previous event. prePoint
        /// updates on every move, so the first drag step starts from the press point.
        /// </summary>
        public void panelDrawPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                mScreenConvert.Move(e.X - prePoint.X);
            }
            prePoint.X = e.X;
            prePoint.Y = e.Y;
        }

        /// <summary>
        /// A negative delta divides the zoom factor by 0.8, showing more minutes per pixel (zoom
        /// out, capped by the converter); a positive delta zooms in around the cursor x.
        /// </summary>
        public void panelDrawPanel_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Delta < 0)
                mScreenConvert.Zoom(e.X, 0.8f);
            else
                mScreenConvert.Zoom(e.X, 1.25f);
        }

        public void panelDrawPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            prePoint.X = e.X;
            prePoint.Y = e.Y;
        }

        public void panelDrawPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Cursor = null;
            prePoint.X = prePoint.Y = -1;
        }

        /// <summary>
        /// Refits the stored range to the new width, which drops any pan and zoom.
        /// </summary>
        public void PanelTimeRulerItem_SizeChanged(object sender, System.EventArgs e)
        {
            mScreenConvert.CalculateScale(nStartTime, nEndTime, this.Width - 50);
        }
    }
}
