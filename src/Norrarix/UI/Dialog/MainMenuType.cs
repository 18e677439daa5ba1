/*
 * Maps one eMainMenuType value to the text and images a menu entry or window shows for it, reading
 * every string and image through LanguageManage. The constructor stores the value in menuType, and
 * each getter switches on that field at call time, so assigning the public field later changes
 * what all getters return. getTitle turns the type into a string key and looks it up. getFromTitle
 * and getIconSelect fall back to getTitle and getIcon for types they do not list, while
 * getIconFrom has no fallback and returns null. The static initLanguageString passes
 * LanguageManage each key with a Chinese default text and does not depend on any instance.
 */
using Norrarix.Common;

namespace Norrarix.UI.Dialog
{
    /// <summary>
    /// Each instance wraps exactly one menu type and keeps no other state. Two instances built from
    /// the same value therefore produce the same title text and request the same image keys.
    /// </summary>
    public class MainMenuType
    {
        /// <summary>
        /// 菜单类型
        /// </summary>
        public eMainMenuType menuType = eMainMenuType.MENU_TYPE_NULL;

        /// <summary>
        /// The value is not checked. A type that no switch lists still constructs, and then reads
        /// as the string_unkown title with the nav_about.png icon, and as null from getIconFrom.
        /// </summary>
        public MainMenuType(eMainMenuType menuType)
        {
            // The field initializer's MENU_TYPE_NULL is replaced here. It remains only if the
            // field is later reset to it.
            this.menuType = menuType;
        }

        /// <summary>
        /// Returns the field as it is now. This can differ from the constructor argument if
        /// menuType was assigned directly since.
        /// </summary>
        public eMainMenuType getMenuType()
        {
            // Read straight from the public field, with no copy or conversion.
            return this.menuType;
        }

