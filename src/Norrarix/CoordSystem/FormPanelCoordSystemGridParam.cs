/*
 * Edits grid settings: a use flag and a grid file path. initControl builds both controls in
 * panelControl and stacks them once. The check button shows or hides the path, and the resize
 * handler stretches children to the panel width. setGridParameter copies the two fields into the
 * panel's own instance and into the controls; getGridParameter refills that instance from the
 * controls and returns it.
 */
using System;
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;

namespace Norrarix.CoordSystem
{
    public partial class FormPanelCoordSystemGridParam : GeoFormPanel
    {
        /// <summary>
        /// getGridParameter returns this object itself rather than a copy, so callers share it with
        /// the panel.
        /// </summary>
        CoordinateSystem_GridPar gridParameter = new CoordinateSystem_GridPar();
        private GeoCheckButton checkButtonUse;
        private GeoEditFilePath filePathGridFile;

        public FormPanelCoordSystemGridParam() : base()
        {
            InitializeComponent();
            initControl();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_COORD_SYSTEM_GridPar;
        }

        public override bool isZoomForm()
        {
            return true;
        }

        public void setGridParameter(CoordinateSystem_GridPar parameter)
        {
            gridParameter.bUse = parameter.bUse;
            gridParameter.szGridFile = parameter.szGridFile;

            checkButtonUse.Checked = parameter.bUse;
            filePathGridFile.setValue(parameter.szGridFile);
        }

        public CoordinateSystem_GridPar getGridParameter()
        {
            gridParameter.bUse = checkButtonUse.Checked;
            // The path is read even while its field is hidden, so a path entered earlier is still
            // returned with bUse false.
            gridParameter.szGridFile = filePathGridFile.getValue();

            return gridParameter;
        }

        public override void initLanguageString()
        {
            LanguageManage.getString("edit_text_geoid_file", "水准文件");
        }

        private void initControl()
        {
            panelControl.Controls.Clear();

            checkButtonUse = new GeoCheckButton(getString("string_use"));
            checkButtonUse.CheckedChanged += checkButton_CheckedChanged;

            filePathGridFile = new GeoEditFilePath(getString("edit_text_file_path"));
            // The path control takes its label from edit_text_file_path, while the filter's
            // description comes from edit_text_geoid_file.
            filePathGridFile.setFileFilter(string.Format("{0}(*.GGF,*.SGF,*.UGF,*.GSF)|*.GGF;*.SGF;*.UGF;*.GSF", this.getString("edit_text_geoid_file")));

            panelControl.Controls.Add(checkButtonUse);
            panelControl.Controls.Add(filePathGridFile);
            panelControl.Size = new System.Drawing.Size(this.Width, this.Height);
            int nPosY_Cur = 0;
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                GeoUserControl vControl = (GeoUserControl)panelControl.Controls[i];
                if (vControl.Visible)
                {
                    vControl.Location = new System.Drawing.Point(0, nPosY_Cur);
                    vControl.Size = new System.Drawing.Size(panelControl.Size.Width, vControl.Size.Height);
                    // Visible children are stacked from y 0 with a 10 pixel gap, each stretched to
                    // the panel width.
                    nPosY_Cur += vControl.Size.Height + 10;
                }
            }
        }
        private void checkButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only the path's visibility follows the flag, and nothing here hides the check
            // button.
            filePathGridFile.Visible = checkButtonUse.Checked;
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
