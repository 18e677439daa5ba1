/*
 * Lets the user choose export formats and a destination, then writes the selected results through
 * NetAdjustManage. initControl fills the path from the saved configuration or a project Export
 * folder, takes the name from the project, and adds format check boxes that all start checked.
 * exportItem_CheckBox runs whenever a box in the panel changes and keeps the select button's label
 * in step. On OK the form validates the directory and name, saves a changed directory in
 * ConfigSystem, and builds the target folder from path plus name. It then derives each file name
 * from its format label and reports which files were written before notifying the listener.
 */
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;
using System.Collections.Generic;

namespace VelvaLin
{
    /// <summary>
    /// 结果数据导出
    /// </summary>
    public partial class FormPanelResultExport : GeoFormPanel
    {
        private geo.basic.widget.GeoCheckBox checkBoxExportCass;
        private geo.basic.widget.GeoCheckBox checkBoxExportCot;
        private geo.basic.widget.GeoCheckBox checkBoxExportSP;
        private geo.basic.widget.GeoCheckBox checkBoxExportQRCode;
        private geo.basic.widget.GeoCheckBox checkBoxExportCad;
        private geo.basic.widget.GeoCheckBox checkBoxExportAdjustHtml;
        private geo.basic.widget.GeoCheckBox checkBoxExportParamHtml;

        public FormPanelResultExport()
        {
            InitializeComponent();
            initControl();
        }

        public override void initLanguageString()
        {
            LanguageManage.getString("edit_text_export_path", "导出路径");
            LanguageManage.getString("edit_text_export_file_name", "导出文件");
            LanguageManage.getString("string_export_path_no_exists", "导出路径目录不存在！");
            LanguageManage.getString("string_export_file_name_exists", "导出文件已存在，是否覆盖？");
            LanguageManage.getString("string_file_name_is_empty", "文件不能为空！");
            LanguageManage.getString("string_export_failed", "导出文件失败！");
            LanguageManage.getString("string_export_succeed", "导出文件成功：");

            LanguageManage.getString("string_export_data_format", "数据格式");
            LanguageManage.getString("string_export_format_cass", "南方CASS(.dat)[点名,编码,东坐标,北坐标,高程]");
            LanguageManage.getString("string_export_format_cot", "控制点参数文件(.cot)");
            LanguageManage.getString("string_export_format_sp", "坐标参数文件(.sp)");
            LanguageManage.getString("string_export_format_qr_code", "坐标参数二维码(.jpg)");
            LanguageManage.getString("string_export_format_cad", "AutoCAD文件(.dxf)");
            LanguageManage.getString("string_export_format_adjust_html", "网平差报告(.html)");
            LanguageManage.getString("string_export_format_param_html", "转换参数报告(.html)");
        }

        private void initControl()
        {
            panelControl.Controls.Clear();

            filePathProjectPath.Text = getString("edit_text_export_path");
            // An empty saved path falls back to the project folder plus \Export, which is created
            // here so the directory check on OK passes.
            string path = ConfigSystem.getInstance().getExportDataPath();
            if (path.Length <= 0)
            {
                path = ProjectManage.GetInstance().getProjectPath() + "\\Export";
                CommonFunction.CreateDirectory(path);
            }
            filePathProjectPath.setValue(path);
            // The default export name is the project name; on OK it becomes a subfolder of the
            // chosen path.
            filePathExportName.Text = getString("edit_text_export_file_name");
            filePathExportName.setValue(ProjectManage.GetInstance().getProjectName());

            // Captions come from the format labels. In buttonOk_Click the same labels, cut at '('
            // and given an extension, become the exported file names.
            checkBoxExportCass = new GeoCheckBox(LanguageManage.getString("string_export_format_cass"));
            checkBoxExportCot = new GeoCheckBox(LanguageManage.getString("string_export_format_cot"));
            checkBoxExportSP = new GeoCheckBox(LanguageManage.getString("string_export_format_sp"));
            checkBoxExportQRCode = new GeoCheckBox(LanguageManage.getString("string_export_format_qr_code"));
            checkBoxExportCad = new GeoCheckBox(LanguageManage.getString("string_export_format_cad"));
            checkBoxExportAdjustHtml = new GeoCheckBox(LanguageManage.getString("string_export_format_adjust_html"));
            checkBoxExportParamHtml = new GeoCheckBox(LanguageManage.getString("string_export_format_param_html"));

            panelControl.Controls.Add(new GeoImgTitileLabel(getString("string_export_data_format")));
            panelControl.Controls.Add(checkBoxExportCass);
            panelControl.Controls.Add(checkBoxExportCot);
            panelControl.Controls.Add(checkBoxExportSP);
            panelControl.Controls.Add(checkBoxExportQRCode);
            panelControl.Controls.Add(checkBoxExportAdjustHtml);
            panelControl.Controls.Add(checkBoxExportParamHtml);

            // Every box in the panel is checked before its handler is subscribed, so these
            // assignments do not run exportItem_CheckBox. The select-all logic and the
            // at-least-one check on OK only see check boxes that are in panelControl.Controls.
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                if (panelControl.Controls[i] is GeoCheckBox)
                {
                    ((GeoCheckBox)panelControl.Controls[i]).Checked = true;
                    ((GeoCheckBox)panelControl.Controls[i]).CheckedChanged += new System.EventHandler(exportItem_CheckBox);
                }
            }