        /// <summary>
        /// Calls the two-argument LanguageManage.getString with a key and a Chinese default text,
        /// and discards every result. The calls matter only for what LanguageManage does with each
        /// key and default pair. The keys follow roughly the grouping getTitle uses, but not every
        /// key getTitle reads is passed here. button_add, button_exit, button_import,
        /// button_calculate and string_unkown, among others, appear only in the one-argument
        /// lookups. A key added to getTitle gets a default here only if a matching line is also
        /// added.
        /// </summary>
        public static void initLanguageString()
        {
            // Main tab keys, one per MENU_TYPE_MAIN_* case in getTitle. The test type has no key,
            // because getTitle returns a fixed string for it.
            LanguageManage.getString("string_main_menu_project", "项目管理");
            LanguageManage.getString("string_main_menu_survey", "测量");
            LanguageManage.getString("string_main_menu_gnss_static", "基线解算");
            LanguageManage.getString("string_main_menu_gnss_ppk", "PPK解算");
            LanguageManage.getString("string_main_menu_setting", "设置");
            LanguageManage.getString("string_main_menu_tools", "工具");
            LanguageManage.getString("string_main_menu_help", "帮助");

            // Project-management keys read by the new, open and project-info cases of getTitle.
            // getFromTitle also reads the new-project key directly.
            LanguageManage.getString("string_menu_project_new", "新建项目");
            LanguageManage.getString("string_menu_project_open", "打开其他项目");
            LanguageManage.getString("string_menu_project_info", "项目属性");

            // Software-menu keys. The spellings, such as feekback, are part of the key and must
            // match the strings in getTitle exactly for the lookup to find the same entry.
            LanguageManage.getString("string_menu_software_setting", "软件设置");
            LanguageManage.getString("string_menu_software_register", "软件注册");
            LanguageManage.getString("string_menu_software_feekback", "意见反馈");
            LanguageManage.getString("string_menu_software_check_update", "检查更新");
            LanguageManage.getString("string_menu_software_about", "关于");

            // The only settings key in this block. It is read by MENU_TYPE_OPTIONS_GENERAL_SETTING
            // in getTitle.
            LanguageManage.getString("string_menu_setting_general", "常规设置");

            // In getTitle the coord_system and control_level keys each serve two menu types, the
            // SETTING_ and PROJECT_INFO_ variants, so one text change here affects both.
            LanguageManage.getString("string_menu_project_info_basic", "基本信息");
            LanguageManage.getString("string_menu_project_info_coord_system", "坐标系统");
            LanguageManage.getString("string_menu_project_info_control_level", "控制网等级");

            // Keys for the data list views read by getTitle.
            LanguageManage.getString("string_menu_observe_data_list", "观测数据");
            LanguageManage.getString("string_menu_ephemeris_data_list", "星历数据");
            LanguageManage.getString("string_menu_base_line_data_list", "基线简表");
            LanguageManage.getString("string_menu_repetition_base_line_list", "重复基线");
            LanguageManage.getString("string_menu_closed_ring_list", "闭合环");
            // string_menu_solution_map and string_menu_survey_map below share the same default
            // text but remain separate keys.
            LanguageManage.getString("string_menu_solution_map", "图形");

            // Coordinate-system parameter keys. Each is read by one MENU_TYPE_COORD_SYSTEM_* case
            // in getTitle.
            LanguageManage.getString("string_menu_coord_system_elipsoid", "椭球参数");
            LanguageManage.getString("string_menu_coord_system_project", "投影参数");
            LanguageManage.getString("string_menu_coord_system_seven", "七参数");
            LanguageManage.getString("string_menu_coord_system_four", "四参数");
            LanguageManage.getString("string_menu_coord_system_height_fitting", "高程拟合参数");
            LanguageManage.getString("string_menu_coord_system_vertical_balancing", "垂直平差参数");
            LanguageManage.getString("string_menu_coord_system_geoid_par", "水准文件参数");
            LanguageManage.getString("string_menu_coord_system_grid_par", "网格模型参数");
            LanguageManage.getString("string_menu_coord_system_correct", "平移参数参数");

            //测量
            LanguageManage.getString("string_menu_survey_point_library", "坐标点库");
            // Has the same default text as string_menu_solution_map. getTitle reads this key only
            // for MENU_TYPE_SURVEY_MAP.
            LanguageManage.getString("string_menu_survey_map", "图形");
            // getTitle reads this key for both MENU_TYPE_SATELLITE_QUALITY and
            // BUTTON_SATELLITE_QUALITY.
            LanguageManage.getString("string_menu_satellite_quality", "卫星时序图");

            //数据编辑
            LanguageManage.getString("button_antenna_info", "天线详细信息");
            // These button_ keys use the same naming as the generic button keys, but unlike those
            // they get a default text here.
            LanguageManage.getString("button_antenna_library", "天线参数管理");
            LanguageManage.getString("button_get_coord_form_file_record", "文件记录坐标");
            LanguageManage.getString("button_get_coord_form_single", "单点平均坐标");

            // The dyamic spelling is part of the key string and matches the lookup in getTitle.
            LanguageManage.getString("button_switch_to_static", "转为静态");
            LanguageManage.getString("button_switch_to_dyamic", "转换动态");
            LanguageManage.getString("button_set_to_control_point", "用作已知点");

            //基线计算
            LanguageManage.getString("button_observe_edit", "观测站编辑");
            LanguageManage.getString("button_baseline_enable", "启用基线");
            LanguageManage.getString("button_baseline_disable", "禁用基线");
            LanguageManage.getString("button_baseline_setting", "解算设置");
            // In getTitle, BUTTON_BASELINE_RESLOVE reads this _select key. There is no key named
            // after the plain enum member.
            LanguageManage.getString("button_baseline_reslove_select", "重新解算选中基线");
            LanguageManage.getString("button_baseline_reslove_all", "重新解算所有基线");
            LanguageManage.getString("button_baseline_reslove_undo", "解算未处理基线");
            LanguageManage.getString("button_baseline_reslove_unqualified", "重新解算不合格基线");
            LanguageManage.getString("button_baseline_reslove_failed", "重新解算失败基线");
            LanguageManage.getString("button_baseline_abort", "中止解算");
            LanguageManage.getString("button_baseline_point_swap", "端点交换");
            LanguageManage.getString("button_baseline_info", "基线信息");
            LanguageManage.getString("button_baseline_report", "基线报告");
            LanguageManage.getString("button_baseline_quality", "残差序列图");

            //常规
            LanguageManage.getString("string_menu_data_antenna", "天线高信息");
            LanguageManage.getString("string_menu_data_datum_coord", "基准坐标");

            //功能
            LanguageManage.getString("string_menu_baseline_slove", "基线解算");
            // string_menu_baseline_slove has the same default text as
            // string_main_menu_gnss_static, but getTitle reads it for FUNCTION_TYPE_BASE_SOLUTION,
            // not for the main tab.
            LanguageManage.getString("string_menu_net_adjustment", "网平差处理");
            LanguageManage.getString("string_menu_net_adjustment_report", "平差报告");

            // The static, PPK and network-adjustment settings keys, each read by the matching
            // FUNCTION_TYPE_*_SETTING case.
            LanguageManage.getString("string_menu_static_slove_setting", "解算设置");
            LanguageManage.getString("string_menu_ppk_slove_setting", "动态解算设置");
            LanguageManage.getString("string_menu_net_adjustment_setting", "网平差设置");

            // getTitle reads string_menu_known_control_point for both the control-point list type
            // and the control-point item type.
            LanguageManage.getString("string_menu_known_control_point", "已知坐标");
            LanguageManage.getString("string_menu_transform_parameter", "计算转换参数");

            //计算转换参数
            LanguageManage.getString("string_menu_control_point_list", "控制点列表");
            LanguageManage.getString("string_menu_control_point_map", "控制点分布");
            LanguageManage.getString("string_menu_transform_parameter_report", "转换参数报告");

            // The road-design key. getTitle reads it in its last named case, just before the
            // unknown fallback.
            LanguageManage.getString("string_menu_road_design", "道路设计");
        }

