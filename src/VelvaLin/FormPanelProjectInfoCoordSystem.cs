/*
 * Lets the user edit one coordinate system: a name field, plus a column of nine menu buttons that
 * each swap a different parameter sub-panel into panelControl. Every sub-panel is created only the
 * first time its button is chosen. It is then seeded from the shared coordinateSystemParameter and
 * kept hidden, not closed, when another one is shown. setCoordinateSystemParameter writes into
 * that shared object and pushes values to sub-panels that already exist.
 * getCoordinateSystemParameter pulls values back from existing sub-panels, so groups never opened
 * keep the values last set.
 */
using geo.basic.widget;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using geo.basic.Interface;
using Norrarix.Common;

namespace VelvaLin
{
    public class FormPanelProjectInfoCoordSystem : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// Each of the nine sub-panel fields stays null until OpenFrom first opens that type; the
        /// set, get and Close methods skip null ones.
        /// </summary>
        private Norrarix.CoordSystem.FormPanelCoordSystemEllipsoidParam mCoordSystemEllipsoidParamFrom = null;
        private Norrarix.CoordSystem.FormPanelCoordSystemProjectParam mCoordSystemProjectParamFrom = null;
        private Norrarix.CoordSystem.FormPanelCoordSystemSevenParam mCoordSystemSevenParamFrom = null;
        private Norrarix.CoordSystem.FormPanelCoordSystemFourParam mCoordSystemFourParamFrom = null;
        private Norrarix.CoordSystem.FormPanelCoordSystemHeightFittingParam mCoordSystemHeightFittingParamFrom = null;
        private Norrarix.CoordSystem.FormPanelCoordSystemVerticalBalancingParam mCoordSystemVerticalBalancingParamFrom = null;
        private Norrarix.CoordSystem.FormPanelCoordSystemGridParam mCoordSystemGridParamFrom = null;
        private Norrarix.CoordSystem.FormPanelCoordSystemGeoidParam mCoordSystemGeoidParamFrom = null;
        private Norrarix.CoordSystem.FormPanelCoordSystemCorrectParam mCoordSystemCorrectParamFrom = null;

        /// <summary>
        /// Sub-panel now embedded in panelControl; OpenFrom uses it to skip reopening the same type
        /// and to hide the previous panel.
        /// </summary>
        private GeoFormPanel mCurMainFrom = null;

        private IContainer components = null;

        /// <summary>
        /// The one parameter object this form edits. getCoordinateSystemParameter returns this same
        /// instance, so a caller holding it sees later edits.
        /// </summary>
        private CoordinateSystem_Parameter coordinateSystemParameter = new CoordinateSystem_Parameter();

        public FormPanelProjectInfoCoordSystem()
        {
            InitializeComponent();
        }

        public override void initLanguageString()
        {
            LanguageManage.getString("button_coord_system_manage", "坐标系统管理");
            LanguageManage.getString("edit_text_coord_system_name", "坐标系统名称");
            LanguageManage.getString("string_prompt_input_coord_system_name", "请输入坐标系统名称！");
        }

        /// <summary>
        /// The name field's label text is set before OnInitMenuButton builds the buttons and opens
        /// the ellipsoid sub-panel.
        /// </summary>
        private void FormPanelProjectInfoCoordSystem_Load(object sender, System.EventArgs e)
        {
            geoEditTextSystemName.Text = getString("edit_text_coord_system_name");
            OnInitMenuButton();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_PROJECT_INFO_COORD_SYSTEM;
        }

        public override bool isZoomForm()
        {
            return true;
        }

