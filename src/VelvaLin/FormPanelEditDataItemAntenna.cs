/*
 * Edits an antenna height parameter: how the antenna was measured, the measured height, and which
 * antenna from a shared library applies. The resulting antenna height is shown in a read-only box.
 * The antenna list is filled from the AntennaInfoManage singleton, and the title bar's add, edit
 * and delete buttons change that library through a detail dialog, saving its configuration after
 * each change. getAntennaParameter builds a new parameter from the current controls, and the
 * change handlers call it as well to recompute the displayed height. The antenna list stays empty
 * until setAntennaParameter or one of the library actions fills it.
 */
using geo.basic;
using geo.basic.Interface;
using geo.basic.widget;
using Norrarix.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace VelvaLin
{
    public class FormPanelEditDataItemAntenna : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// Holds the add, edit and delete image buttons; the antenna-type handler rebuilds them
        /// whenever the selection changes.
        /// </summary>
        private GeoImgTitileLabel titleLabel;
        private GeoDropDownList dropDownListMeasureType;
        private GeoEditText editTextMeasureHeight;
        private GeoDropDownList dropDownListAntennaType;
        /// <summary>
        /// Read-only display of the height derived by AntennaHeightParam, refreshed by the change
        /// handlers.
        /// </summary>
        private GeoEditText editTextAntennaHeight;
        private System.ComponentModel.IContainer components;
        private GeoCustomPanel panelControl;

        public FormPanelEditDataItemAntenna()
        {
            InitializeComponent();
            initControl();
        }

        /// <summary>
        /// Each call passes a key and a default text, the same keys later read through getString in
        /// initControl and OnCilckCallBack. The returned strings are discarded.
        /// </summary>
        public override void initLanguageString()
        {
            LanguageManage.getString("edit_text_antenna_measure_type", "天线量取方式");
            LanguageManage.getString("edit_text_antenna_measure_height", "天线量取高");
            LanguageManage.getString("edit_text_antenna_param", "天线参数");
            LanguageManage.getString("edit_text_antenna_name", "天线类型");
            LanguageManage.getString("edit_text_antenna_height", "天线高");
            LanguageManage.getString("string_delete_antenna_param", "确定删除天线参数");
        }
        /// <summary>
        /// Builds the controls in display order: measure type, measured height, title bar, antenna
        /// type, then derived height.
        /// </summary>
        private void initControl()
        {
            this.panelControl.Controls.Clear();

            dropDownListMeasureType = new GeoDropDownList(getString("edit_text_antenna_measure_type"));
            // Items are added in enum order: Pole, Upright, Slanting, AltimetryTablet.
            // setAntennaParameter and getAntennaParameter cast between SelectedIndex and
            // EAntennaMeasureType, so each item's id is its enum value.
            AntennaMeasureType antennaMeasureType = new AntennaMeasureType(EAntennaMeasureType.Pole);
            dropDownListMeasureType.addItem(antennaMeasureType.getTitle(), (int)antennaMeasureType.getMeasureType());

            antennaMeasureType = new AntennaMeasureType(EAntennaMeasureType.Upright);
            dropDownListMeasureType.addItem(antennaMeasureType.getTitle(), (int)antennaMeasureType.getMeasureType());

            antennaMeasureType = new AntennaMeasureType(EAntennaMeasureType.Slanting);
            dropDownListMeasureType.addItem(antennaMeasureType.getTitle(), (int)antennaMeasureType.getMeasureType());

            antennaMeasureType = new AntennaMeasureType(EAntennaMeasureType.AltimetryTablet);
            dropDownListMeasureType.addItem(antennaMeasureType.getTitle(), (int)antennaMeasureType.getMeasureType());

            this.panelControl.Controls.Add(dropDownListMeasureType);

            editTextMeasureHeight = new GeoEditText(getString("edit_text_antenna_measure_height"));
            this.panelControl.Controls.Add(editTextMeasureHeight);
            // Editing the measured height recomputes the displayed antenna height.
            editTextMeasureHeight.TextChanged += editTextAntennaHeight_TextChanged;

            titleLabel = new GeoImgTitileLabel(getString("edit_text_antenna_param"));
            // These three buttons are only the initial set;
            // dropDownListAntennaType_SelectedIndexChanged replaces them.
            titleLabel.addButton(new GeoImageButton(eMainMenuType.BUTTON_ADD,this));
            titleLabel.addButton(new GeoImageButton(eMainMenuType.BUTTON_EDIT, this));
            titleLabel.addButton(new GeoImageButton(eMainMenuType.BUTTON_DELETE, this));
            this.panelControl.Controls.Add(titleLabel);

            dropDownListAntennaType = new GeoDropDownList(getString("edit_text_antenna_name"));
            this.panelControl.Controls.Add(dropDownListAntennaType);
            // The -1 passed here is the same id that updateAntennaParamItem gives its none entry.
            dropDownListAntennaType.setDefaltSelect(-1);

            editTextAntennaHeight = new GeoEditText(getString("edit_text_antenna_height"));
            // The antenna height is derived, never typed, so its box is disabled.
            editTextAntennaHeight.Enabled = false;
            this.panelControl.Controls.Add(editTextAntennaHeight);
            //天线名称发生改变时，切换编辑界面
            dropDownListAntennaType.SelectedIndexChanged += dropDownListAntennaType_SelectedIndexChanged;
            // The measure type also changes the derived height, so it shares the measured-height
            // handler.
            dropDownListMeasureType.SelectedIndexChanged += editTextAntennaHeight_TextChanged;

            this.panelControl.updateControl();
        }
        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_DATA_ANTENNA;
        }
        /// <summary>
        /// OpenFrom in FormPanelEditDataItem checks this to stretch the panel over its whole
        /// panelMain.
        /// </summary>
        public override bool isZoomForm()
        {
            return true;
        }

        /// <summary>
        /// Rebuilds the antenna list from the library, giving each entry its library index as id
        /// and appending a none entry with id -1. It then restores the previous selection by its
        /// text. For example, a library of two antennas gives three items, with ids 0, 1 and -1.
        /// </summary>
        private void updateAntennaParamItem()
        {
            string strAntenna = dropDownListAntennaType.getTextValue();
            dropDownListAntennaType.clear();
            for (int i = 0; i < AntennaInfoManage.GetInstance().size(); i++)
            {
                dropDownListAntennaType.addItem(AntennaInfoManage.GetInstance().get(i).StrType, i);
            }
            dropDownListAntennaType.addItem(getString("string_none"), -1);
            dropDownListAntennaType.setTextValue(strAntenna);
        }

        /// <summary>
        /// Loads a record's parameter into the controls; parameter must not be null. The record's
        /// antenna is first offered to the library, and the configuration is saved only when add
        /// reports true. As a result, the list rebuilt afterwards contains that antenna, and
        /// selecting it by name can succeed.
        /// </summary>
        public void setAntennaParameter(AntennaHeightParam parameter)
        {
            tagDeviceInfoAntenna param = parameter.getAntennaInfo();
             if (AntennaInfoManage.GetInstance().add(param))
             {
                 AntennaInfoManage.GetInstance().saveConfig();
             }
             updateAntennaParamItem();
             // Relies on the enum-order item list described in initControl.
             dropDownListMeasureType.SelectedIndex = (int)parameter.getType();
             editTextMeasureHeight.setValue(parameter.getMeasureHeight());
             dropDownListAntennaType.setTextValue(parameter.getAntennaInfo().StrType);
        }

        /// <summary>
        /// Builds a fresh parameter from the live controls on every call; nothing is cached. The
        /// antenna is looked up by the selected text, so the none entry or an unknown name yields
        /// whatever the library returns for it. The selection handler tests that result against
        /// null.
        /// </summary>
        public AntennaHeightParam getAntennaParameter()
        { 
            AntennaHeightParam parameter = new AntennaHeightParam();
            parameter.setType((EAntennaMeasureType)dropDownListMeasureType.SelectedIndex);
            parameter.setMeasureHeight(editTextMeasureHeight.getDoubleValue());
            parameter.setAntennaInfo(AntennaInfoManage.GetInstance().get(dropDownListAntennaType.getTextValue()));
            return parameter;
        }

        /// <summary>
        /// Although named for the antenna-height box, this handler is attached to the
        /// measured-height box and the measure-type list. It recomputes the derived height from a
        /// freshly built parameter.
        /// </summary>
        private void editTextAntennaHeight_TextChanged(object sender, EventArgs e)
        {
            AntennaHeightParam param = getAntennaParameter();
            editTextAntennaHeight.setUnitDoubleValue(param.getAntennaHeight());
        }
        /// <summary>
        /// Edit and delete are offered only when the selected name resolves to a library entry,
        /// while add is always present. The derived height is then recomputed, because the antenna
        /// affects it.
        /// </summary>
        private void dropDownListAntennaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            titleLabel.clear();
            titleLabel.addButton(new GeoImageButton(eMainMenuType.BUTTON_ADD, this));
            if (AntennaInfoManage.GetInstance().get(dropDownListAntennaType.getTextValue()) != null)
            {
                titleLabel.addButton(new GeoImageButton(eMainMenuType.BUTTON_EDIT, this));
                titleLabel.addButton(new GeoImageButton(eMainMenuType.BUTTON_DELETE, this));
            }

            AntennaHeightParam param = getAntennaParameter();
            editTextAntennaHeight.setUnitDoubleValue(param.getAntennaHeight());
        }

        /// <summary>
        /// Handles the title-bar buttons. Each action on an existing antenna first looks it up by
        /// the selected name and does nothing when no entry matches.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            switch (nMenuType)
            {
                // Shows the selected antenna's details; the dialog result is ignored and nothing
                // is saved.
                case eMainMenuType.BUTTON_ANTENNA_INFO:
                    {
                        tagDeviceInfoAntenna param = AntennaInfoManage.GetInstance().get(dropDownListAntennaType.getTextValue());
                        if (param == null)
                        {
                            return;
                        }
                        FormPanelAntennaDetailInfo from = new FormPanelAntennaDetailInfo();
                        from.setAntennaInfo(param);
                        GeoSemiDialogForm form = new GeoSemiDialogForm(from);
                        form.ShowDialog();
                    }
                    break;
                // Opens an empty detail dialog. Only on OK, and only if the library accepts the
                // new entry, is the configuration saved, the list rebuilt and the new antenna
                // selected.
                case eMainMenuType.BUTTON_ADD:
                    {
                        FormPanelAntennaDetailInfo from = new FormPanelAntennaDetailInfo();
                        GeoSemiDialogForm form = new GeoSemiDialogForm(from);
                        if (DialogResult.OK == form.ShowDialog())
                        {
                            if (AntennaInfoManage.GetInstance().add(from.getAntennaInfo()))
                            {
                                AntennaInfoManage.GetInstance().saveConfig();
                                updateAntennaParamItem();
                                dropDownListAntennaType.setTextValue(from.getAntennaInfo().StrType);
                            }
                        }
                    }
                    
                    break;
                case eMainMenuType.BUTTON_EDIT:
                    {
                        tagDeviceInfoAntenna param = AntennaInfoManage.GetInstance().get(dropDownListAntennaType.getTextValue());
                        if (param == null)
                        {
                            return;
                        }
                        FormPanelAntennaDetailInfo from = new FormPanelAntennaDetailInfo();
                        from.setAntennaInfo(param);
                        GeoSemiDialogForm form = new GeoSemiDialogForm(from);
                        if (DialogResult.OK == form.ShowDialog())
                        {
                            // Copies the edited values into the existing library object rather
                            // than replacing it, so the library keeps the same entry.
                            param.StrType = from.getAntennaInfo().StrType;
                            param.DH = from.getAntennaInfo().DH;
                            param.DR = from.getAntennaInfo().DR;
                            param.DHl1 = from.getAntennaInfo().DHl1;
                            param.DHl2 = from.getAntennaInfo().DHl2;
                            AntennaInfoManage.GetInstance().saveConfig();
                            // The rebuild restores the old selected text, which a rename no longer
                            // matches, so the new name is selected explicitly afterwards.
                            updateAntennaParamItem();
                            string strName = param.StrType;
                            dropDownListAntennaType.setTextValue(strName);
                        }

                    }
                    break;
                case eMainMenuType.BUTTON_DELETE:
                    {
                        tagDeviceInfoAntenna param = AntennaInfoManage.GetInstance().get(dropDownListAntennaType.getTextValue());
                        if (param == null)
                        {
                            return;
                        }
                        // Asks for confirmation, naming the antenna in brackets after the prompt.
                        // Only OK removes it, saves the configuration and rebuilds the list.
                        if (DialogResult.OK == GeoMessageBox.Show($"{getString("string_delete_antenna_param")}[{param.StrType}]?"))
                        {
                            AntennaInfoManage.GetInstance().remove(param);
                            AntennaInfoManage.GetInstance().saveConfig();
                            updateAntennaParamItem();
                        }
                    }
                    break;
                // These menu types need no action in this panel.
                case eMainMenuType.BUTTON_SELECT:
                    break;

                case eMainMenuType.BUTTON_SETTING:
                    break;

                case eMainMenuType.BUTTON_ZOOM_ALL:
                    break;

                case eMainMenuType.BUTTON_SATELLITE_QUALITY:
                    break;

                case eMainMenuType.BUTTON_ANTENNA_LIBRARY:
                    break;
                default:
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a single panel anchored on all sides fills the 500 by 300 client area
        /// and holds every control built in initControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new GeoCustomPanel();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(500, 300);
            this.panelControl.TabIndex = 11;
            // 
            // FormPanelEditDataItemAntenna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelEditDataItemAntenna";
            this.Text = "OptionsGeneralSetting";
            this.ResumeLayout(false);
        }
    }
}
