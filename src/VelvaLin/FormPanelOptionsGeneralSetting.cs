/*
 * Builds a settings panel that shows the stored length unit, distance decimals, angle format,
 * angle decimals, language and map background color, and writes them back. The constructor runs
 * the designer layout and then initControl, which rebuilds panelControl from the current
 * ConfigSystem values and stacks the controls top to bottom. While the panel is open, changing the
 * angle format refreshes the angle-decimal box. onClickButtonOK copies every control back into
 * ConfigSystem and saves it. The angle-decimal box shows the stored value plus the format's extra
 * digits, and saving subtracts them again.
 */
using Norrarix.Common;
using geo.basic.widget;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelvaLin
{
    public partial class FormPanelOptionsGeneralSetting : GeoFormPanel
    {
        GeoDropDownList dropDownListLengthUnit;
        GeoEditText editTextDistanceDecimal;
        GeoDropDownList dropDownListAngleFormat;
        GeoEditText editTextAngleDecimal;
        GeoDropDownList dropDownListLanguage;
        GeoDropDownList dropDownListBackgrounde;

        public FormPanelOptionsGeneralSetting()
        {
            InitializeComponent();
            this.initControl();
        }

        /// <summary>
        /// Pairs each text key that initControl later looks up with its default Chinese text; the
        /// returned strings are not kept.
        /// </summary>
        public override void initLanguageString()
        {
            Norrarix.Common.LanguageManage.getString("edit_text_length_unit", "长度单位");
            Norrarix.Common.LanguageManage.getString("string_unit_type_meter", "米");
            Norrarix.Common.LanguageManage.getString("edit_text_distance_decimal", "长度小数有效位数");
            Norrarix.Common.LanguageManage.getString("edit_text_angle_format", "角度显示格式");
            Norrarix.Common.LanguageManage.getString("string_angle_format_0", "度.分秒");
            Norrarix.Common.LanguageManage.getString("string_angle_format_1", "度:分:秒");
            Norrarix.Common.LanguageManage.getString("string_angle_format_2", "度°分′秒″");
            Norrarix.Common.LanguageManage.getString("string_angle_format_3", "度");
            Norrarix.Common.LanguageManage.getString("string_angle_format_5", "弧度");
            Norrarix.Common.LanguageManage.getString("edit_text_angle_decimal", "角度小数有效位数");
            Norrarix.Common.LanguageManage.getString("edit_text_language", "语言");
            Norrarix.Common.LanguageManage.getString("edit_text_map_backgrounde", "地图背景颜色");
            Norrarix.Common.LanguageManage.getString("string_white", "白色");
            Norrarix.Common.LanguageManage.getString("string_black", "黑色");
        }

        /// <summary>
        /// The designer leaves panelControl empty, so every setting control is created here, in the
        /// order they appear on screen.
        /// </summary>
        private void initControl()
        {
            // Clearing first leaves only the controls added below, which the layout loop at the
            // end of this method depends on.
            this.panelControl.Controls.Clear();

            this.dropDownListLengthUnit = new GeoDropDownList(this.getString("edit_text_length_unit"));
            this.dropDownListLengthUnit.addItem(this.getString("string_unit_type_meter"), 0);
            // The initial selection is the stored length unit type cast to an int and used as the
            // list index.
            this.dropDownListLengthUnit.SelectedIndex = (int)ConfigSystem.getInstance().getLenghtUnitType().getUnitType();
            this.panelControl.Controls.Add(this.dropDownListLengthUnit);

            this.editTextDistanceDecimal = new GeoEditText(this.getString("edit_text_distance_decimal"));
            this.editTextDistanceDecimal.setValue(ConfigSystem.getInstance().getDistanceDecimal());
            this.panelControl.Controls.Add(this.editTextDistanceDecimal);

            this.dropDownListAngleFormat = new GeoDropDownList(this.getString("edit_text_angle_format"));
            this.dropDownListAngleFormat.addItem(LanguageManage.getString("string_angle_format_0"), 0);
            this.dropDownListAngleFormat.addItem(LanguageManage.getString("string_angle_format_2"), 2);
            this.dropDownListAngleFormat.addItem(LanguageManage.getString("string_angle_format_3"), 3);
            this.dropDownListAngleFormat.addItem(LanguageManage.getString("string_angle_format_5"), 5);
            // The handler is attached after this initial selection is set, so setting it does not
            // trigger a refresh of the decimal box.
            this.dropDownListAngleFormat.SelectedIndex = (int)ConfigSystem.getInstance().getAngleFormatType().getFormatType();
            this.panelControl.Controls.Add(this.dropDownListAngleFormat);
            this.dropDownListAngleFormat.SelectedIndexChanged += new EventHandler(dropDownListAngleFormate_SelectedIndexChanged);

            this.editTextAngleDecimal = new GeoEditText(this.getString("edit_text_angle_decimal"));
            // The value shown is the stored angle decimals plus the current format's
            // getAddDigit(); with 3 stored and an add digit of 2, the box shows 5. onClickButtonOK
            // undoes this offset when saving.
            this.editTextAngleDecimal.setValue(ConfigSystem.getInstance().getAngleDecimal() + ConfigSystem.getInstance().getAngleFormatType().getAddDigit());
            this.panelControl.Controls.Add(this.editTextAngleDecimal);

            this.dropDownListLanguage = new GeoDropDownList(this.getString("edit_text_language"));

            // One LanguageType is built for each of auto, Chinese and English, and supplies both
            // the item's title and its value.
            var lt = new LanguageType(eLanguageType.LANGUAGE_TYPE_AUTO);
            this.dropDownListLanguage.addItem(lt.getTitle(), (int)lt.getLanguageType());
            lt = new LanguageType(eLanguageType.LANGUAGE_TYPE_CHINESE);
            this.dropDownListLanguage.addItem(lt.getTitle(), (int)lt.getLanguageType());
            lt = new LanguageType(eLanguageType.LANGUAGE_TYPE_ENGLISH);
            this.dropDownListLanguage.addItem(lt.getTitle(), (int)lt.getLanguageType());
            this.dropDownListLanguage.SelectedIndex = (int)ConfigSystem.getInstance().getLanguageType().getLanguageType();
            this.panelControl.Controls.Add(this.dropDownListLanguage);

            this.dropDownListBackgrounde = new GeoDropDownList(this.getString("edit_text_map_backgrounde"));
            this.dropDownListBackgrounde.addItem(this.getString("string_white"), Color.White.ToArgb());
            this.dropDownListBackgrounde.addItem(this.getString("string_black"), Color.Black.ToArgb());
            // The background selection is set from the stored color's ARGB integer.
            this.dropDownListBackgrounde.SelectedIndex = ConfigSystem.getInstance().getBackgroundColor().ToArgb();
            this.panelControl.Controls.Add(this.dropDownListBackgrounde);

            // Visible children are stacked at x = 0, each stretched to the panel's width, with a
            // 6-pixel gap: for heights 30 and 24, the first sits at y = 0, the second at y = 36,
            // and y reaches 66 for a third.
            int y = 0;
            for (int i = 0; i < this.panelControl.Controls.Count; i++)
            {
                // The cast throws if any child of panelControl is not a GeoUserControl.
                var child = (GeoUserControl)(this.panelControl.Controls[i]);
                if (child.Visible)
                {
                    child.Location = new Point(0, y);
                    child.Size = new Size(this.panelControl.Size.Width, child.Size.Height);
                    y = y + child.Size.Height + 6;
                }
            }
        }
        /// <summary>
        /// The new value comes from the stored decimals plus the newly chosen format's extra
        /// digits, so anything the user typed in the decimal box is replaced.
        /// </summary>
        private void dropDownListAngleFormate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards the case where the event fires before initControl has created the decimal
            // box.
            if (this.editTextAngleDecimal != null)
            {
                eAngleFormatType type = (eAngleFormatType)this.dropDownListAngleFormat.SelectedIndex;
                this.editTextAngleDecimal.setValue(ConfigSystem.getInstance().getAngleDecimal() + (new AngleFormatType(type)).getAddDigit());
            }
        }
        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_OPTIONS_GENERAL_SETTING;
        }
        public override bool isZoomForm()
        {
            return true;
        }
        /// <summary>
        /// Writes every control back to ConfigSystem, saves the configuration once at the end, and
        /// returns true in every case.
        /// </summary>
        public bool onClickButtonOK()
        {
            ConfigSystem.getInstance().setLenghtUnitType((eLengthUnitType)this.dropDownListLengthUnit.SelectedIndex);
            ConfigSystem.getInstance().setDistanceDecimal(this.editTextDistanceDecimal.getIntValue());
            // The format must be stored before the angle decimals, because the next line subtracts
            // the add digit of the format read back from ConfigSystem. If the box shows 5 and the
            // new format adds 2, the saved value is 3.
            ConfigSystem.getInstance().setAngleFormatType((eAngleFormatType)(this.dropDownListAngleFormat.SelectedIndex));
            ConfigSystem.getInstance().setAngleDecimal(this.editTextAngleDecimal.getIntValue() - ConfigSystem.getInstance().getAngleFormatType().getAddDigit());
            ConfigSystem.getInstance().setLanguageType((eLanguageType)this.dropDownListLanguage.SelectedIndex);
            // The selected index is passed to Color.FromArgb as an ARGB integer.
            ConfigSystem.getInstance().setBackgroundColor(Color.FromArgb(this.dropDownListBackgrounde.SelectedIndex));
            ConfigSystem.getInstance().SaveConfig();

            return true;
        }
    }
}