        /// <summary>
        /// A null parameter is ignored and current values stay. Members are copied one by one into
        /// the held object instead of replacing the reference, so an instance returned earlier by
        /// the getter is still the one in use. Sub-panels not yet created receive these values when
        /// OpenFrom creates them.
        /// </summary>
        public void setCoordinateSystemParameter(CoordinateSystem_Parameter parameter)
        {
            if (parameter == null)
            {
                return;
            }
            coordinateSystemParameter.strName = parameter.strName;
            coordinateSystemParameter.EllipsoidPar = parameter.EllipsoidPar;
            coordinateSystemParameter.ProjectPar = parameter.ProjectPar;
            coordinateSystemParameter.SevenPar = parameter.SevenPar;
            coordinateSystemParameter.FourPar = parameter.FourPar;
            coordinateSystemParameter.HeightFittingPar = parameter.HeightFittingPar;
            coordinateSystemParameter.VerPar = parameter.VerPar;
            coordinateSystemParameter.GridPar = parameter.GridPar;
            coordinateSystemParameter.GeoidPar = parameter.GeoidPar;
            coordinateSystemParameter.CorrectPar = parameter.CorrectPar;

            geoEditTextSystemName.setValue(parameter.strName);
            if (mCoordSystemEllipsoidParamFrom != null)
            {
                mCoordSystemEllipsoidParamFrom.setEllipsoidParameter(coordinateSystemParameter.EllipsoidPar);
            }
            if (mCoordSystemProjectParamFrom != null)
            {
                mCoordSystemProjectParamFrom.setProjectParameter(coordinateSystemParameter.ProjectPar);
            }
            if (mCoordSystemSevenParamFrom != null)
            {
                mCoordSystemSevenParamFrom.setSevenParameter(coordinateSystemParameter.SevenPar);
            }
            if (mCoordSystemFourParamFrom != null)
            {
                mCoordSystemFourParamFrom.setFourParameter(coordinateSystemParameter.FourPar);
            }
            if (mCoordSystemHeightFittingParamFrom != null)
            {
                mCoordSystemHeightFittingParamFrom.setHeightFittingParameter(coordinateSystemParameter.HeightFittingPar);
            }
            if (mCoordSystemVerticalBalancingParamFrom != null)
            {
                mCoordSystemVerticalBalancingParamFrom.setVerticalBalancingParameter(coordinateSystemParameter.VerPar);
            }
            if (mCoordSystemGridParamFrom != null)
            {
                mCoordSystemGridParamFrom.setGridParameter(coordinateSystemParameter.GridPar);
            }
            if (mCoordSystemGeoidParamFrom != null)
            {
                mCoordSystemGeoidParamFrom.setGeoidParameter(coordinateSystemParameter.GeoidPar);
            }
            if (mCoordSystemCorrectParamFrom != null)
            {
                mCoordSystemCorrectParamFrom.setCorrectParameter(coordinateSystemParameter.CorrectPar);
            }
        }

        /// <summary>
        /// The name is always read back from the edit field. A parameter group is overwritten only
        /// when its sub-panel exists; otherwise the value from the last set call, or the default,
        /// is returned.
        /// </summary>
        public CoordinateSystem_Parameter getCoordinateSystemParameter()
        {
            coordinateSystemParameter.strName = geoEditTextSystemName.getTextValue();
            if (mCoordSystemEllipsoidParamFrom != null)
            {
                coordinateSystemParameter.EllipsoidPar = mCoordSystemEllipsoidParamFrom.getEllipsoidParameter();
            }
            if (mCoordSystemProjectParamFrom != null)
            {
                coordinateSystemParameter.ProjectPar = mCoordSystemProjectParamFrom.getProjectParameter();
            }
            if (mCoordSystemSevenParamFrom != null)
            {
                coordinateSystemParameter.SevenPar = mCoordSystemSevenParamFrom.getSevenParameter();
            }
            if (mCoordSystemFourParamFrom != null)
            {
                coordinateSystemParameter.FourPar = mCoordSystemFourParamFrom.getFourParameter();
            }
            if (mCoordSystemHeightFittingParamFrom != null)
            {
                coordinateSystemParameter.HeightFittingPar = mCoordSystemHeightFittingParamFrom.getHeightFittingParameter();
            }
            if (mCoordSystemVerticalBalancingParamFrom != null)
            {
                coordinateSystemParameter.VerPar = mCoordSystemVerticalBalancingParamFrom.getVerticalBalancingParameter();
            }
            if (mCoordSystemGridParamFrom != null)
            {
                coordinateSystemParameter.GridPar = mCoordSystemGridParamFrom.getGridParameter();
            }
            if (mCoordSystemGeoidParamFrom != null)
            {
                coordinateSystemParameter.GeoidPar = mCoordSystemGeoidParamFrom.getGeoidParameter();
            }
            if (mCoordSystemCorrectParamFrom != null)
            {
                coordinateSystemParameter.CorrectPar = mCoordSystemCorrectParamFrom.getCorrectParameter();
            }
            return coordinateSystemParameter;
        }