        /// <summary>
        /// 获得菜单标题
        /// </summary>
        /// <returns></returns>
        public string getTitle()
        {
            // Each case returns the localized text for one key. Several types share a key, so they
            // show identical titles. Types with no case, including MENU_TYPE_NULL, reach the
            // default and get the string_unkown text.
            switch (menuType)
            {
                case eMainMenuType.MENU_TYPE_MAIN_PROJECT://项目
                    return LanguageManage.getString("string_main_menu_project");
                case eMainMenuType.MENU_TYPE_MAIN_SURVEY:
                    return LanguageManage.getString("string_main_menu_survey");
                case eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC://基线解算
                    return LanguageManage.getString("string_main_menu_gnss_static");
                case eMainMenuType.MENU_TYPE_MAIN_GNSS_PPK:
                    return LanguageManage.getString("string_main_menu_gnss_ppk");
                case eMainMenuType.MENU_TYPE_MAIN_SETTING:
                    return LanguageManage.getString("string_main_menu_setting");
                case eMainMenuType.MENU_TYPE_MAIN_TOOLS:
                    return LanguageManage.getString("string_main_menu_tools");
                case eMainMenuType.MENU_TYPE_MAIN_HELP:
                    return LanguageManage.getString("string_main_menu_help");
                // The only case that bypasses LanguageManage. It returns a fixed Chinese string,
                // so its title does not change with the language.
                case eMainMenuType.MENU_TYPE_TEST:
                    return "控件测试";
                //项目管理
                case eMainMenuType.MENU_TYPE_PROJECT_NEW://新建
                    return LanguageManage.getString("string_menu_project_new");
                case eMainMenuType.MENU_TYPE_PROJECT_OPEN:
                    return LanguageManage.getString("string_menu_project_open");//打开
                case eMainMenuType.MENU_TYPE_PROJECT_INFO:
                    return LanguageManage.getString("string_menu_project_info");//项目属性
                case eMainMenuType.MENU_TYPE_EXIT:
                    // button_exit is looked up without a default, because initLanguageString does
                    // not pass it.
                    return LanguageManage.getString("button_exit");
                //软件设置
                case eMainMenuType.MENU_TYPE_SOFTWARE_SETTING://软件设置
                    return LanguageManage.getString("string_menu_software_setting");
                case eMainMenuType.MENU_TYPE_SOFTWARE_REGISTER:
                    return LanguageManage.getString("string_menu_software_register");
                case eMainMenuType.MENU_TYPE_SOFTWARE_FEEKBACK:
                    return LanguageManage.getString("string_menu_software_feekback");
                case eMainMenuType.MENU_TYPE_SOFTWARE_UPDATE:
                    return LanguageManage.getString("string_menu_software_check_update");
                case eMainMenuType.MENU_TYPE_SOFTWARE_ABOUT:
                    return LanguageManage.getString("string_menu_software_about");
                // The general-settings type reads string_menu_setting_general, which
                // initLanguageString passes with the software-menu keys.
                case eMainMenuType.MENU_TYPE_OPTIONS_GENERAL_SETTING:
                    return LanguageManage.getString("string_menu_setting_general");
                //按钮
                case eMainMenuType.BUTTON_ADD:
                    return LanguageManage.getString("button_add");
                case eMainMenuType.BUTTON_EDIT:
                    return LanguageManage.getString("button_edit");
                case eMainMenuType.BUTTON_DELETE:
                    return LanguageManage.getString("button_delete");
                case eMainMenuType.BUTTON_SETTING:
                    return LanguageManage.getString("button_setting");
                case eMainMenuType.BUTTON_SELECT:
                    return LanguageManage.getString("button_select");
                case eMainMenuType.BUTTON_ZOOM_ALL:
                    return LanguageManage.getString("button_zoom_all");
                case eMainMenuType.MENU_TYPE_PROJECT_INFO_BASIC:
                    return LanguageManage.getString("string_menu_project_info_basic");
                // Both coordinate-system entry points fall through to one key. For example, a
                // MENU_TYPE_SETTING_COORD_SYSTEM instance and a
                // MENU_TYPE_PROJECT_INFO_COORD_SYSTEM instance return the same text.
                case eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM:
                case eMainMenuType.MENU_TYPE_PROJECT_INFO_COORD_SYSTEM:
                    return LanguageManage.getString("string_menu_project_info_coord_system");
                // Same fall-through as above, for the control-level pair.
                case eMainMenuType.MENU_TYPE_SETTING_CONTROL_LEVEL:
                case eMainMenuType.MENU_TYPE_PROJECT_INFO_CONTROL_LEVEL:
                    return LanguageManage.getString("string_menu_project_info_control_level");
                // The name-input type reuses the generic button_input key, not a menu key.
                case eMainMenuType.MENU_TYPE_INPUT_NAME:
                    return LanguageManage.getString("button_input");
                case eMainMenuType.MENU_TYPE_OBSERVE_DATA_LIST:
                    return LanguageManage.getString("string_menu_observe_data_list");
                case eMainMenuType.MENU_TYPE_EPHEMERIS_LIST:
                    return LanguageManage.getString("string_menu_ephemeris_data_list");
                case eMainMenuType.MENU_TYPE_BASE_LINE_DATA_LIST:
                    return LanguageManage.getString("string_menu_base_line_data_list");
                case eMainMenuType.MENU_TYPE_REPETITION_BASE_LINE_LIST:
                    return LanguageManage.getString("string_menu_repetition_base_line_list");
                case eMainMenuType.MENU_TYPE_CLOSED_RING_LIST:
                    return LanguageManage.getString("string_menu_closed_ring_list");
                case eMainMenuType.MENU_TYPE_SOLUTION_MAP:
                    return LanguageManage.getString("string_menu_solution_map");
                case eMainMenuType.MENU_TYPE_POINT_LIBRARY:
                    return LanguageManage.getString("string_menu_survey_point_library");
                case eMainMenuType.MENU_TYPE_SURVEY_MAP:
                    return LanguageManage.getString("string_menu_survey_map");
                // The menu type and the button type for satellite quality return the same key.
                case eMainMenuType.MENU_TYPE_SATELLITE_QUALITY:
                    return LanguageManage.getString("string_menu_satellite_quality");
                case eMainMenuType.BUTTON_SATELLITE_QUALITY:
                    return LanguageManage.getString("string_menu_satellite_quality");
                //数据编辑
                case eMainMenuType.BUTTON_ANTENNA_INFO:
                    return LanguageManage.getString("button_antenna_info");
                case eMainMenuType.BUTTON_ANTENNA_LIBRARY:
                    return LanguageManage.getString("button_antenna_library");
                case eMainMenuType.BUTTON_COORD_GET_FILE_RECORD:
                    return LanguageManage.getString("button_get_coord_form_file_record");
                case eMainMenuType.BUTTON_COORD_GET_SINGLE:
                    return LanguageManage.getString("button_get_coord_form_single");

                case eMainMenuType.BUTTON_SWITCH_TO_STATIC:
                    return LanguageManage.getString("button_switch_to_static");
                case eMainMenuType.BUTTON_SWITCH_TO_DYAMIC:
                    return LanguageManage.getString("button_switch_to_dyamic");
                case eMainMenuType.BUTTON_SET_CONTROL_POINT:
                    return LanguageManage.getString("button_set_to_control_point");

                // Shares button_observe_edit with MENU_TYPE_OBSERVE_DATA_EDIT further down.
                case eMainMenuType.BUTTON_OBSERVE_EDIT:
                    return LanguageManage.getString("button_observe_edit");

                //基线解算
                case eMainMenuType.BUTTON_BASELINE_ENABLE:
                    return LanguageManage.getString("button_baseline_enable");
                case eMainMenuType.BUTTON_BASELINE_DISABLE:
                    return LanguageManage.getString("button_baseline_disable");
                case eMainMenuType.BUTTON_BASELINE_SETTING:
                    return LanguageManage.getString("button_baseline_setting");
                // The plain resolve button maps to the key for resolving the selected baselines.
                case eMainMenuType.BUTTON_BASELINE_RESLOVE:
                    return LanguageManage.getString("button_baseline_reslove_select");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_ALL:
                    return LanguageManage.getString("button_baseline_reslove_all");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNDO:
                    return LanguageManage.getString("button_baseline_reslove_undo");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNQUALIFIED:
                    return LanguageManage.getString("button_baseline_reslove_unqualified");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_FAILED:
                    return LanguageManage.getString("button_baseline_reslove_failed");
                case eMainMenuType.BUTTON_BASELINE_ABORT:
                    return LanguageManage.getString("button_baseline_abort");
                case eMainMenuType.BUTTON_BASELINE_POINT_SWAP:
                    return LanguageManage.getString("button_baseline_point_swap");
                case eMainMenuType.BUTTON_BASELINE_INFO:
                    return LanguageManage.getString("button_baseline_info");
                case eMainMenuType.BUTTON_BASELINE_REPORT:
                    return LanguageManage.getString("button_baseline_report");
                case eMainMenuType.BUTTON_BASELINE_QUALITY:
                    return LanguageManage.getString("button_baseline_quality");

                //平差           
                case eMainMenuType.MENU_TYPE_OBSERVE_DATA_EDIT://观测站编辑
                    return LanguageManage.getString("button_observe_edit");

                //常规
                case eMainMenuType.MENU_TYPE_DATA_ANTENNA:
                    return LanguageManage.getString("string_menu_data_antenna");
                case eMainMenuType.MENU_TYPE_DATA_COORD:
                    return LanguageManage.getString("string_menu_data_datum_coord");

                //功能
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_Ellipsoid:
                    return LanguageManage.getString("string_menu_coord_system_elipsoid");
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_Project:
                    return LanguageManage.getString("string_menu_coord_system_project");
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_Seven:
                    return LanguageManage.getString("string_menu_coord_system_seven");
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_Four:
                    return LanguageManage.getString("string_menu_coord_system_four");
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_HeightFitting:
                    return LanguageManage.getString("string_menu_coord_system_height_fitting");
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_VerticalBalancing:
                    return LanguageManage.getString("string_menu_coord_system_vertical_balancing");
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_GeoidPar:
                    return LanguageManage.getString("string_menu_coord_system_geoid_par");
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_GridPar:
                    return LanguageManage.getString("string_menu_coord_system_grid_par");
                case eMainMenuType.MENU_TYPE_COORD_SYSTEM_Correct:
                    return LanguageManage.getString("string_menu_coord_system_correct");
                // The data-function types map to generic button keys (import, export, add,
                // calculate, option) rather than to menu keys.
                case eMainMenuType.FUNCTION_TYPE_DATA_IMPORT:
                    return LanguageManage.getString("button_import");
                case eMainMenuType.FUNCTION_TYPE_DATA_EXPORT:
                    return LanguageManage.getString("button_export");
                case eMainMenuType.FUNCTION_TYPE_DATA_ADD:
                    return LanguageManage.getString("button_add");
                case eMainMenuType.FUNCTION_TYPE_CALCULATE:
                    return LanguageManage.getString("button_calculate");
                case eMainMenuType.FUNCTION_TYPE_CONFIG_SETTING:
                    return LanguageManage.getString("button_option");
                // The baseline-solution function reads string_menu_baseline_slove, not the
                // main-tab static key, even though both defaults have the same text.
                case eMainMenuType.FUNCTION_TYPE_BASE_SOLUTION:
                    return LanguageManage.getString("string_menu_baseline_slove");
                case eMainMenuType.FUNCTION_TYPE_ADJUSTMENT:
                    return LanguageManage.getString("string_menu_net_adjustment");
                case eMainMenuType.MENU_TYPE_ADJUSTMENT_REPORT:
                    return LanguageManage.getString("string_menu_net_adjustment_report");
                //解算设置
                case eMainMenuType.FUNCTION_TYPE_STATIC_SLOVE_SETTING:
                    return LanguageManage.getString("string_menu_static_slove_setting");
                case eMainMenuType.FUNCTION_TYPE_PPK_SLOVE_SETTING:
                    return LanguageManage.getString("string_menu_ppk_slove_setting");
                case eMainMenuType.FUNCTION_TYPE_NET_ADJUST_SETTING:
                    return LanguageManage.getString("string_menu_net_adjustment_setting");

                // The control-point list type and the item type return the same text from one key.
                case eMainMenuType.FUNCTION_TYPE_CONTROL_POINT_LIST:
                    return LanguageManage.getString("string_menu_known_control_point");
                case eMainMenuType.FUNCTION_TYPE_CONTROL_POINT_ITEM:
                    return LanguageManage.getString("string_menu_known_control_point");
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER:
                    return LanguageManage.getString("string_menu_transform_parameter");
                //计算转换参数
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_DATA_LIST:
                    return LanguageManage.getString("string_menu_control_point_list");
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_MAP:
                    return LanguageManage.getString("string_menu_control_point_map");
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_REPORT:
                    return LanguageManage.getString("string_menu_transform_parameter_report");
                case eMainMenuType.MENU_TYPE_ROAD_DESIGN:
                    return LanguageManage.getString("string_menu_road_design");
                //未知
                default:
                    return LanguageManage.getString("string_unkown");
            }
        }

