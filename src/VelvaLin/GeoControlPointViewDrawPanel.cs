/*
 * Draws the control points of a ControlPointManage through a screen-to-survey converter that
 * supports rotation, with a scale bar and north pointer on top. Left drag pans the view, right
 * drag rotates it about the panel centre, and the wheel zooms at the cursor. Hovering over a point
 * shows a floating label with its name, north, east and height. prePoint carries the last mouse
 * position between events, so each move applies only the change since the previous one.
 * setControlPointManage must be called before the first paint, because painting and hovering use
 * the manager directly.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Norrarix.Common;
using geo.basic.widget;
using geo.basic.Interface;

namespace VelvaLin
{
    public class GeoControlPointViewDrawPanel : GeoUserControl, IControlMenuButtonListener
    {
        private GeoCompassView compassViewPanel = new GeoCompassView();
        private ControlPointManage mControlPointManage;
        /// <summary>
        /// Holds the current pan, zoom and rotation; drawing and hit tests go through it.
        /// </summary>
        ScreenMapConvert mScreenMapConvert = new ScreenRotateMapConvert();
        /// <summary>
        /// Last mouse position; set to (-1, -1) on release and overwritten on the next move or
        /// press.
        /// </summary>
        Point prePoint;
        GeoTipsLabel tipsLabel = null;
        public GeoControlPointViewDrawPanel()
        {
            InitializeComponent();
        }
        public void setControlPointManage(ControlPointManage pointManage)
        {
            mControlPointManage = pointManage;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Name = "GeoControlPointViewDrawPanel";
            this.Size = new System.Drawing.Size(1000, 640);
            this.SizeChanged += new EventHandler(this.panelDrawPanel_SizeChanged);
            this.Paint += new PaintEventHandler(panelDrawPanel_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDrawPanel_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDrawPanel_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDrawPanel_MouseUp);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.panelDrawPanel_MouseWheel);
            this.ResumeLayout(false);
        }
        public void regRefreshListener(MapRefreshListener listener)
        {
            this.mScreenMapConvert.regRefreshListener(listener);
        }
        private void panelDrawPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(ConfigSystem.getInstance().getBackgroundColor());

            // Only the survey area that maps onto the current screen rectangle is passed to
            // onDraw.
            double[] drawRect = mScreenMapConvert.ScreenToSurvey(mScreenMapConvert.getScreenRect());
            mControlPointManage.onDraw(g, mScreenMapConvert, drawRect);

            GeoCompassView.DrawScale(g, mScreenMapConvert, Width - 20, Height - 20);
            compassViewPanel.DrawNorthPointer(g, (float)(Width - 80), 10);
        }
        private void panelDrawPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Control.MouseButtons reads the buttons held right now, so a drag is detected on each
            // move without keeping state from MouseDown.
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                mScreenMapConvert.Move(e.X - prePoint.X, e.Y - prePoint.Y);
            }
            else if ((Control.MouseButtons & MouseButtons.Right) == MouseButtons.Right)
            {
                // Rotation is the change in azimuth seen from the panel centre: if the previous
                // point lay at 30 and the current one at 45, the map turns by 15 in the same
                // units.
                float pre = (float)CommonFunction.GetAzimuth(this.Width / 2, this.Height / 2, prePoint.X, prePoint.Y);
                float cur = (float)CommonFunction.GetAzimuth(this.Width / 2, this.Height / 2, e.X, e.Y);
                mScreenMapConvert.RotateAt(cur - pre);
            }
            else
            {
                ControlCoordinateLibraryData data = mControlPointManage.selectEntity(e.X,e.Y, mScreenMapConvert);
                if (data != null)
                {
                    // While a label is open it is only brought forward; its text is not rebuilt.
                    if (tipsLabel == null)
                    {
                        string tips = string.Format("Name:{0}\r\nNorth:{1}\r\nEast:{2}\r\nHeight:{3}", 
                            data.strKnownName, StringFunction.valueOf(data.dKnownx), StringFunction.valueOf(data.dKnowny), StringFunction.valueOf(data.dKnownh));
                        float x, y;
                        mScreenMapConvert.SurveyToScreen(data.dKnownx, data.dKnowny, out x, out y);

                        tipsLabel = new GeoTipsLabel(tips);
                        // The label sits 8 pixels below and right of the point and flips when it
                        // would cross the edge. With a 1000-pixel panel, x = 950 and a 120-pixel
                        // label, x becomes 814, so the label spans 822 to 942 and ends 8 pixels
                        // left of the point.
                        if (x + tipsLabel.Width > this.Width)
                        {
                            x -= tipsLabel.Width+16;
                        }
                        if (y + tipsLabel.Height > this.Height)
                        {
                            y -= tipsLabel.Height + 16;
                        }
                        tipsLabel.Opacity = 0.8;
                        tipsLabel.Location = this.PointToScreen(new Point((int)x+8, (int)y+8));
                        tipsLabel.Show();
                    }
                    else
                    {
                        tipsLabel.Activate();
                    }
                }
                else
                {
                    // Moving off every point closes the label.
                    if (tipsLabel != null)
                    {
                        tipsLabel.Close();
                        tipsLabel = null;
                    }
                }
            }
            prePoint.X = e.X;
            prePoint.Y = e.Y;
        }
        private void panelDrawPanel_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Negative Delta zooms by 0.80 and any other Delta by 1.25; since 0.80 × 1.25 = 1, one
            // step each way returns to the same scale.
            if (e.Delta < 0)
            {
                mScreenMapConvert.Zoom(e.X, e.Y, 0.80);
            }
            else
            {
                mScreenMapConvert.Zoom(e.X, e.Y, 1.25);
            }
        }
        private void panelDrawPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            prePoint.X = e.X;
            prePoint.Y = e.Y;
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                if (compassViewPanel.isRotateDraw())
                {
                    // This 64-by-64 box starting at (Width - 80, 10) matches where the north
                    // pointer is drawn, so clicking it while the view is rotated resets the
                    // azimuth.
                    if (Width - 80 < e.X && e.X < Width - 16 && 10 < e.Y && e.Y < 74)
                    {
                        mScreenMapConvert.resetAzimuth();
                    }
                }
                this.Cursor = VelvaLin.basic.widget.CursorIconManage.moveMouseEnterCursor();
            }
        }
        private void panelDrawPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Cursor = null;
            prePoint.X = prePoint.Y = -1;
        }

        /// <summary>
        /// Changes only how the compass is drawn; resetRotateAzimuth resets the converter's
        /// rotation instead.
        /// </summary>
        public void setRotateAzimuth(float azimuth)
        {
            compassViewPanel.setRotateAzimuth(azimuth);
        }

        public void resetRotateAzimuth()
        {
            mScreenMapConvert.resetAzimuth();
        }

        /// <summary>
        /// Returns false and leaves the view unchanged when getRange finds no range. getRange
        /// yields north min, east min, north max and east max in that order, while setSurveyRect
        /// takes both north bounds first.
        /// </summary>
        public bool onZoomAll()
        {
            double north_min, north_max, east_min, east_max;
            bool bResult = mControlPointManage.getRange(out north_min, out east_min, out north_max, out east_max);
            if (bResult)
            {
                this.mScreenMapConvert.setScreenRect(this.ClientSize.Width, this.ClientSize.Height);
                this.mScreenMapConvert.setSurveyRect(north_min, north_max, east_min, east_max, false);
            }
            return bResult;
        }

        private void panelDrawPanel_SizeChanged(object sender, EventArgs e)
        {
            this.mScreenMapConvert.setScreenRect(this.ClientSize.Width, this.ClientSize.Height);
        }

        /// <summary>
        /// Present for IControlMenuButtonListener; menu events do nothing here.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
        }

    }

}