        //初始化菜单按钮
        private void OnInitMenuButton()
        {
            geoEditTextSystemName.Required = false;

            // The order of this list is the top-to-bottom order of the buttons in panelMenu.
            List<eMainMenuType> list = new List<eMainMenuType>();
            list.Add(eMainMenuType.MENU_TYPE_COORD_SYSTEM_Ellipsoid);
            list.Add(eMainMenuType.MENU_TYPE_COORD_SYSTEM_Project);
            list.Add(eMainMenuType.MENU_TYPE_COORD_SYSTEM_Seven);
            list.Add(eMainMenuType.MENU_TYPE_COORD_SYSTEM_Four);
            list.Add(eMainMenuType.MENU_TYPE_COORD_SYSTEM_HeightFitting);
            list.Add(eMainMenuType.MENU_TYPE_COORD_SYSTEM_VerticalBalancing);
            list.Add(eMainMenuType.MENU_TYPE_COORD_SYSTEM_GridPar);
            list.Add(eMainMenuType.MENU_TYPE_COORD_SYSTEM_GeoidPar);
            list.Add(eMainMenuType.MENU_TYPE_COORD_SYSTEM_Correct);

            // Each button gets 4 px above and 4 px below and is centred in panelMenu. For buttons
            // 30 px high, the first sits at Y=24 and the second at 24+30+4+4=62.
            int offsetY = 20;
            for (int i = 0; i < list.Count; i++)
            {
                offsetY += 4;
                GeoTextMenuButton button = new GeoTextMenuButton(list[i], this);
                button.Location = new Point((panelMenu.Width - button.Width) / 2, offsetY);
                panelMenu.Controls.Add(button);
                offsetY += button.Height + 4;
            }
            // Selects the first entry on load, so the ellipsoid sub-panel is created and shown and
            // its button is highlighted.
            OnCilckCallBack(this, eMainMenuType.MENU_TYPE_COORD_SYSTEM_Ellipsoid);
        }