        /// <summary>
        /// Title for a window rather than a menu entry. Only MENU_TYPE_PROJECT_NEW has its own
        /// case, and every other type is passed to getTitle. A new case added here changes the
        /// window title for one type without touching its menu title.
        /// </summary>
        public string getFromTitle()
        {
            switch (menuType)
            {
                case eMainMenuType.MENU_TYPE_PROJECT_NEW://新建
                    // Reads the new-project key directly instead of going through getTitle.
                    return LanguageManage.getString("string_menu_project_new");
                default:
                    // The fallback keeps window titles in step with menu titles for every unlisted
                    // type.
                    return getTitle();
            }
        }

        /// <summary>
        /// 菜单图标
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Image getIcon()
        {
            // 4000 - 4099  坐标系统代码
            if ((int)menuType >= 4000 && (int)menuType <= 4099)
            {
                // Any type whose integer value lies from 4000 through 4099 inclusive gets this
                // image before the switch is reached. A switch case for a type in that range would
                // therefore never apply. For example, a value of 4050 returns here, while 4100
                // goes on to the switch.
                return LanguageManage.getResImage("img_location.png");
            }

            // Types outside the 4000 to 4099 range are matched by name. Unlisted types fall to the
            // default, which passes nav_about.png, the same key as the help tab.
            switch (menuType)
            {
                //Main Tab-----------------
                case eMainMenuType.MENU_TYPE_MAIN_PROJECT://项目
                    return LanguageManage.getResImage("nav_project.png");
                case eMainMenuType.MENU_TYPE_MAIN_SETTING:
                    return LanguageManage.getResImage("nav_setting.png");
                case eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC://基线解算
                    // The static and PPK main tabs share one navigation image.
                    return LanguageManage.getResImage("nav_baseline.png");
                case eMainMenuType.MENU_TYPE_MAIN_GNSS_PPK:
                    return LanguageManage.getResImage("nav_baseline.png");
                case eMainMenuType.MENU_TYPE_MAIN_TOOLS:
                    return LanguageManage.getResImage("nav_tool.png");
                case eMainMenuType.MENU_TYPE_MAIN_HELP:
                    return LanguageManage.getResImage("nav_about.png");
                //项目管理
                case eMainMenuType.MENU_TYPE_PROJECT_NEW://新建
                    // getIconSelect and getIconFrom use these names with a _selected suffix.
                    return LanguageManage.getResImage("project_new.png");
                case eMainMenuType.MENU_TYPE_PROJECT_OPEN:
                    return LanguageManage.getResImage("project_open.png");//打开

                //GNSS数据 Tab----------
                case eMainMenuType.FUNCTION_TYPE_DATA_IMPORT:
                    // The baselin spelling is part of the resource name. getIconSelect requests
                    // baselin_import_selected.png with the same prefix.
                    return LanguageManage.getResImage("baselin_import.png");
                case eMainMenuType.FUNCTION_TYPE_DATA_EXPORT:
                    return LanguageManage.getResImage("baseline_export.png");
                case eMainMenuType.FUNCTION_TYPE_CONTROL_POINT_LIST:
                    // getIconFrom reuses this image's _selected form for both the control-point
                    // list and the control-point item.
                    return LanguageManage.getResImage("baseline_known_point.png");
                //基线解算 Tab----------
                case eMainMenuType.FUNCTION_TYPE_STATIC_SLOVE_SETTING:
                    return LanguageManage.getResImage("baseline_setting_solution.png");
                // Network adjustment and its settings share one image.
                case eMainMenuType.FUNCTION_TYPE_ADJUSTMENT:
                case eMainMenuType.FUNCTION_TYPE_NET_ADJUST_SETTING:
                    return LanguageManage.getResImage("baseline_network_adjustment_processing.png");
                case eMainMenuType.FUNCTION_TYPE_BASE_SOLUTION:
                    return LanguageManage.getResImage("baseline_baseline_solution.png");
                //计算转换参数 Tab----------
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER:
                    return LanguageManage.getResImage("baseline_convert_paramater.png");

                //坐标系统
                case eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM:
                case eMainMenuType.MENU_TYPE_PROJECT_INFO_COORD_SYSTEM:
                    return LanguageManage.getResImage("setting_coordinate_system.png");
                case eMainMenuType.MENU_TYPE_SETTING_CONTROL_LEVEL:
                case eMainMenuType.MENU_TYPE_PROJECT_INFO_CONTROL_LEVEL:
                    return LanguageManage.getResImage("setting_control_network_level.png");
                //关于Tab------------
                case eMainMenuType.MENU_TYPE_SOFTWARE_REGISTER:
                    return LanguageManage.getResImage("about_software_registration.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_SETTING:
                    return LanguageManage.getResImage("about_software_settings.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_FEEKBACK:
                    return LanguageManage.getResImage("about_feedback.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_UPDATE:
                    return LanguageManage.getResImage("about_check_for_updates.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_ABOUT:
                    return LanguageManage.getResImage("about_software_version.png");

                //按钮
                case eMainMenuType.BUTTON_ADD:
                    // Button images. The selected forms in getIconSelect insert white_ after img_,
                    // for example img_new.png becomes img_white_new.png.
                    return LanguageManage.getResImage("img_new.png");
                case eMainMenuType.BUTTON_EDIT:
                    return LanguageManage.getResImage("img_edit.png");
                case eMainMenuType.BUTTON_DELETE:
                    return LanguageManage.getResImage("img_delete.png");
                case eMainMenuType.BUTTON_SETTING:
                    return LanguageManage.getResImage("img_setting.png");
                case eMainMenuType.BUTTON_SELECT:
                    return LanguageManage.getResImage(".png");
                case eMainMenuType.BUTTON_ZOOM_ALL:
                    return LanguageManage.getResImage("img_full_screen.png");
                // The menu type and the button type for satellite quality share one image.
                case eMainMenuType.MENU_TYPE_SATELLITE_QUALITY:
                    return LanguageManage.getResImage("img_sequence_diagram.png");
                case eMainMenuType.BUTTON_SATELLITE_QUALITY:
                    return LanguageManage.getResImage("img_sequence_diagram.png");
                //数据编辑
                case eMainMenuType.BUTTON_COORD_GET_FILE_RECORD:
                    // The file-record button reuses the details image that BUTTON_BASELINE_INFO
                    // also uses.
                    return LanguageManage.getResImage("img_details.png");
                case eMainMenuType.BUTTON_COORD_GET_SINGLE:
                    // Uses the same image as the 4000 to 4099 coordinate-system range above.
                    return LanguageManage.getResImage("img_location.png");
                case eMainMenuType.BUTTON_SET_CONTROL_POINT:
                    return LanguageManage.getResImage("img_use_as_known_point.png");

                case eMainMenuType.BUTTON_OBSERVE_EDIT:
                    return LanguageManage.getResImage("img_station.png");

                //基线解算
                case eMainMenuType.BUTTON_BASELINE_ENABLE:
                    // In the baseline block, the setting button and all five resolve buttons
                    // return img_resolve.png.
                    return LanguageManage.getResImage("img_use.png");
                case eMainMenuType.BUTTON_BASELINE_DISABLE:
                    return LanguageManage.getResImage("img_disable.png");
                case eMainMenuType.BUTTON_BASELINE_SETTING:
                    return LanguageManage.getResImage("img_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE:
                    return LanguageManage.getResImage("img_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_ALL:
                    return LanguageManage.getResImage("img_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNDO:
                    return LanguageManage.getResImage("img_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNQUALIFIED:
                    return LanguageManage.getResImage("img_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_FAILED:
                    return LanguageManage.getResImage("img_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_ABORT:
                    // The abort button uses the information image.
                    return LanguageManage.getResImage("img_information.png");
                case eMainMenuType.BUTTON_BASELINE_POINT_SWAP:
                    return LanguageManage.getResImage("img_endpoint_switching.png");
                case eMainMenuType.BUTTON_BASELINE_INFO:
                    return LanguageManage.getResImage("img_details.png");
                case eMainMenuType.BUTTON_BASELINE_REPORT:
                    // The report button shares the sequence-diagram image with the
                    // satellite-quality types.
                    return LanguageManage.getResImage("img_sequence_diagram.png");
                case eMainMenuType.BUTTON_BASELINE_QUALITY:
                    return LanguageManage.getResImage("img_residual.png");

                //平差           
                case eMainMenuType.MENU_TYPE_OBSERVE_DATA_EDIT://观测站编辑
                    // The adjustment-side observe edit uses the station image, the same as
                    // BUTTON_OBSERVE_EDIT.
                    return LanguageManage.getResImage("img_station.png");

                default:
                    // Unlisted types, including all main tabs not named above such as
                    // MENU_TYPE_MAIN_SURVEY, get the about image.
                    return LanguageManage.getResImage("nav_about.png");
            }
        }

        /// <summary>
        /// 获得选中时的图标
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Image getIconSelect()
        {
            // 4000 - 4099  坐标系统代码
            if ((int)menuType >= 4000 && (int)menuType <= 4099)
            {
                // The same 4000 to 4099 check as in getIcon, returning the white variant. For
                // example, a value of 4000 returns img_white_location.png, while getIcon returns
                // img_location.png.
                return LanguageManage.getResImage("img_white_location.png");
            }

            // Navigation images use a _selected suffix and buttons use an img_white_ prefix.
            // Main-tab types have no case here, so MENU_TYPE_MAIN_PROJECT reaches the default and
            // gets nav_project.png from getIcon, the same as unselected.
            switch (menuType)
            {
                case eMainMenuType.MENU_TYPE_PROJECT_NEW://新建
                    return LanguageManage.getResImage("project_new_selected.png");
                case eMainMenuType.MENU_TYPE_PROJECT_OPEN:
                    return LanguageManage.getResImage("project_open_selected.png");//打开
                //GNSS数据 Tab----------
                case eMainMenuType.FUNCTION_TYPE_DATA_IMPORT:
                    // Keeps the baselin spelling of the unselected image, with _selected appended.
                    return LanguageManage.getResImage("baselin_import_selected.png");
                case eMainMenuType.FUNCTION_TYPE_DATA_EXPORT:
                    return LanguageManage.getResImage("baseline_export_selected.png");
                case eMainMenuType.FUNCTION_TYPE_CONTROL_POINT_LIST:
                    return LanguageManage.getResImage("baseline_known_point_selected.png");
                //基线解算 Tab----------
                case eMainMenuType.FUNCTION_TYPE_STATIC_SLOVE_SETTING:
                    return LanguageManage.getResImage("baseline_setting_solution_selected.png");
                // As in getIcon, adjustment and its settings share one image.
                case eMainMenuType.FUNCTION_TYPE_ADJUSTMENT:
                case eMainMenuType.FUNCTION_TYPE_NET_ADJUST_SETTING:
                    return LanguageManage.getResImage("baseline_network_adjustment_processing_selected.png");
                case eMainMenuType.FUNCTION_TYPE_BASE_SOLUTION:
                    return LanguageManage.getResImage("baseline_baseline_solution_selected.png");
                //计算转换参数 Tab----------
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER:
                    return LanguageManage.getResImage("baseline_convert_paramater_selected.png");

                //坐标系统
                case eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM:
                case eMainMenuType.MENU_TYPE_PROJECT_INFO_COORD_SYSTEM:
                    return LanguageManage.getResImage("setting_coordinate_system_selected.png");
                case eMainMenuType.MENU_TYPE_SETTING_CONTROL_LEVEL:
                case eMainMenuType.MENU_TYPE_PROJECT_INFO_CONTROL_LEVEL:
                    return LanguageManage.getResImage("setting_control_network_level_selected.png");
                //关于Tab------------
                case eMainMenuType.MENU_TYPE_SOFTWARE_REGISTER:
                    return LanguageManage.getResImage("about_software_registration_selected.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_SETTING:
                    return LanguageManage.getResImage("about_software_settings_selected.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_FEEKBACK:
                    return LanguageManage.getResImage("about_feedback_selected.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_UPDATE:
                    return LanguageManage.getResImage("about_check_for_updates_selected.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_ABOUT:
                    return LanguageManage.getResImage("about_software_version_selected.png");

                //按钮
                case eMainMenuType.BUTTON_ADD:
                    return LanguageManage.getResImage("img_white_new.png");
                case eMainMenuType.BUTTON_EDIT:
                    return LanguageManage.getResImage("img_white_edit.png");
                case eMainMenuType.BUTTON_DELETE:
                    return LanguageManage.getResImage("img_white_delete.png");
                case eMainMenuType.BUTTON_SETTING:
                    return LanguageManage.getResImage("img_white_setting.png");
                // BUTTON_SELECT requests the same name here as in getIcon.
                case eMainMenuType.BUTTON_SELECT:
                    return LanguageManage.getResImage(".png");
                case eMainMenuType.BUTTON_ZOOM_ALL:
                    return LanguageManage.getResImage("img_white_full_screen.png");
                // Both satellite-quality types share the white sequence-diagram image.
                case eMainMenuType.MENU_TYPE_SATELLITE_QUALITY:
                    return LanguageManage.getResImage("img_white_sequence_diagram.png");
                case eMainMenuType.BUTTON_SATELLITE_QUALITY:
                    return LanguageManage.getResImage("img_white_sequence_diagram.png");
                //数据编辑
                case eMainMenuType.BUTTON_COORD_GET_FILE_RECORD:
                    return LanguageManage.getResImage("img_white_details.png");
                case eMainMenuType.BUTTON_COORD_GET_SINGLE:
                    return LanguageManage.getResImage("img_white_location.png");
                case eMainMenuType.BUTTON_SET_CONTROL_POINT:
                    return LanguageManage.getResImage("img_white_use_as_known_point.png");

                case eMainMenuType.BUTTON_OBSERVE_EDIT:
                    return LanguageManage.getResImage("img_white_station.png");

                //基线解算
                case eMainMenuType.BUTTON_BASELINE_ENABLE:
                    return LanguageManage.getResImage("img_white_use.png");
                case eMainMenuType.BUTTON_BASELINE_DISABLE:
                    return LanguageManage.getResImage("img_white_disable.png");
                // The setting button and the five resolve buttons share img_white_resolve.png,
                // mirroring getIcon.
                case eMainMenuType.BUTTON_BASELINE_SETTING:
                    return LanguageManage.getResImage("img_white_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE:
                    return LanguageManage.getResImage("img_white_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_ALL:
                    return LanguageManage.getResImage("img_white_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNDO:
                    return LanguageManage.getResImage("img_white_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNQUALIFIED:
                    return LanguageManage.getResImage("img_white_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_FAILED:
                    return LanguageManage.getResImage("img_white_resolve.png");
                case eMainMenuType.BUTTON_BASELINE_ABORT:
                    return LanguageManage.getResImage("img_white_information.png");
                case eMainMenuType.BUTTON_BASELINE_POINT_SWAP:
                    return LanguageManage.getResImage("img_white_endpoint_switching.png");
                case eMainMenuType.BUTTON_BASELINE_INFO:
                    return LanguageManage.getResImage("img_white_details.png");
                case eMainMenuType.BUTTON_BASELINE_REPORT:
                    // The report button shares the white sequence-diagram image, mirroring
                    // getIcon.
                    return LanguageManage.getResImage("img_white_sequence_diagram.png");
                case eMainMenuType.BUTTON_BASELINE_QUALITY:
                    return LanguageManage.getResImage("img_white_residual.png");

                //平差           
                case eMainMenuType.MENU_TYPE_OBSERVE_DATA_EDIT://观测站编辑
                    // Mirrors BUTTON_OBSERVE_EDIT's white station image.
                    return LanguageManage.getResImage("img_white_station.png");

                default:
                    // Types without a selected image keep their normal icon. This includes the
                    // getIcon default, so every unlisted type ends at nav_about.png.
                    return getIcon();
            }
        }

        /// <summary>
        /// 获得窗体标题的图标
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Image getIconFrom()
        {
            // Only the listed types have a window-title icon. The default returns null, so callers
            // must handle a null image. Unlike getIconSelect, this method neither checks the 4000
            // to 4099 range nor falls back to getIcon. MENU_TYPE_PROJECT_INFO_COORD_SYSTEM, for
            // example, returns null here, although getIconSelect gives it an image.
            switch (menuType)
            {
                case eMainMenuType.MENU_TYPE_PROJECT_NEW://新建
                    // The icon for the new-project window is the selected navigation image, as in
                    // getIconSelect.
                    return LanguageManage.getResImage("project_new_selected.png");
                case eMainMenuType.FUNCTION_TYPE_STATIC_SLOVE_SETTING:
                    return LanguageManage.getResImage("baseline_setting_solution_selected.png");
                // The list type and the item type both get the selected known-point image.
                case eMainMenuType.FUNCTION_TYPE_CONTROL_POINT_LIST:
                case eMainMenuType.FUNCTION_TYPE_CONTROL_POINT_ITEM:
                    return LanguageManage.getResImage("baseline_known_point_selected.png");
                //观测站编辑
                case eMainMenuType.MENU_TYPE_OBSERVE_DATA_EDIT:
                    // This type uses img_white_site.png here, while getIconSelect gives it
                    // img_white_station.png.
                    return LanguageManage.getResImage("img_white_site.png");
                //坐标系统
                case eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM:
                    // Only the SETTING_ variants are listed here. Their PROJECT_INFO_ counterparts
                    // fall to the null default.
                    return LanguageManage.getResImage("setting_coordinate_system_selected.png");
                case eMainMenuType.MENU_TYPE_SETTING_CONTROL_LEVEL:
                    return LanguageManage.getResImage("setting_control_network_level_selected.png");
                // The five software-menu types reuse their getIconSelect images.
                case eMainMenuType.MENU_TYPE_SOFTWARE_REGISTER:
                    return LanguageManage.getResImage("about_software_registration_selected.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_SETTING:
                    return LanguageManage.getResImage("about_software_settings_selected.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_FEEKBACK:
                    return LanguageManage.getResImage("about_feedback_selected.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_UPDATE:
                    return LanguageManage.getResImage("about_check_for_updates_selected.png");
                case eMainMenuType.MENU_TYPE_SOFTWARE_ABOUT:
                    return LanguageManage.getResImage("about_software_version_selected.png");
                default:
                    // A null return means the type has no title icon. It covers MENU_TYPE_NULL and
                    // every unlisted type.
                    return null;
            }
        }

        /// <summary>
        /// The switch holds only a default, so every menu type, including MENU_TYPE_NULL, returns
        /// false.
        /// </summary>
        public bool isOnOffButton()
        {
            switch (menuType)
            {
                default:
                    // A type that should return true needs its own case above this default.
                    return false;
            }
        }

    }
}