            // Called once by hand to set the select button's label for the all-checked start
            // state, since no CheckedChanged handler ran during setup.
            exportItem_CheckBox(this, System.EventArgs.Empty);

            panelControl.updateControl();

        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.FUNCTION_TYPE_DATA_EXPORT;
        }

        public override bool isZoomForm()
        {
            return true;
        }


        /// <summary>
        /// The label shows what the button will do next: with every box checked it offers
        /// select-none, otherwise select-all. A panel with no check boxes counts as all checked.
        /// </summary>
        private void exportItem_CheckBox(object sender, System.EventArgs e)
        {
            bool isAllChecked = true;
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                if (panelControl.Controls[i] is GeoCheckBox && !((GeoCheckBox)panelControl.Controls[i]).Checked)
                {
                    isAllChecked = false;
                    break;
                }
            }

            if (isAllChecked)
            {
                buttonSelect.Text = LanguageManage.getString("button_select_none");
            }
            else
            {
                buttonSelect.Text = LanguageManage.getString("button_select_all");
            }
        }

        /// <summary>
        /// Returns without any message when no box in the panel is checked.
        /// </summary>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            bool isChecked = false;
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                if (panelControl.Controls[i] is GeoCheckBox && ((GeoCheckBox)panelControl.Controls[i]).Checked)
                {
                    isChecked = true;
                    break;
                }
            }
            if (!isChecked)
            {
                return;
            }

            // A missing directory stops the export. An existing one that differs from the saved
            // setting is stored and saved, so the next open starts there.
            string exportPath = filePathProjectPath.getValue();
            if (!System.IO.Directory.Exists(exportPath))
            {
                GeoMessageBox.Show(getString("string_export_path_no_exists"), System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore);
                return;
            }
            else if (!exportPath.Equals(ConfigSystem.getInstance().getExportDataPath()))
            {
                ConfigSystem.getInstance().setExportDataPath(exportPath);
                ConfigSystem.getInstance().SaveConfig();
            }

            // Only a zero-length name is rejected; the name gets no other check.
            string exportName = filePathExportName.getTextValue();
            if (exportName.Length <= 0)
            {
                GeoMessageBox.Show(getString("string_file_name_is_empty"), System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore);
                return;
            }

            // The exports go into a folder named after exportName inside the chosen path, e.g. Out
            // plus Site1 gives Out\Site1. If that folder already exists, the user must answer OK
            // to the overwrite prompt; any other answer cancels.
            exportPath = exportPath + "\\" + exportName;
            if ((System.IO.Directory.Exists(exportPath) && System.Windows.Forms.DialogResult.OK != GeoMessageBox.Show(getString("string_export_file_name_exists"))))
            {
                return;
            }

            // Collects only the names whose export call returned true, for the result message.
            List<string> exportFiles = new List<string>();

            // From here on exportName is reused for each output file name, and the user-entered
            // name survives only inside exportPath. A label is cut at its first '(' only when that
            // sits past index 0; a label without '(' keeps its full text.
            if (checkBoxExportCass.Checked)
            {
                exportName = LanguageManage.getString("string_export_format_cass");
                if (exportName.IndexOf('(') > 0)
                {
                    exportName = exportName.Substring(0, exportName.IndexOf('('));
                }
                exportName = exportName + ".dat";
                if (NetAdjustManage.GetInstance().exportCass(exportPath, exportName))
                {
                    exportFiles.Add(exportName);
                }
            }

            if (checkBoxExportCot.Checked)
            {
                exportName = LanguageManage.getString("string_export_format_cot");
                if (exportName.IndexOf('(') > 0)
                {
                    exportName = exportName.Substring(0, exportName.IndexOf('('));
                }
                exportName = exportName + ".cot";
                if (NetAdjustManage.GetInstance().exportCot(exportPath, exportName))
                {
                    exportFiles.Add(exportName);
                }
            }

            if (checkBoxExportSP.Checked)
            {
                exportName = LanguageManage.getString("string_export_format_sp");
                if (exportName.IndexOf('(') > 0)
                {
                    exportName = exportName.Substring(0, exportName.IndexOf('('));
                }
                exportName = exportName + ".SP";
                if (NetAdjustManage.GetInstance().exportSp(exportPath, exportName))
                {
                    exportFiles.Add(exportName);
                }
            }

            if (checkBoxExportQRCode.Checked)
            {
                exportName = LanguageManage.getString("string_export_format_qr_code");
                if (exportName.IndexOf('(') > 0)
                {
                    exportName = exportName.Substring(0, exportName.IndexOf('('));
                }
                exportName = exportName + ".jpg";
                if (NetAdjustManage.GetInstance().exportQRCode(exportPath, exportName))
                {
                    exportFiles.Add(exportName);
                }
            }

            if (checkBoxExportCad.Checked)
            {
                exportName = LanguageManage.getString("string_export_format_cad");
                if (exportName.IndexOf('(') > 0)
                {
                    exportName = exportName.Substring(0, exportName.IndexOf('('));
                }
                exportName = exportName + ".dxf";

            }

            if (checkBoxExportAdjustHtml.Checked)
            {
                // For example, 网平差报告(.html) is cut to 网平差报告 and becomes 网平差报告.html.
                exportName = LanguageManage.getString("string_export_format_adjust_html");
                if (exportName.IndexOf('(') > 0)
                {
                    exportName = exportName.Substring(0, exportName.IndexOf('('));
                }
                exportName = exportName + ".html";
                if (NetAdjustManage.GetInstance().exportAdjustHtml(exportPath, exportName))
                {
                    exportFiles.Add(exportName);
                }
            }

            // Both HTML reports use .html, so only their different labels keep the two file names
            // apart.
            if (checkBoxExportParamHtml.Checked)
            {
                exportName = LanguageManage.getString("string_export_format_param_html");
                if (exportName.IndexOf('(') > 0)
                {
                    exportName = exportName.Substring(0, exportName.IndexOf('('));
                }
                exportName = exportName + ".html";
                if (NetAdjustManage.GetInstance().exportConvertHtml(exportPath, exportName))
                {
                    exportFiles.Add(exportName);
                }
            }

            // A failure message appears only when no file was written. Otherwise each written name
            // is listed on its own line after the success text.
            if (exportFiles.Count <= 0)
            {
                GeoMessageBox.Show(getString("string_export_failed"), System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore);
            }
            else
            {
                string result = getString("string_export_succeed");
                for (int i = 0; i < exportFiles.Count; i++)
                {
                    result += "\r\n" + exportFiles[i];
                }
                GeoMessageBox.Show(result, System.Windows.Forms.MessageBoxButtons.OK);
            }

            // The listener is notified after the message whether or not any file was written. The
            // early returns above skip this step, which keeps the dialog open.
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
            
        }

        /// <summary>
        /// Closes without exporting and without changing the saved path.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        /// <summary>
        /// Checks every box when at least one is unchecked, otherwise clears them all. Each change
        /// raises exportItem_CheckBox, so the button label flips too. For example, with one box
        /// unchecked, all become checked and the label turns to select-none.
        /// </summary>
        private void buttonSelect_Click(object sender, System.EventArgs e)
        {
            bool isAllChecked = true;
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                if (panelControl.Controls[i] is GeoCheckBox && !((GeoCheckBox)panelControl.Controls[i]).Checked)
                {
                    isAllChecked = false;
                    break;
                }
            }
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                if (panelControl.Controls[i] is GeoCheckBox)
                {
                    ((GeoCheckBox)panelControl.Controls[i]).Checked = !isAllChecked ;
                }
            }
        }
    }
}
