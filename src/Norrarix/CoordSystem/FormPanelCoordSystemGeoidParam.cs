/*
 * Edits geoid settings: a use flag, an interpolation mode picked from a three-item drop-down, and
 * a geoid file path. initControl builds the three controls in panelControl and stacks them once.
 * The check button's handler shows or hides the mode list and the path, and the resize handler
 * keeps children at the panel's width. setGeoidParameter copies an incoming parameter into the
 * panel's own instance and fills the controls; getGeoidParameter reads the controls back into that
 * instance and returns it.
 */
using System;
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;

namespace Norrarix.CoordSystem
{
    public partial class FormPanelCoordSystemGeoidParam : GeoFormPanel
    {
        /// <summary>
        /// getGeoidParameter returns this instance itself, so each call overwrites the object an
        /// earlier call handed out.
        /// </summary>
        CoordinateSystem_GeoidPar geoidParameter = new CoordinateSystem_GeoidPar();
        private GeoCheckButton checkButtonUse;
        private GeoDropDownList dropDownGeoidMode;
        private GeoEditFilePath filePathGeoidFile;

        public FormPanelCoordSystemGeoidParam() : base()
        {
            InitializeComponent();
            initControl();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_COORD_SYSTEM_GeoidPar;
        }

        public override bool isZoomForm()
        {
            return true;
        }

        public void setGeoidParameter(CoordinateSystem_GeoidPar parameter)
        {
            geoidParameter.bUse = parameter.bUse;
            geoidParameter.nGeoidMode = parameter.nGeoidMode;
            geoidParameter.szGeoidFile = parameter.szGeoidFile;

            checkButtonUse.Checked = parameter.bUse;
            // The mode number is used directly as the list index, so it must match the order the
            // three items are added in initControl: 0, 1, 2.
            dropDownGeoidMode.SelectedIndex = parameter.nGeoidMode;
            filePathGeoidFile.setValue(parameter.szGeoidFile);
        }

        public CoordinateSystem_GeoidPar getGeoidParameter()
        {
            geoidParameter.bUse = checkButtonUse.Checked;
            // The selected index is stored as the mode with no mapping, which is the inverse of
            // setGeoidParameter.
            geoidParameter.nGeoidMode = dropDownGeoidMode.SelectedIndex;
            geoidParameter.szGeoidFile = filePathGeoidFile.getValue();

            return geoidParameter;
        }

        public override void initLanguageString()
        {
            LanguageManage.getString("edit_text_geoid_mode", "转换模式");
            LanguageManage.getString("string_geoid_mode_0", "双线性插值");
            LanguageManage.getString("string_geoid_mode_1", "双二次插值");
            LanguageManage.getString("string_geoid_mode_2", "双样条插值");
            LanguageManage.getString("edit_text_file_path", "文件路径");
            LanguageManage.getString("edit_text_geoid_file", "水准文件");
        }

        private void initControl()
        {
            panelControl.Controls.Clear();

            checkButtonUse = new GeoCheckButton(this.getString("string_use"));
            checkButtonUse.CheckedChanged += checkButton_CheckedChanged;

            dropDownGeoidMode = new GeoDropDownList(this.getString("edit_text_geoid_mode"));
            // The order of the items fixes the mode numbers: the first item is mode 0 and the
            // third is mode 2.
            dropDownGeoidMode.addItem(this.getString("string_geoid_mode_0"));
            dropDownGeoidMode.addItem(this.getString("string_geoid_mode_1"));
            dropDownGeoidMode.addItem(this.getString("string_geoid_mode_2"));

            filePathGeoidFile = new GeoEditFilePath(this.getString("edit_text_file_path"));
            // The filter has a label and a pattern list separated by '|', with the four extensions
            // joined by ';' in the pattern part.
            filePathGeoidFile.setFileFilter(string.Format("{0}(*.GGF,*.SGF,*.UGF,*.GSF)|*.GGF;*.SGF;*.UGF;*.GSF", this.getString("edit_text_file_path")));

            panelControl.Controls.Add(checkButtonUse);
            panelControl.Controls.Add(dropDownGeoidMode);
            panelControl.Controls.Add(filePathGeoidFile);
            panelControl.Size = new System.Drawing.Size(this.Width, this.Height);
            // The stacking matches the other coordinate panels but uses an 8 pixel gap, so
            // controls 30 high land at y 0, 38 and 76.
            int nPosY_Cur = 0;
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                GeoUserControl vControl = (GeoUserControl)panelControl.Controls[i];
                if (vControl.Visible)
                {
                    vControl.Location = new System.Drawing.Point(0, nPosY_Cur);
                    vControl.Size = new System.Drawing.Size(panelControl.Size.Width, vControl.Size.Height);
                    nPosY_Cur += vControl.Size.Height + 8;
                }
            }
        }
        private void checkButton_CheckedChanged(object sender, EventArgs e)
        {
            this.dropDownGeoidMode.Visible = this.checkButtonUse.Checked;
            // Only the list and the path follow the flag; nothing here hides the check button.
            this.filePathGeoidFile.Visible = this.checkButtonUse.Checked;
        }

        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            panelControl.Size = new System.Drawing.Size(this.Width, this.Height);
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                System.Windows.Forms.UserControl vControl = (System.Windows.Forms.UserControl)panelControl.Controls[i];
                vControl.Size = new System.Drawing.Size(panelControl.Size.Width, vControl.Size.Height);
            }
        }
    }
}