        /// <summary>
        /// The buttons call this with this form as their listener. It opens the matching sub-panel,
        /// then passes the chosen type to every GeoTextMenuButton so each can refresh its selected
        /// look.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            this.OpenFrom(nMenuType);
            for (int i = 0; i < panelMenu.Controls.Count; i++)
            {
                if (panelMenu.Controls[i] is GeoTextMenuButton)
                {
                    ((GeoTextMenuButton)panelMenu.Controls[i]).OnClickRefreshButton(nMenuType);
                }
            }
        }

        private void OpenFrom(eMainMenuType menuType)
        {
            // The panel for this type is already shown, so nothing is rebuilt or re-laid out.
            if (mCurMainFrom != null && mCurMainFrom.getFormType() == menuType)
            {
                return;
            }

            // A menu type not handled below leaves form null, and the method returns with the
            // current panel unchanged.
            GeoFormPanel form = null;

            switch (menuType)
            {
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_Ellipsoid:
                    if (mCoordSystemEllipsoidParamFrom == null)
                    {
                        mCoordSystemEllipsoidParamFrom = new Norrarix.CoordSystem.FormPanelCoordSystemEllipsoidParam();
                        mCoordSystemEllipsoidParamFrom.setEllipsoidParameter(coordinateSystemParameter.EllipsoidPar);
                    }
                    form = mCoordSystemEllipsoidParamFrom;
                    break;
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_Project:
                    if (mCoordSystemProjectParamFrom == null)
                    {
                        mCoordSystemProjectParamFrom = new Norrarix.CoordSystem.FormPanelCoordSystemProjectParam();
                        mCoordSystemProjectParamFrom.setProjectParameter(coordinateSystemParameter.ProjectPar);
                    }
                    form = mCoordSystemProjectParamFrom;
                    break;
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_Seven:
                    if (mCoordSystemSevenParamFrom == null)
                    {
                        mCoordSystemSevenParamFrom = new Norrarix.CoordSystem.FormPanelCoordSystemSevenParam();
                        mCoordSystemSevenParamFrom.setSevenParameter(coordinateSystemParameter.SevenPar);
                    }
                    form = mCoordSystemSevenParamFrom;
                    break;
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_Four:
                    if (mCoordSystemFourParamFrom == null)
                    {
                        mCoordSystemFourParamFrom = new Norrarix.CoordSystem.FormPanelCoordSystemFourParam();
                        mCoordSystemFourParamFrom.setFourParameter(coordinateSystemParameter.FourPar);
                    }
                    form = mCoordSystemFourParamFrom;
                    break;
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_HeightFitting:
                    if (mCoordSystemHeightFittingParamFrom == null)
                    {
                        mCoordSystemHeightFittingParamFrom = new Norrarix.CoordSystem.FormPanelCoordSystemHeightFittingParam();
                        mCoordSystemHeightFittingParamFrom.setHeightFittingParameter(coordinateSystemParameter.HeightFittingPar);
                    }
                    form = mCoordSystemHeightFittingParamFrom;
                    break;
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_VerticalBalancing:
                    if (mCoordSystemVerticalBalancingParamFrom == null)
                    {
                        mCoordSystemVerticalBalancingParamFrom = new Norrarix.CoordSystem.FormPanelCoordSystemVerticalBalancingParam();
                        mCoordSystemVerticalBalancingParamFrom.setVerticalBalancingParameter(coordinateSystemParameter.VerPar);
                    }
                    form = mCoordSystemVerticalBalancingParamFrom;
                    break;
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_GridPar:
                    if (mCoordSystemGridParamFrom == null)
                    {
                        mCoordSystemGridParamFrom = new Norrarix.CoordSystem.FormPanelCoordSystemGridParam();
                        mCoordSystemGridParamFrom.setGridParameter(coordinateSystemParameter.GridPar);
                    }
                    form = mCoordSystemGridParamFrom;
                    break;
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_GeoidPar:
                    if (mCoordSystemGeoidParamFrom == null)
                    {
                        mCoordSystemGeoidParamFrom = new Norrarix.CoordSystem.FormPanelCoordSystemGeoidParam();
                        mCoordSystemGeoidParamFrom.setGeoidParameter(coordinateSystemParameter.GeoidPar);
                    }
                    form = mCoordSystemGeoidParamFrom;
                    break;
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_Correct:
                    if (mCoordSystemCorrectParamFrom == null)
                    {
                        mCoordSystemCorrectParamFrom = new Norrarix.CoordSystem.FormPanelCoordSystemCorrectParam();
                        mCoordSystemCorrectParamFrom.setCorrectParameter(coordinateSystemParameter.CorrectPar);
                    }
                    form = mCoordSystemCorrectParamFrom;
                    break;
            }
            if (form == null)
            {
                return;
            }

            // The previous panel is only hidden, so its edits survive and it can be shown again;
            // Close closes it later.
            if (mCurMainFrom != null)
            {
                mCurMainFrom.Hide();
                mCurMainFrom = null;
            }

            // WinForms does not allow a top-level form to be parented to a control, so TopLevel
            // must be cleared before Parent is set.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Parent = panelControl;

            int width = panelControl.Width;
            int height = panelControl.Height;

            // Zoom forms fill the panel. Others keep their own size and Y and are centred
            // horizontally; for a 600 px panel and a 400 px form, X = (600-400)/2 = 100.
            if (form.isZoomForm())
            {
                form.Location = new Point(0, 0);
                form.Size = new Size(width, height);
            }
            else
            {
                form.Location = new Point((width - form.Width) / 2, form.Location.Y);
            }

            form.Show();

            mCurMainFrom = form;
        }

        /// <summary>
        /// Closes every sub-panel created so far, hidden ones included, before closing this form.
        /// </summary>
        public override void Close()
        {
            if (mCoordSystemEllipsoidParamFrom != null)
            {
                mCoordSystemEllipsoidParamFrom.Close();
            }

            if (mCoordSystemProjectParamFrom != null)
            {
                mCoordSystemProjectParamFrom.Close();
            }

            if (mCoordSystemSevenParamFrom != null)
            {
                mCoordSystemSevenParamFrom.Close();
            }

            if (mCoordSystemFourParamFrom != null)
            {
                mCoordSystemFourParamFrom.Close();
            }

            if (mCoordSystemHeightFittingParamFrom != null)
            {
                mCoordSystemHeightFittingParamFrom.Close();
            }

            if (mCoordSystemVerticalBalancingParamFrom != null)
            {
                mCoordSystemVerticalBalancingParamFrom.Close();
            }

            if (mCoordSystemGridParamFrom != null)
            {
                mCoordSystemGridParamFrom.Close();
            }

            if (mCoordSystemGeoidParamFrom != null)
            {
                mCoordSystemGeoidParamFrom.Close();
            }

            if (mCoordSystemCorrectParamFrom != null)
            {
                mCoordSystemCorrectParamFrom.Close();
            }
            base.Close();
        }

        /// <summary>
        /// panelControl is anchored on all sides, so it resizes with the form. This applies the
        /// same fill-or-centre rule as OpenFrom to the panel now shown.
        /// </summary>
        private void panelControl_SizeChanged(object sender, System.EventArgs e)
        {
            if (mCurMainFrom != null)
            {
                int width = panelControl.Width;
                int height = panelControl.Height;

                if (mCurMainFrom.isZoomForm())
                {
                    mCurMainFrom.Size = new Size(width, height);
                }
                else
                {
                    mCurMainFrom.Location = new Point((width - mCurMainFrom.Width) / 2, mCurMainFrom.Location.Y);
                }
            }
        }

        private void Button_CoordSystem_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Rejects an empty name with a prompt and returns false; any non-empty name is accepted.
        /// </summary>
        public bool onClickButtonOK()
        {
            if (geoEditTextSystemName.getTextValue().Length <= 0)
            {
                GeoMessageBox.Show(getString("string_prompt_input_coord_system_name"), MessageBoxButtons.AbortRetryIgnore);
                return false;
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// panelMenu is the 190 px column on the left, anchored top, bottom and left. panelControl
        /// sits to its right and is anchored on all sides so it stretches. The name field spans the
        /// top.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelControl = new System.Windows.Forms.Panel();
            this.geoEditTextSystemName = new geo.basic.widget.GeoEditText();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left;
            this.panelMenu.BackColor = System.Drawing.Color.White;
            this.panelMenu.BackgroundImage = global::VelvaLin.Properties.Resources.img_button_background_coordinate;
            this.panelMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelMenu.Location = new System.Drawing.Point(0, 40);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(190, 420);
            this.panelMenu.TabIndex = 0;
            // 
            // panelControl
            // 
            this.panelControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.Location = new System.Drawing.Point(200, 50);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(600, 430);
            this.panelControl.TabIndex = 0;
            this.panelControl.SizeChanged += new System.EventHandler(this.panelControl_SizeChanged);
            // 
            // geoEditTextSystemName
            // 
            this.geoEditTextSystemName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.geoEditTextSystemName.BackColor = System.Drawing.Color.White;
            this.geoEditTextSystemName.Location = new System.Drawing.Point(0, 0);
            this.geoEditTextSystemName.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.geoEditTextSystemName.Name = "geoEditTextSystemName";
            this.geoEditTextSystemName.Required = false;
            this.geoEditTextSystemName.Size = new System.Drawing.Size(800, 34);
            this.geoEditTextSystemName.TabIndex = 36;
            this.geoEditTextSystemName.Text = "坐标系统名称";
            // 
            // FormPanelProjectInfoCoordSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.geoEditTextSystemName);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPanelProjectInfoCoordSystem";
            this.Text = "FormCoordSystemCreated";
            this.Load += new System.EventHandler(this.FormPanelProjectInfoCoordSystem_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panelMenu;
        private Panel panelControl;
        private GeoEditText geoEditTextSystemName;
    }
}
