/*
 * Windows Forms control that draws observation stations and baselines on a map and lets the user
 * pan, rotate, zoom, select, inspect and act on them. mScreenMapConvert holds the view transform
 * and is shared by painting, mouse handling and the entity hit tests made through the
 * ObserveDataFileManage singleton, which also draws the stations. Mouse down records the start
 * point; mouse move pans with the left button, rotates with the right, or hover-selects with no
 * button; mouse up picks an entity and shows its properties (left) or a context menu (right). A
 * chosen menu item comes back through OnCilckCallBack, which acts on the entity captured when the
 * menu opened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrarix.Common;
using VelvaLin;
using VelvaLin.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// The control passes itself as the listener to each drop-down menu and property panel it
    /// creates; OnCilckCallBack and OnChangedCallBack receive their notifications.
    /// </summary>
    public class VelvaLinViewDrawPanel : geo.basic.widget.GeoUserControl, geo.basic.Interface.IControlMenuButtonListener, geo.basic.Interface.IPropertyListener
    {
        /// <summary>
        /// A child panel that lists the selected entity's properties; it stays hidden until a
        /// left-click or a baseline menu item selects something.
        /// </summary>
        private geo.basic.widget.GeoPropertyInfoControl propertyInfoPanel;
        /// <summary>
        /// The entity under the cursor or last clicked: a tagObserveData, a BaseLineItem or null.
        /// It is compared by reference to decide whether a repaint is needed.
        /// </summary>
        private Object mSelectEntity;
        /// <summary>
        /// The last mouse position in client pixels; pan and rotate work on the difference from it,
        /// and MouseUp sets both coordinates to -1.
        /// </summary>
        private Point prePoint;
        /// <summary>
        /// Set false on button down and true on any move; a right-button release on empty map shows
        /// the background menu only while it is still false, so a rotate drag ends without a menu.
        /// </summary>
        private bool bMoveMouse;
        /// <summary>
        /// The entity captured when a context menu opened; menu callbacks act on it rather than on
        /// mSelectEntity, which hovering can change while the menu is open.
        /// </summary>
        private Object mMenuSelectObject;
        /// <summary>
        /// The map view transform that painting, hit testing, pan, rotate and zoom all go through.
        /// </summary>
        private ScreenMapConvert mScreenMapConvert = new ScreenRotateMapConvert();
        private GeoCompassView compassViewPanel = new GeoCompassView();

        /// <summary>
        /// The property panel is created with this control as its owner, placed at the right edge
        /// 100 pixels down, and hidden until something is selected.
        /// </summary>
        public VelvaLinViewDrawPanel()
        {
            InitializeComponent();

            //初始化相关控件
            propertyInfoPanel = new geo.basic.widget.GeoPropertyInfoControl(this);
            propertyInfoPanel.HideVisible = false;
            propertyInfoPanel.Location = new Point(this.Right, 100);
            propertyInfoPanel.Parent = this;
            propertyInfoPanel.Hide();
        }

        /// <summary>
        /// Wires every paint, size and mouse handler; double buffering keeps the frequent
        /// Invalidate calls from flickering.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Name = "VelvaLinViewDrawPanel";
            this.Size = new Size(1000, 640);
            this.SizeChanged += new EventHandler(this.panelDrawPanel_SizeChanged);
            this.Paint += new PaintEventHandler(this.panelDrawPanel_Paint);
            this.MouseDoubleClick += new MouseEventHandler(this.panelDrawPanel_MouseDoubleClick);
            this.MouseDown += new MouseEventHandler(this.panelDrawPanel_MouseDown);
            this.MouseMove += new MouseEventHandler(this.panelDrawPanel_MouseMove);
            this.MouseUp += new MouseEventHandler(this.panelDrawPanel_MouseUp);
            this.MouseWheel += new MouseEventHandler(this.panelDrawPanel_MouseWheel);
            this.ResumeLayout(false);
        }

        /**该接口说UIFrame发出的通知刷新的消息，通知本panel刷新显示*/
        public void onSizeChanged()
        {
            // Re-anchors the property panel to the right edge after the parent frame reports a
            // size change.
            propertyInfoPanel.resetLocation(AnchorStyles.Right);
        }

        /**注册刷新监听器*/
        public void regRefreshListener(MapRefreshListener listener)
        {
            // The listener is registered on the transform, so it hears of the map changes that the
            // transform reports.
            mScreenMapConvert.regRefreshListener(listener);
        }

        public void setRotateAzimuth(float azimuth)
        {
            // Only the drawn north pointer is turned here; the map itself is rotated through
            // mScreenMapConvert.RotateAt.
            compassViewPanel.setRotateAzimuth(azimuth);
        }

        /// <summary>
        /// Paints the background color from the configuration, the stations and baselines inside
        /// the visible survey extent, then the scale bar and north pointer on top, so those
        /// overlays are never hidden by map content.
        /// </summary>
        private void panelDrawPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(ConfigSystem.getInstance().getBackgroundColor());

            //绘制所有的图层
            double[] surveyRect = mScreenMapConvert.ScreenToSurvey(mScreenMapConvert.getScreenRect());
            
            //绘制所有的观测站点
            ObserveDataFileManage.getInstance().onDraw(g, mScreenMapConvert, surveyRect);

            //绘制比例尺
            GeoCompassView.DrawScale(g, mScreenMapConvert, this.Width - 20, this.Height - 20);

            //绘制方向
            compassViewPanel.DrawNorthPointer(g, this.Width - 80, 10);
        }

        /// <summary>
        /// Every move event runs exactly one branch, chosen by the buttons held at that moment, and
        /// then stores the position for the next delta.
        /// </summary>
        private void panelDrawPanel_MouseMove(object sender, MouseEventArgs e)
        {
            this.bMoveMouse = true;
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                // A left drag pans by the pixel offset since the previous event; moving 10 right
                // and 5 down calls Move(10, 5).
                mScreenMapConvert.Move(e.X - this.prePoint.X, e.Y - this.prePoint.Y);

                // Dragging drops any hover selection so its highlight does not follow the moving
                // map.
                if (mSelectEntity != null)
                {
                    mSelectEntity = null;
                    this.Invalidate();
                }
            }
            else if ((Control.MouseButtons & MouseButtons.Right) == MouseButtons.Right)
            {
                // A right drag rotates about the control centre by the change in the cursor's
                // azimuth seen from that centre; going from 30 to 45 degrees rotates the map by
                // 15.
                float curAzimuth  = (float)CommonFunction.GetAzimuth(this.Width/2,  this.Height / 2, prePoint.X, prePoint.Y);
                float newAzimuth = (float)CommonFunction.GetAzimuth(this.Width / 2, this.Height / 2, e.X, e.Y);
                mScreenMapConvert.RotateAt(newAzimuth - curAzimuth);


                if (mSelectEntity != null)
                {
                    mSelectEntity = null;
                    this.Invalidate();
                }
            }
            else
            {
                // With no button held, the hit test runs on every move, but a repaint happens only
                // when the entity under the cursor changes.
                Object tmpSelectEntity = ObserveDataFileManage.getInstance().selectEntity(e.X, e.Y, mScreenMapConvert);
                if (tmpSelectEntity != mSelectEntity)
                {
                    mSelectEntity = tmpSelectEntity;
                    this.Invalidate();
                }
            }

            // This runs after every branch, so each pan or rotate step is measured from the
            // previous event, not from the button-down point.
            prePoint.X = e.X;
            prePoint.Y = e.Y;
        }

        private void panelDrawPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // Negative delta (wheel toward the user) zooms by 0.8 around the cursor and any other
            // delta by 1.25; because 0.8 × 1.25 = 1, one step each way returns the original scale.
            if (e.Delta < 0)
            {
                mScreenMapConvert.Zoom(e.X, e.Y, 0.8);
            }
            else
            {
                mScreenMapConvert.Zoom(e.X, e.Y, 1.25);
            }
        }

        private void panelDrawPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // The move flag and start point are reset on every press, so MouseMove's first delta
            // and MouseUp's menu check refer to this press.
            this.bMoveMouse = false;
            this.prePoint.X = e.X;
            this.prePoint.Y = e.Y;
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                // The open box from x = Width-80 to Width-16 and y = 10 to 74 covers the north
                // pointer drawn at (Width-80, 10); with a width of 1000 that is x from 920 to 984.
                // The azimuth is reset only while the compass reports it is drawn rotated.
                if (this.compassViewPanel.isRotateDraw() && (this.Width - 80 < e.X && e.X < (this.Width - 16)) && (10 < e.Y && e.Y < 74))
                {
                    mScreenMapConvert.resetAzimuth();
                }
                this.Cursor = CursorIconManage.moveMouseEnterCursor();
            }

        }

        /// <summary>
        /// Rebuilds the panel rows from the entity's type and shows it again; with nothing selected
        /// it returns and leaves the panel as it was.
        /// </summary>
        private void showPropertyInfo()
        {
            if (mSelectEntity == null)
            {
                return;
            }

            // The panel is hidden while rows are replaced and shown again only at the end.
            propertyInfoPanel.Hide();

            if (mSelectEntity is tagObserveData)
            {
                tagObserveData tmpObserveData = (tagObserveData)mSelectEntity;
                propertyInfoPanel.clear();
                propertyInfoPanel.add("站点名", tmpObserveData.strPointName);
                propertyInfoPanel.add("数据类型", tmpObserveData.dataType == eGnssDataType.TYPE_GNSS_STATIC ? "静态站" : "动态站");
                propertyInfoPanel.addPartition("时段信息");
                propertyInfoPanel.add("记录时长", TimeFunction.getTimeString(TimeFunction.getTimeInterval(tmpObserveData.startDateTime, tmpObserveData.endDateTime)));
                propertyInfoPanel.add("开始时间", TimeFunction.formatDateTime(tmpObserveData.startDateTime));
                propertyInfoPanel.add("结束时间", TimeFunction.formatDateTime(tmpObserveData.endDateTime));
                propertyInfoPanel.addPartition("天线信息");
                propertyInfoPanel.add("天线高度", StringFunction.valueOf(tmpObserveData.AntennaParameter.getAntennaHeight()));
                propertyInfoPanel.add("量取方式", tmpObserveData.AntennaParameter.getTypeTitle());
                propertyInfoPanel.add("量取高度", StringFunction.valueOf(tmpObserveData.AntennaParameter.getMeasureHeight()));
                propertyInfoPanel.add("天线类型", tmpObserveData.AntennaParameter.getAntennaInfo().StrType);
                propertyInfoPanel.addPartition("起算坐标");
                // Display type 0 shows geodetic latitude, longitude and height converted from the
                // WGS84 XYZ datum, formatted with the configured angle format; any other value
                // shows the raw XYZ.
                if (ConfigSystem.getInstance().getCoordDisplayType() == 0)
                {
                    BLHCoord blh = CommonFunction.WGS84_XYZtoBLH(tmpObserveData.datumCoord);
                    AngleFormatType angleFomat = ConfigSystem.getInstance().getAngleFormatType();
                    propertyInfoPanel.add("B/X", angleFomat.toString(blh.dLatitude));
                    propertyInfoPanel.add("L/Y", angleFomat.toString(blh.dLongitude));
                    propertyInfoPanel.add("H/Z", StringFunction.valueOf(blh.dAltitude));
                }
                else
                {
                    propertyInfoPanel.add("B/X", StringFunction.valueOf(tmpObserveData.datumCoord.dX));
                    propertyInfoPanel.add("L/Y", StringFunction.valueOf(tmpObserveData.datumCoord.dY));
                    propertyInfoPanel.add("H/Z", StringFunction.valueOf(tmpObserveData.datumCoord.dZ));
                }

                // A control section is added only for each constraint flag that is set; with none
                // set the panel ends after the start coordinates.
                if (tmpObserveData.bWGS84Controled || tmpObserveData.bLocalControled_Plane || tmpObserveData.bLocalControled_Height)
                {
                    if (tmpObserveData.bWGS84Controled)
                    {
                        propertyInfoPanel.addPartition("使用WGS84约束");
                        if (ConfigSystem.getInstance().getCoordDisplayType() == 0)
                        {
                            BLHCoord blh = CommonFunction.WGS84_XYZtoBLH(new XYZCoord()
                                                                            {
                                                                                dX = tmpObserveData.dWGS84SpaPos_X,
                                                                                dY = tmpObserveData.dWGS84SpaPos_Y,
                                                                                dZ = tmpObserveData.dWGS84SpaPos_Z
                                                                            });
                            AngleFormatType angleFomat = ConfigSystem.getInstance().getAngleFormatType();

                            propertyInfoPanel.add("B/X", angleFomat.toString(blh.dLatitude));
                            propertyInfoPanel.add("L/Y", angleFomat.toString(blh.dLongitude));
                            propertyInfoPanel.add("H/Z", StringFunction.valueOf(blh.dAltitude));
                        }
                        else
                        {
                            propertyInfoPanel.add("B/X", StringFunction.valueOf(tmpObserveData.dWGS84SpaPos_X));
                            propertyInfoPanel.add("L/Y", StringFunction.valueOf(tmpObserveData.dWGS84SpaPos_Y));
                            propertyInfoPanel.add("H/Z", StringFunction.valueOf(tmpObserveData.dWGS84SpaPos_Z));
                        }
                    }

                    if (tmpObserveData.bLocalControled_Plane)
                    {
                        propertyInfoPanel.addPartition(LanguageManage.getString("string_use_plane"));
                        propertyInfoPanel.add("北坐标", StringFunction.valueOf(tmpObserveData.dLocalPos_N));
                        propertyInfoPanel.add("东坐标", StringFunction.valueOf(tmpObserveData.dLocalPos_E));
                    }

                    if (tmpObserveData.bLocalControled_Height)
                    {
                        propertyInfoPanel.addPartition(LanguageManage.getString("string_use_height"));
                        propertyInfoPanel.add("高程", StringFunction.valueOf(tmpObserveData.dLocalPos_h));
                    }
                }
            }
            else if (mSelectEntity is BaseLineItem)
            {
                BaseLineItem baseLineItem = (BaseLineItem)mSelectEntity;

                propertyInfoPanel.clear();

                propertyInfoPanel.add("基线名", baseLineItem.getBaseLineName());
                propertyInfoPanel.add("是否启用", baseLineItem.bEnable ? "启用" : "禁用");
                propertyInfoPanel.add("数据类型", baseLineItem.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC ? "静态站" : "动态站");
                propertyInfoPanel.add("同步时长", TimeFunction.getTimeString(baseLineItem.nSyncTime));

                // The start section appears only when the baseline's start key still resolves to a
                // station; the coordinates themselves come from the baseline, not from the
                // station.
                tagObserveData startPoint = ObserveDataFileManage.getInstance().getForKeyId(baseLineItem.startPointKeyId);
                XYZCoord startCoord = baseLineItem.getStartCoord();
                if (startPoint != null)
                {
                    propertyInfoPanel.addPartition("起点坐标");
                    if (ConfigSystem.getInstance().getCoordDisplayType() == 0)
                    {
                        BLHCoord startBLH = CommonFunction.WGS84_XYZtoBLH(startCoord);
                        AngleFormatType angleFomat = ConfigSystem.getInstance().getAngleFormatType();
                        propertyInfoPanel.add("B/X", angleFomat.toString(startBLH.dLatitude));
                        propertyInfoPanel.add("L/Y", angleFomat.toString(startBLH.dLongitude));
                        propertyInfoPanel.add("H/Z", StringFunction.valueOf(startBLH.dAltitude));
                    }
                    else
                    {
                        propertyInfoPanel.add("B/X", StringFunction.valueOf(startCoord.dX));
                        propertyInfoPanel.add("L/Y", StringFunction.valueOf(startCoord.dY));
                        propertyInfoPanel.add("H/Z", StringFunction.valueOf(startCoord.dZ));
                    }

                    propertyInfoPanel.add("天线高度", StringFunction.valueOf(startPoint.AntennaParameter.getAntennaHeight()));
                }

                // The end point, solution state and results appear only for enabled static
                // baselines; disabled or dynamic ones show just the header and start point.
                if (baseLineItem.bEnable && mSelectEntity is BaseLineStaticItem)
                {
                    BaseLineStaticItem castItem = (BaseLineStaticItem)mSelectEntity;
                    StaticResult sloveResult = castItem.getSloveResult();

                    XYZCoord endCoord = baseLineItem.getEndCoord();
                    tagObserveData endPoint = ObserveDataFileManage.getInstance().getForKeyId(baseLineItem.endPointKeyId);
                    if (endPoint != null)
                    {
                        propertyInfoPanel.addPartition("终点坐标");
                        if (ConfigSystem.getInstance().getCoordDisplayType() == 0)
                        {
                            BLHCoord endBLH = CommonFunction.WGS84_XYZtoBLH(endCoord);
                            AngleFormatType angleFomat = ConfigSystem.getInstance().getAngleFormatType();
                            propertyInfoPanel.add("B/X", angleFomat.toString(endBLH.dLatitude));
                            propertyInfoPanel.add("L/Y", angleFomat.toString(endBLH.dLongitude));
                            propertyInfoPanel.add("H/Z", StringFunction.valueOf(endBLH.dAltitude));
                        }
                        else
                        {
                            propertyInfoPanel.add("B/X", StringFunction.valueOf(endCoord.dX));
                            propertyInfoPanel.add("L/Y", StringFunction.valueOf(endCoord.dY));
                            propertyInfoPanel.add("H/Z", StringFunction.valueOf(endCoord.dZ));
                        }
                        propertyInfoPanel.add("天线高度", StringFunction.valueOf(endPoint.AntennaParameter.getAntennaHeight()));
                    }

                    propertyInfoPanel.addPartition("基线信息");

                    propertyInfoPanel.add("解算状态", baseLineItem.getSolutionState());
                    // Increments, ratio, RMS and derived values are shown only after a successful
                    // solution; other states show just the state text.
                    if (baseLineItem.baseLineState == eBaseLineState.STATE_SUCCEED)
                    {
                        propertyInfoPanel.add("X增量", StringFunction.valueOf(endCoord.dX-startCoord.dX));
                        propertyInfoPanel.add("Y增量", StringFunction.valueOf(endCoord.dY - startCoord.dY));
                        propertyInfoPanel.add("Z增量", StringFunction.valueOf(endCoord.dZ - startCoord.dZ));
                        propertyInfoPanel.add("方差比", StringFunction.valueOf(sloveResult.Ratio));
                        propertyInfoPanel.add("中误差", StringFunction.valueOf(sloveResult.Rms));

                        // The baseline length is the straight-line distance between the two XYZ
                        // points in space.
                        double fLen = Math.Sqrt(Math.Pow(endCoord.dX - startCoord.dX, 2) +
                                        Math.Pow(endCoord.dY - startCoord.dY, 2) +
                                        Math.Pow(endCoord.dZ - startCoord.dZ, 2));
                        propertyInfoPanel.add("基线长度", StringFunction.valueOf(fLen));
                        AngleFormatType angleFomat = ConfigSystem.getInstance().getAngleFormatType();
                        // Relative error is sqrt(Q11+Q22+Q33) × 1e6 / length, in ppm; for example,
                        // a Q sum of 0.0001 gives 0.01 m, which over 1000 m is 10 ppm. When the
                        // length is 1e-6 or less the row is left blank, so there is no division by
                        // zero.
                        propertyInfoPanel.add("相对误差(ppm)", Math.Abs(fLen) > 0.000001 ? StringFunction.valueOf(Math.Sqrt(sloveResult.Q11 + sloveResult.Q22 + sloveResult.Q33) * 1000000 / fLen) : "");
                        

                        BLHCoord startBLH = CommonFunction.WGS84_XYZtoBLH(startCoord);
                        BLHCoord endBLH = CommonFunction.WGS84_XYZtoBLH(endCoord);
                        // Both ends are projected with the start point's longitude and latitude as
                        // origin, so azimuth, horizontal distance and height difference are
                        // measured in a plane centred on the start point.
                        xyhCoord startxyh = ProjectCoordSystem.getInstance().BLHtoxyh(startBLH, startBLH.dLongitude, startBLH.dLatitude);
                        xyhCoord endxyh = ProjectCoordSystem.getInstance().BLHtoxyh(endBLH, startBLH.dLongitude, startBLH.dLatitude);
                        propertyInfoPanel.add("方位角", angleFomat.toString(CommonFunction.GetAzimuth(startxyh.dx, startxyh.dy, endxyh.dx, endxyh.dy)));
                        propertyInfoPanel.add("平距", StringFunction.valueOf(CommonFunction.GetDistance(startxyh.dx, startxyh.dy, endxyh.dx, endxyh.dy)));
                        propertyInfoPanel.add("高差", StringFunction.valueOf(endxyh.dh - startxyh.dh));

                    }
                }
                
            }

            propertyInfoPanel.Show();
        }

        private void panelDrawPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button clears the drag cursor and sets the stored point to -1 so no
            // stale delta remains.
            this.Cursor = null;
            this.prePoint.X = prePoint.Y = -1;
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The hit test runs with the manager's fix-selection flag turned off, and the flag
                // is turned back on right after; keep the three calls together so the flag is
                // never left off.
                ObserveDataFileManage.getInstance().setFixSelectEntity(false);
                Object tmpObject = ObserveDataFileManage.getInstance().selectEntity(e.X, e.Y, mScreenMapConvert);
                ObserveDataFileManage.getInstance().setFixSelectEntity(true);

                if (tmpObject != mSelectEntity)
                {
                    mSelectEntity = tmpObject;
                    this.Invalidate();
                }

                // A left-click on an entity opens its properties, and a click on empty map hides
                // the panel.
                if (mSelectEntity != null)
                {
                    showPropertyInfo();
                }
                else
                {
                    propertyInfoPanel.Hide();
                }
            }
            else if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                ObserveDataFileManage.getInstance().setFixSelectEntity(false);
                Object tmpObject = ObserveDataFileManage.getInstance().selectEntity(e.X, e.Y, mScreenMapConvert);
                ObserveDataFileManage.getInstance().setFixSelectEntity(true);

                if (tmpObject != mSelectEntity)
                {
                    mSelectEntity = tmpObject;
                    this.Invalidate();
                }

                // A right-click on an entity remembers it for the callbacks and offers actions
                // chosen by its type and state.
                if (mSelectEntity != null)
                {
                    this.mMenuSelectObject = mSelectEntity;
                    geo.basic.widget.GeoDropDownMenuList menuList = new geo.basic.widget.GeoDropDownMenuList(this);


                    if (mMenuSelectObject is tagObserveData)
                    {
                        menuList.addMenu(eMainMenuType.BUTTON_OBSERVE_EDIT);
                        menuList.addMenu(eMainMenuType.BUTTON_SET_CONTROL_POINT);
                    }
                    else if (mMenuSelectObject is BaseLineItem)
                    {
                        BaseLineItem castItem = (BaseLineItem)mMenuSelectObject;
                        menuList.addMenu(eMainMenuType.BUTTON_BASELINE_SETTING);
                        menuList.addMenu(eMainMenuType.BUTTON_BASELINE_RESLOVE);
                        // Abort is offered only while an enabled baseline is solving; exactly one
                        // of Enable and Disable is always offered.
                        if (castItem.baseLineState == eBaseLineState.STATE_SOLVING && castItem.bEnable)
                        {
                            menuList.addMenu(eMainMenuType.BUTTON_BASELINE_ABORT);
                        }
                        if (!castItem.bEnable)
                        {
                            menuList.addMenu(eMainMenuType.BUTTON_BASELINE_ENABLE);
                        }
                        
                        if (castItem.bEnable)
                        {
                            menuList.addMenu(eMainMenuType.BUTTON_BASELINE_DISABLE);
                        }

                        // Swapping end points is offered only for static baselines that are not
                        // being solved.
                        if (castItem.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC && castItem.baseLineState != eBaseLineState.STATE_SOLVING)
                        {
                            menuList.addMenu(eMainMenuType.BUTTON_BASELINE_POINT_SWAP);
                        }
                    }

                    // The menu is placed in screen coordinates at the click point on the control
                    // that raised the event.
                    menuList.Location = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
                    menuList.Show();
                }
                else
                {
                    // The background menu appears only when the mouse did not move between press
                    // and release, so ending a right-drag rotation shows no menu.
                    if (!bMoveMouse)
                    {

                        geo.basic.widget.GeoDropDownMenuList menuList = new geo.basic.widget.GeoDropDownMenuList(this);
                  
                        {
                            menuList.addMenu(eMainMenuType.BUTTON_ZOOM_ALL);
                      
                
                            BaseLineManage baseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                            for (int i = 0; i < baseLineManage.size(); i++)
                            {
                                // Each baseline gets a "locate" item whose id is
                                // MAX_BASE_LINE_BUTTON plus its index; the default branch of
                                // OnCilckCallBack subtracts the base to find it again, so baseline
                                // 2 gets id MAX_BASE_LINE_BUTTON + 2.
                                string baseLineString = string.Format("{0}[{1}]", "定位到", baseLineManage.get(i).getBaseLineName());
                                menuList.addMenu(eMainMenuType.MAX_BASE_LINE_BUTTON + i, baseLineString);
                            }
                        }

                        menuList.Location = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
                        menuList.Show();
                    }
                }

                
            }
        }

        private void panelDrawPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /**重置方向*/
        public void resetRotateAzimuth()
        {
            // Returns the map to its unrotated orientation, as clicking the north pointer does.
            mScreenMapConvert.resetAzimuth();
        }

        /**全选*/
        public bool onZoomAll()
        {
            // One-element arrays serve as output slots that getRange fills with the extent.
            double[] dWest = new double[1];
            double[] dSouth = new double[1];
            double[] dEast = new double[1];
            double[] dNorth = new double[1];

            bool flag = ObserveDataFileManage.getInstance().getRange(dWest, dEast, dSouth, dNorth, false);


            // The view changes only when a range is available; the screen size is set before the
            // survey rectangle so the extent is fitted to the current client area. The returned
            // flag tells the caller whether that happened.
            if (flag)
            {
                mScreenMapConvert.setScreenRect(this.ClientSize.Width, this.ClientSize.Height);
                mScreenMapConvert.setSurveyRect(dWest[0], dSouth[0], dEast[0], dNorth[0], false);
            }

            return flag;
        }

        private void panelDrawPanel_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the conversion's screen size in step with the client area so zoom and bralelixg
            // use current dimensions.
            mScreenMapConvert.setScreenRect(this.ClientSize.Width, this.ClientSize.Height);
        }

        /// <summary>
        /// Handles the chosen menu item. Entity actions check that mMenuSelectObject has the right
        /// type and do nothing otherwise; ids past the named cases are treated as baseline locate
        /// items.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            switch (nMenuType)
            {
                case eMainMenuType.BUTTON_OBSERVE_EDIT:
                {
                    if (mMenuSelectObject != null && mMenuSelectObject is tagObserveData)
                    {
                        tagObserveData selectObserveData = (tagObserveData)mMenuSelectObject;
                        FormPanelEditDataItem editForm = new FormPanelEditDataItem();
                        editForm.setNameEnable(false);
                        editForm.setPointName(selectObserveData.strPointName);
                        editForm.setDataType(selectObserveData.dataType);
                        editForm.setAntennaParameter(selectObserveData.AntennaParameter);
                        // The form gets the datum, recorded and single-point coordinates, but only
                        // the datum coordinate is read back.
                        editForm.setDatumCoord(selectObserveData.datumCoord, selectObserveData.recordCoord, selectObserveData.signgleCoord);
                        GeoSemiDialogForm dialog = new GeoSemiDialogForm(editForm);

                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // Name, type and antenna are written through the manager by list
                            // index, the datum coordinate is set directly on the object, and
                            // saveConfig then persists the change.
                            int nItem = ObserveDataFileManage.getInstance().indexOf(selectObserveData);
                            ObserveDataFileManage.getInstance().setPointName(nItem, editForm.getPointName());
                            ObserveDataFileManage.getInstance().setDataType(nItem, editForm.getDataType());
                            ObserveDataFileManage.getInstance().setAntennaParameter(nItem, editForm.getAntennaParameter());
                            selectObserveData.datumCoord = editForm.getDatumCoord();
                            ObserveDataFileManage.getInstance().saveConfig();
                            this.Invalidate();
                        }
                    }
                    break;
                }
                // The two type-switch cases are not added by any menu built in this control.
                case eMainMenuType.BUTTON_SWITCH_TO_DYAMIC:
                {
                    if (mMenuSelectObject != null && mMenuSelectObject is tagObserveData)
                    {
                        tagObserveData selectObserveData = (tagObserveData)mMenuSelectObject;
                        int nItem = ObserveDataFileManage.getInstance().indexOf(selectObserveData);
                        ObserveDataFileManage.getInstance().setDataType(nItem, eGnssDataType.TYPE_GNSS_DYNAMIC);
                        this.Invalidate();
                    }
                    break;
                }
                case eMainMenuType.BUTTON_SWITCH_TO_STATIC:
                {
                    if (mMenuSelectObject != null && mMenuSelectObject is tagObserveData)
                    {
                        tagObserveData selectObserveData = (tagObserveData)mMenuSelectObject;
                        int nItem = ObserveDataFileManage.getInstance().indexOf(selectObserveData);
                        ObserveDataFileManage.getInstance().setDataType(nItem, eGnssDataType.TYPE_GNSS_STATIC);
                        this.Invalidate();
                    }
                    break;
                }
                case eMainMenuType.BUTTON_SET_CONTROL_POINT:
                {
                    if (mMenuSelectObject != null &&  mMenuSelectObject is tagObserveData)
                    {
                        tagObserveData selectObserveData = (tagObserveData)mMenuSelectObject;
                        FormPanelMarkControlPoint markForm = new FormPanelMarkControlPoint(false);
                        markForm.setPointName(selectObserveData.strPointName);
                        GeoSemiDialogForm dialog = new GeoSemiDialogForm(markForm);
                        // This case only saves the configuration and repaints on OK; the control
                        // point itself is set by the form.
                        if (DialogResult.OK == dialog.ShowDialog())
                        {
                            ObserveDataFileManage.getInstance().saveConfig();
                            this.Invalidate();
                        }
                    }
                    break;
                }
                case eMainMenuType.BUTTON_SATELLITE_QUALITY:
                {
                    GeoSemiDialogForm dialog = new GeoSemiDialogForm(new FormPanelSatelliteQuality(), true);
                    dialog.ShowDialog();
                    break;
                }
                case eMainMenuType.BUTTON_BASELINE_SETTING:
                {
                    if (mMenuSelectObject != null && mMenuSelectObject is BaseLineItem)
                    {
                        BaseLineItem castItem = (BaseLineItem)mMenuSelectObject;
                        // Settings open only for static baselines, and the edited options are
                        // applied to this baseline alone.
                        if (castItem.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                        {
                            FormPanelStaticOption optionForm = new FormPanelStaticOption();
                            optionForm.setSolveOption(((BaseLineStaticItem)castItem).getProcessOption());
                            optionForm.setApplyMode(eApplyMode.MODE_CUR);
                            optionForm.setEnableMode(false);
                            GeoSemiDialogForm dialog = new GeoSemiDialogForm(optionForm);
                            if (DialogResult.OK == dialog.ShowDialog())
                            {
                                ((BaseLineStaticItem)castItem).setProcessOption(optionForm.getSolveOption());
                                this.Invalidate();
                            }
                        }
                    }
                    break;
                }
                case eMainMenuType.BUTTON_BASELINE_RESLOVE:
                {
                    if (mMenuSelectObject != null && mMenuSelectObject is BaseLineItem)
                    {
                        BaseLineItem castItem = (BaseLineItem)mMenuSelectObject;
                        // Solving starts without a repaint here.
                        castItem.startSloveBaseLine();
                    }
                    break;
                }

                case eMainMenuType.BUTTON_BASELINE_ABORT:
                {
                    if (mMenuSelectObject != null && mMenuSelectObject is BaseLineItem)
                    {
                        BaseLineItem castItem = (BaseLineItem)mMenuSelectObject;
                        castItem.stopSloveBaseLine();
                        this.Invalidate();
                    }
                    break;
                }

                case eMainMenuType.BUTTON_BASELINE_ENABLE:
                {
                    if (mMenuSelectObject != null && mMenuSelectObject is BaseLineItem)
                    {
                        BaseLineItem castItem = (BaseLineItem)mMenuSelectObject;
                        castItem.bEnable = true;
                        //这里需要重新构建成环信息
                        ObserveDataFileManage.getInstance().getBaseLineManage().recombinationClosedRing();
                        this.Invalidate();
                    }
                    break;
                }

                case eMainMenuType.BUTTON_BASELINE_DISABLE:
                {
                    if (mMenuSelectObject != null && mMenuSelectObject is BaseLineItem)
                    {
                        BaseLineItem castItem = (BaseLineItem)mMenuSelectObject;
                        castItem.bEnable = false;
                        //这里需要重新构建成环信息
                        ObserveDataFileManage.getInstance().getBaseLineManage().recombinationClosedRing();
                        this.Invalidate();
                    }
                    break;
                }

                case eMainMenuType.BUTTON_BASELINE_POINT_SWAP:
                {
                    if (mMenuSelectObject != null && mMenuSelectObject is BaseLineItem)
                    {
                        BaseLineItem castItem = (BaseLineItem)mMenuSelectObject;
                        // Reverses the baseline's start and end points; the menu offers this only
                        // for static baselines that are not solving.
                        castItem.swapEndPoint();
                        this.Invalidate();
                    }
                    break;
                }

                case eMainMenuType.BUTTON_BASELINE_INFO:
                {
                    break;
                }

                case eMainMenuType.BUTTON_BASELINE_REPORT:
                {
                    break;
                }

                case eMainMenuType.BUTTON_BASELINE_QUALITY:
                {
                    break;
                }

                case eMainMenuType.BUTTON_ZOOM_ALL:
                {
                    this.onZoomAll();
                    break;
                }

                default:
                {
                    // Recovers the baseline index from the id; MAX_BASE_LINE_BUTTON + 3 gives 3,
                    // which is used only if there are more than 3 baselines, and any other unknown
                    // id is ignored.
                    int baseLineItem = (int)nMenuType - (int)eMainMenuType.MAX_BASE_LINE_BUTTON;
                    if (baseLineItem >= 0 && baseLineItem < ObserveDataFileManage.getInstance().getBaseLineManage().size())
                    {
                        {
                            BaseLineItem castItem = ObserveDataFileManage.getInstance().getBaseLineManage().get(baseLineItem);
                            // The baseline is marked as selected both in the manager and here, and
                            // its properties are shown before the map recentres.
                            ObserveDataFileManage.getInstance().setSelectEntity(castItem);

                            mSelectEntity = castItem;
                            showPropertyInfo();

                            tagObserveData startPoint = ObserveDataFileManage.getInstance().getForKeyId(castItem.startPointKeyId);
                            tagObserveData endPoint = ObserveDataFileManage.getInstance().getForKeyId(castItem.endPointKeyId);
                            if (startPoint != null && endPoint != null)
                            {
                                // The view centres on the midpoint of the two stations' datum XYZ,
                                // converted to BLH and projected with the project centre as
                                // origin, so it matches the projection used for the rest of the
                                // map.
                                BLHCoord center = ObserveDataFileManage.getInstance().getCenterBLHCoord();
                                XYZCoord centerXyz = new XYZCoord()
                                                         {
                                                             dX = (startPoint.datumCoord.dX + endPoint.datumCoord.dX)/2,
                                                             dY = (startPoint.datumCoord.dY + endPoint.datumCoord.dY) / 2,
                                                             dZ = (startPoint.datumCoord.dZ + endPoint.datumCoord.dZ) / 2
                                                         };
                                BLHCoord centerBlh = CommonFunction.WGS84_XYZtoBLH(centerXyz);
                                xyhCoord center_xyh = ProjectCoordSystem.getInstance().BLHtoxyh(centerBlh, center.dLongitude, center.dLatitude);

                                mScreenMapConvert.setCenterCoord(center_xyh);
                            }
                            this.Invalidate();
                        }
                    }

                    
                    break;
                }
            }
        }

        public void OnChangedCallBack()
        {
            // Any property change reported to this control triggers a full repaint.
            this.Invalidate();
        }
    }
}
