    /// <summary>
    /// Shared integer enumerations for angle and length formats, CAD, DXF and map data types, menu
    /// and button ids, road staking, total-station and GNSS solving options. Each member is the
    /// previous value plus one unless it is pinned to an explicit number. Several enums start at
    /// -1, so a NULL member sits below the first real one. Inserting or reordering members shifts
    /// every later value. Most enums are declared outside any namespace; eLogType is in
    /// Norrarix.Common and the last four are in VelvaLin.
    /// </summary>
    public enum eAngleFormatType
    {
        /// <summary>
        /// Members number 0 to 6 by position, so FORMAT_ANGLE_DU_FEN_MIAO_dms is 6 because it is
        /// appended last.
        /// </summary>
        FORMAT_ANGLE_DU_FENMIAO,		    //x.x - 120.48
        FORMAT_ANGLE_DU_FEN_MIAO_COLON,	    //x:x:x - 120:255:52
        FORMAT_ANGLE_DU_FEN_MIAO_UNIT,	    //x°x′x′′ - 120°25′52″
        FORMAT_ANGLE_DECIMAL_DU,		    //x.xxx° - 120.5642°
        FORMAT_ANGLE_MIAO,			        //x.xxx″ - 34567.354″
        FORMAT_ANGLE_RADIAN,			    //x.xxx	- 0.12556
        FORMAT_ANGLE_DU_FEN_MIAO_dms        //x°x'x" 120°25'52"
    };


	/// <summary>
	/// BLMODE_NONE is 0, so a default-initialised field reads as no mode; B is 1 and L is 2.
	/// </summary>
	public enum eBlMode
	{
		BLMODE_NONE,
		BLMODE_B,       //纬度
		BLMODE_L,       //经度
	};

	/// <summary>
	/// A gap-free 0-based sequence: DXF_TYPE_POINT is 0 and DXF_TYPE_INSERT is 16.
	/// </summary>
	public enum eDxfEntityType  //DXF类型说明: 1/2/3/4/6/7/8/10/11/12/13/14
	{
		DXF_TYPE_POINT,
		DXF_TYPE_LINE,
		DXF_TYPE_XLINE,
		DXF_TYPE_RAY,
		DXF_TYPE_POLYLINE,
		DXF_TYPE_3D_POLYLINE,
		DXF_TYPE_LWPOLYLINE,
		DXF_TYPE_POLYGON,		//支持
		DXF_TYPE_SPLINE,
		DXF_TYPE_BSPLINE,
		DXF_TYPE_CIRCLE,	
		DXF_TYPE_ARC,
		DXF_TYPE_ELLIPSE,
		DXF_TYPE_TEXT,
		DXF_TYPE_MTEXT,
		DXF_TYPE_BLOCK,
		DXF_TYPE_INSERT
	};


    /// <summary>
    /// With NULL at -1, ELEMENT_TYPE_POINT is 0, so a zeroed field reads as POINT rather than NULL.
    /// </summary>
    public enum eElementType
    {
        ELEMENT_TYPE_NULL = -1,
        ELEMENT_TYPE_POINT,
        ELEMENT_TYPE_LENGTH,
        ELEMENT_TYPE_NUMBER,
        ELEMENT_TYPE_TEXT,
        ELEMENT_TYPE_ANGLE,
        ELEMENT_TYPE_SELECT_SOL
    };

    /// <summary>
    /// Pinned values split this enum into blocks: NULL at -1 and CAD shapes from 0 to 13, then a
    /// block from 15 and a tools block from 30.
    /// </summary>
    public enum eEntityType //CAD
	{
        ENTITY_TYPE_NULL = -1,
		ENTITY_TYPE_POINT,
        ENTITY_TYPE_CAD_LINE,          
        ENTITY_TYPE_CAD_POLYLINE,       
        ENTITY_TYPE_CAD_POLYGON,
        ENTITY_TYPE_CAD_TEXT,
        ENTITY_TYPE_CAD_ARC,
        ENTITY_TYPE_CAD_ELLIPSE,
        ENTITY_TYPE_CAD_CIRCLE,
        ENTITY_TYPE_CAD_POINT,
        ENTITY_TYPE_CAD_XLINE,
        ENTITY_TYPE_CAD_RAY,
        ENTITY_TYPE_CAD_BSPLINE,
        ENTITY_TYPE_CAD_SPLINE,
        /// <summary>
        /// Implicitly 13. One member added here would take 14; a second would take 15 and share its
        /// value with ENTITY_TYPE_POLYLINE, which C# allows without error.
        /// </summary>
        ENTITY_TYPE_CAD_LWPOLYLINE,

        /// <summary>
        /// Pinned at 15, so SHP_POINT to SHP_POLYGON are 16 to 18 and the count continues at 19.
        /// </summary>
        ENTITY_TYPE_POLYLINE = 15,
        ENTITY_TYPE_SHP_POINT,
        ENTITY_TYPE_SHP_POLYLINE,
        ENTITY_TYPE_SHP_POLYGON,

        /// <summary>
        /// Comes out as 19, outside the 1 to 13 run of the other CAD members, so a numeric range
        /// test over 1..13 does not include it.
        /// </summary>
        ENTITY_TYPE_CAD_MTEXT,
        ENTITY_TYPE_ARC_3P,
        ENTITY_TYPE_CIRCLE_3P,
        ENTITY_TYPE_SQUARE,
        ENTITY_TYPE_SQUARE_CENTER,
        ENTITY_TYPE_RECT_BASE,
        /// <summary>
        /// Implicitly 25; values 26 to 29 belong to no member because the next one is pinned at 30.
        /// </summary>
        ENTITY_TYPE_RECT_CENTER,

		// 工具
		ENTITY_TYPE_TOOLS_INT_2_DIST = 30,	// 2边距交会
		/// <summary>
		/// Counting on from 30, the tools run to ENTITY_TYPE_TOOLS_INVERT at 36 and the measurement
		/// members take 37 to 40.
		/// </summary>
		ENTITY_TYPE_TOOLS_INT_4_POINTS,		// 4向点交会
		ENTITY_TYPE_TOOLS_DIST_OFFSET,		// 距离投影
		ENTITY_TYPE_TOOLS_OFFSET,			// 偏距投影
		ENTITY_TYPE_TOOLS_DIVIDE,			// 面积平分计算
		ENTITY_TYPE_TOOLS_MEASURE,			// 面积求算计算
		ENTITY_TYPE_TOOLS_INVERT,			// 坐标转换计算

		ENTITY_TYPE_MEASURE_DISTANCE,		// 测量距离
        ENTITY_TYPE_MEASURE_DISTANCE_OBJECT,// 对像之间距离
        ENTITY_TYPE_MEASURE_ANGLE,			// 测量角度
        ENTITY_TYPE_MEASURE_AREA,			// 测量面积
    };

    /// <summary>
    /// TYPE_IO_NULL at -1 places TCP client at 0, TCP server at 1, COM at 2 and GNSS at 3.
    /// </summary>
    public enum eIoType
    {
        TYPE_IO_NULL = -1,
        TYPE_IO_TCP_CLIENT,
        TYPE_IO_TCP_SERVER,
        TYPE_IO_COM,
        TYPE_IO_GNSS,
    };

    public enum eLanguageType
    {
        LANGUAGE_TYPE_AUTO,
        LANGUAGE_TYPE_ENGLISH,
        LANGUAGE_TYPE_CHINESE,
    }

    public enum eLengthUnitType
    {
        UNIT_TYPE_METER,
        UNIT_TYPE_FEET_USA,
        UNIT_TYPE_FEET_IOS,
    };

namespace Norrarix.Common
{
	/// <summary>
	/// The only enum before VelvaLin that sits inside a namespace; TYPE_NULL is -1 and
	/// TYPE_BASELINE is 0.
	/// </summary>
	public enum eLogType//日志文件类型
	{
	    TYPE_NULL = -1,
	    TYPE_BASELINE,      //基线文件
	};
}

	/// <summary>
	/// Ids are grouped by pinned starting values, and each group counts up from its start. For
	/// example, the group pinned at 250 holds five members, so it takes 250 to 254.
	/// </summary>
	public enum eMainMenuType
	{
        MENU_TYPE_NULL = -1,	//无按钮类型
        MENU_TYPE_MAIN_PROJECT, //主界面工程菜单
        MENU_TYPE_MAIN_SURVEY,  //主界面测量菜单
        MENU_TYPE_MAIN_GNSS_STATIC, //主界面GNSS静态菜单
        MENU_TYPE_MAIN_GNSS_PPK, //主界面GNSS PPK菜单
        MENU_TYPE_MAIN_SETTING, //主界面设置菜单
        MENU_TYPE_MAIN_TOOLS,   //主界面工具菜单
        MENU_TYPE_MAIN_HELP,    //主界面帮助菜单

        MENU_TYPE_PROJECT_NEW = 100,    //工程:新建
        MENU_TYPE_PROJECT_OPEN,         //工程:打开
        MENU_TYPE_PROJECT_INFO,         //工程:信息
        MENU_TYPE_EXIT,                 //工程:退出        
        MENU_TYPE_TEST,                 //工程:测试

        MENU_TYPE_SETTING_COORD_SYSTEM = 200,  //设置：坐标系统
        MENU_TYPE_SETTING_CONTROL_LEVEL, //设置：控制等级

        /// <summary>
        /// Settings use 200 and 201, which leaves 202 to 249 free before this group; the group
        /// itself runs from 250 to 254.
        /// </summary>
        MENU_TYPE_SOFTWARE_REGISTER = 250,  //软件：注册
        MENU_TYPE_SOFTWARE_SETTING ,  //软件：设置
        MENU_TYPE_SOFTWARE_FEEKBACK ,  //软件：反馈
        MENU_TYPE_SOFTWARE_UPDATE,     //软件：更新
        MENU_TYPE_SOFTWARE_ABOUT,      //软件：关于

        MENU_TYPE_PROJECT_INFO_BASIC = 500,     //工程信息：基本信息
        MENU_TYPE_PROJECT_INFO_COORD_SYSTEM,    //工程信息：坐标系统信息
        MENU_TYPE_PROJECT_INFO_CONTROL_LEVEL,   //工程信息：控制等级信息

        MENU_TYPE_OBSERVE_DATA_LIST = 600,  //观测数据
        MENU_TYPE_EPHEMERIS_LIST,           //星历列表
        MENU_TYPE_BASE_LINE_DATA_LIST,      //基线数据
        MENU_TYPE_REPETITION_BASE_LINE_LIST,//重复基线
        MENU_TYPE_CLOSED_RING_LIST,         //闭合环
        MENU_TYPE_SOLUTION_MAP ,            //解算图形
        MENU_TYPE_ADJUSTMENT_REPORT,        //网平差报告
        MENU_TYPE_SATELLITE_QUALITY,        //卫星质量

        MENU_TYPE_POINT_LIBRARY = 700,          //点库
        MENU_TYPE_SURVEY_MAP,                   //测区图

        MENU_TYPE_TRANSFORM_PARAMETER = 800,    //转换参数
        MENU_TYPE_TRANSFORM_PARAMETER_DATA_LIST,//转换参数输入数据列表
        MENU_TYPE_TRANSFORM_PARAMETER_REPORT,   //转换参数报告
        MENU_TYPE_TRANSFORM_PARAMETER_MAP,      //选取图形

        /// <summary>
        /// Pinned at 810, so the transform-parameter group that starts at 800 (800 to 803) can add
        /// six members before it reaches this value.
        /// </summary>
        MENU_TYPE_ROAD_DESIGN = 810,            //道路设计

        MENU_TYPE_COORD_SYSTEM_Ellipsoid = 1000,	//坐标系统：地球椭球
        MENU_TYPE_COORD_SYSTEM_Project,				//坐标系统：投影参数
        MENU_TYPE_COORD_SYSTEM_Seven,				//坐标系统：七参数
        MENU_TYPE_COORD_SYSTEM_Four,				//坐标系统：四参数
        MENU_TYPE_COORD_SYSTEM_HeightFitting,		//坐标系统：高程拟合模型
        MENU_TYPE_COORD_SYSTEM_VerticalBalancing,	//坐标系统：垂直参考基准
        MENU_TYPE_COORD_SYSTEM_GeoidPar,			//坐标系统：大地基准高
        MENU_TYPE_COORD_SYSTEM_GridPar,				//坐标系统：格网参数
        MENU_TYPE_COORD_SYSTEM_Correct,				//坐标系统：格网改正参数
        MENU_TYPE_OPTIONS_GENERAL_SETTING,          //主菜单默认设置子菜单项

        /// <summary>
        /// Buttons count from 2000 to BUTTON_COORD_GET_SINGLE at 2016; the next pinned block begins
        /// at 2100.
        /// </summary>
        BUTTON_CLOSE = 2000,	//按钮：关闭
        BUTTON_OK,			//按钮：确认
        BUTTON_DELETE,      //按钮：删除
        BUTTON_ADD,         //按钮：添加
        BUTTON_EDIT,        //按钮：编辑
        BUTTON_SELECT,      //按钮：选择
        BUTTON_SETTING,     //按钮：设置
        BUTTON_ZOOM_ALL,    //按钮：最大窗口化
        BUTTON_SATELLITE_QUALITY, //按钮：卫星质量
        BUTTON_ANTENNA_INFO,    //按钮：天线信息
        BUTTON_ANTENNA_LIBRARY, //按钮：天线库
        BUTTON_OBSERVE_EDIT,   //按钮：观测数据编辑 

        BUTTON_SWITCH_TO_STATIC,        //按钮：切换到静态
        BUTTON_SWITCH_TO_DYAMIC,        //按钮：切换到动态
        BUTTON_SET_CONTROL_POINT,       //按钮：设置控制点
        BUTTON_COORD_GET_FILE_RECORD,   //按钮：读入文件记录
        BUTTON_COORD_GET_SINGLE,        //按钮：单点改正

        BUTTON_BASELINE_ENABLE = 2100,      //按钮：基线使能
        BUTTON_BASELINE_DISABLE,            //按钮：基线禁止
        BUTTON_BASELINE_SETTING,            //按钮：基线设置参数
        BUTTON_BASELINE_RESLOVE,            //按钮：测量当前基线
        BUTTON_BASELINE_RESLOVE_ALL,        //按钮：测量全部基线
        BUTTON_BASELINE_RESLOVE_UNDO,       //按钮：测量未测基线
        BUTTON_BASELINE_RESLOVE_UNQUALIFIED,//按钮：测量不合格基线
        BUTTON_BASELINE_RESLOVE_FAILED,     //按钮：测量不成功基线
        BUTTON_BASELINE_ABORT,              //按钮：中断解算
        BUTTON_BASELINE_POINT_SWAP,         //按钮：基线点交换位置
        BUTTON_BASELINE_INFO,               //按钮：基线信息计算       
        BUTTON_BASELINE_REPORT,             //按钮：解算报告生成
        BUTTON_BASELINE_QUALITY,            //按钮：基线质量报告生成

        MENU_TYPE_OBSERVE_DATA_EDIT = 2200, //子菜单:数据编辑

        MENU_TYPE_DATA_ANTENNA,                //子菜单:天线设置  
        MENU_TYPE_DATA_COORD,                  //子菜单:坐标处理
        /// <summary>
        /// The explicit 2500 restarts the count, so FUNCTION_TYPE_NET_ADJUST_SETTING ends at 2511.
        /// </summary>
        FUNCTION_TYPE_DATA_IMPORT = 2500,   //功能指令：数据导入    
        FUNCTION_TYPE_DATA_EXPORT,          //功能指令：数据导出        
        FUNCTION_TYPE_DATA_ADD,             //功能指令：复合点
        FUNCTION_TYPE_CONFIG_SETTING,           //功能指令：配置文件设置
        FUNCTION_TYPE_BASE_SOLUTION,            //功能指令：基线解算
        FUNCTION_TYPE_ADJUSTMENT,               //功能指令：网平差
        FUNCTION_TYPE_CALCULATE,                //功能指令：计算
        FUNCTION_TYPE_CONTROL_POINT_LIST,       //功能指令：控制点列表
        FUNCTION_TYPE_CONTROL_POINT_ITEM,       //功能指令：控制点
        FUNCTION_TYPE_STATIC_SLOVE_SETTING,    //功能指令：静态解算
        FUNCTION_TYPE_PPK_SLOVE_SETTING,        //功能指令：PPK解算
        FUNCTION_TYPE_NET_ADJUST_SETTING,       //功能指令：网平差

        MENU_TYPE_INPUT_NAME = 3000,            //输入对话框，响应点名确认回调
        /// <summary>
        /// Only the two ends of 4000 to 4099 are named; an integer between them can be cast to
        /// eMainMenuType but matches no member, and Enum.IsDefined returns false for it.
        /// </summary>
        BUTTON_ITEM_LOCATION_START = 4000,      //按钮：离开Item坐标起始点
        BUTTON_ITEM_LOCATION_END = 4099,        //按钮：离开Item坐标终止点
        BUTTON_ITEM_2 = 4500,		            //按钮：离开Item垂距(ELEMENT_ITEM_2)
        /// <summary>
        /// The highest named value. Integers above 5000 can still be cast to this type, but they
        /// have no member name and ToString prints them as digits.
        /// </summary>
        MAX_BASE_LINE_BUTTON = 5000,            //按钮：定位基线起始值(加基线序号)
	};

	public enum eMakeType
	{
        MAKE_TYPE_INTEGRAL_MARK,		// 整桩加标桩
        MAKE_TYPE_INTEGRAL_SPACE,		// 整桩不加标桩
        MAKE_TYPE_SEGMENT,				// 零桩(非整桩)
        MAKE_TYPE_KEY_NODE,				// 变坡点
	};

	public enum eMapDataType
	{
		DATA_TYPE_NULL = -1,
		DATA_TYPE_LAYER_SURVEY_POINT,
		DATA_TYPE_LAYER_DXF,
		DATA_TYPE_FILE_DXF,
		DATA_TYPE_FILE_SHP,
		DATA_TYPE_FILE_XML_3D,
	};


	public enum eMileageType
	{
		Mileage_TYPE_0,		//1234.567
		Mileage_TYPE_K,		//k1+234.567
		Mileage_TYPE_KD,	//k1+234.567 D18+-+12
		Mileage_TYPE_000,	//1+234.567
		Mileage_TYPE_00,	//K1+234.567
	};

    /// <summary>
    /// POINT_TYPE_NULL is -1, so a zero-filled value means POINT_TYPE_ASSISTANT;
    /// POINT_TYPE_TPS_SURVEY ends at 8.
    /// </summary>
    public enum ePointType
    {
        POINT_TYPE_NULL = -1,          // 无点类型,错误信息
        POINT_TYPE_ASSISTANT,          //辅助点
        POINT_TYPE_SURVEY,             //测量点
        POINT_TYPE_CONTROL,            //控制点
        POINT_TYPE_INPUT,              //输入点
        POINT_TYPE_CALCULATE,          //计算点
        POINT_TYPE_STAKEOUT,           //放样点
        POINT_TYPE_SCREEN,             //手动采集
        POINT_TYPE_BASE,               //基准点
        POINT_TYPE_TPS_SURVEY          //全站仪测量点   
    };

    public enum eRoadDesignType
    {
        DESIGN_TYPE_NULL=-1,
        DESIGN_TYPE_INTERSECT,
        DESIGN_TYPE_ELEMENT,
        DESIGN_TYPE_COORDINATE
    }

    /// <summary>
    /// Numbering starts at 1, so default(eRoadStakeMode), which is 0, names no member; the last
    /// member is 7.
    /// </summary>
    public enum eRoadStakeMode
    {
        ROAD_STAKE_TYPE_WAY = 1,            //路状测量
        ROAD_STAKE_TYPE_POINT,              //定点测量
        ROAD_STAKE_TYPE_TRANSECT,           //中桩横断面测量
        ROAD_STAKE_TYPE_CONSTRUCTION,       //用户高边坡测量
        ROAD_STAKE_TYPE_SKEW_BRIDGE,        //斜交桥
        ROAD_STAKE_TYPE_CONICAL_SLOPE,      //锥坡测量
        ROAD_STAKE_TYPE_CROSS_SECT,         //路面横断面测量
    };

	public enum eStakeDataType
	{
		STAKE_DATA_TYPE_NULL = -1,
		STAKE_DATA_TYPE_ROAD,				// 道路
		STAKE_DATA_TYPE_CURVE,				// 曲线
		STAKE_DATA_TYPE_LINE,				// 直线
		STAKE_DATA_TYPE_POLYLINE,			// 多段线
		STAKE_DATA_TYPE_POINT,				// 采集点
	};

    /// <summary>
    /// SUCCEED is 0, so an unset or default value reads as success; the error members are 1 to 17.
    /// </summary>
    public enum eStakeErrorType
    {
        SUCCEED,//成功
        ERROR_TYPE_OPEN_FILE_FAILED,//打开文件错误
        ERROR_TYPE_FILE_ID_WRONG,	//文件id错误
        ERROR_TYPE_MEMORY_FAILED,//开内存失败
        ERROR_TYPE_LACK_ELEMENT,//元素不足
        ERROR_TYPE_FIRST_LACK_POINT,//首段缺少控制坐标点
        ERROR_TYPE_LENGTH_INVALID,//长度无效
        ERROR_TYPE_Z_Z,//拐点处相切
        ERROR_TYPE_RADIUS_INVALID,//圆曲线半径无效
        ERROR_TYPE_INVALID_TYPE,//无效的类型
        ERROR_TYPE_MAKE_TYPE,	//MAKE类型与数学意义先链接不匹配
        ERROR_TYPE_OVERSTEP,//超限
        ERROR_TYPE_RADIUS_ZERO,//半径为零
        ERROR_TYPE_MODE_INVALID,//求转换曲线模式无效
        ERROR_TYPE_ANGLE_INVALID, //计算缓和曲线切线角出错
        ERROR_TYPE_2PT_EQUAL,//2个点重头了
        ERROR_TYPE_3PT_ONLINE,//3个点在同一条直线上了（反算角度出错）
        ERROR_TYPE_DIST_NOT_EQUAL,//里程变化太小了（导致里程等于0）
    };

	public enum eTPSLightType//全站仪光类型
	{
	    TYPE_LIGHT_NULL=-1,
	    TYPE_LIGHT_CROSS_HAIR,
	    TYPE_LIGHT_PLUMMET,
	    TYPE_LIGHT_GUIDANCE,
	    TYPE_LIGHT_LCD,
	    TYPE_LIGHT_FLASH,
	};

	public enum eTPSSightType//全站仪观测类型
	{
	    TYPE_SIGHT_BACK,	//后视
	    TYPE_SIGHT_FORE,	//前视
	}

	/// <summary>
	/// The first five members run 0 to 4; MODE_SURVEY_AZIMUTH is pinned at 10, which leaves 5 to 9
	/// unnamed.
	/// </summary>
	public enum eTPSSurveyMode
	{
	    MODE_SURVEY_PRECISION_SIMPLE,	//精测单次
	    MODE_SURVEY_PRECISION_REPEAT,   //精测多次
	    MODE_SURVEY_SKETCHY_SIMPLE,     //粗测单次
	    MODE_SURVEY_SKETCHY_REPEAT,      //粗测多次
	    MODE_SURVEY_TRACKING,    //跟踪测量	（Tracking）
	    MODE_SURVEY_AZIMUTH=10,  //测定方位角值
	}

	public enum eTPSTargetType//全站仪目标类型
	{
	    TYPE_TARGET_PRISM,	    //棱镜
	    TYPE_TARGET_SHEET,	    //觇板
	    TYPE_TARGET_REFLECTORLESS,  //免棱镜
	};

	public enum eVtcSectionCalcMode
	{
		VTC_SECTION_CALC_MODE_CIRCULAR,   //圆曲线计算模式
		VTC_SECTION_CALC_MODE_PARABOLA,   //抛物线计算模式
		VTC_SECTION_CALC_MODE_APARABOLA,  //二次抛物线计算模式
	};

    /// <summary>
    /// Has the same names and values as StaticIonosphereModel (KLOBUCHAR 0, NONE 1) but is a
    /// separate type, so moving a value between the two needs an explicit cast.
    /// </summary>
    public enum S_StaticIonosphereModel
    {
        STATIC_IONOSPHERE_MODEL_KLOBUCHAR,
        STATIC_IONOSPHERE_MODEL_NONE,
    };

    public enum S_StaticTroposphereModel
    {
        STATIC_TROPOSPHERE_MODEL_HOPFIELD,
        STATIC_TROPOSPHERE_MODEL_SAATAMOINEN,
    };

    public enum SevenParameterMode
    {
        COORDINATESYSTEM_CALCULATE_SEVENPARAMETER_MODE_BURSA,
        COORDINATESYSTEM_CALCULATE_SEVENPARAMETER_MODE_BURSARIGOR,
        COORDINATESYSTEM_CALCULATE_SEVENPARAMETER_MODE_HELMERT,
        COORDINATESYSTEM_CALCULATE_SEVENPARAMETER_MODE_BURSA_ORIGIN,
        COORDINATESYSTEM_CALCULATE_SEVENPARAMETER_MODE_MOLODENSKY,
    };

    public enum StaticIonosphereModel
    {
        STATIC_IONOSPHERE_MODEL_KLOBUCHAR,
        STATIC_IONOSPHERE_MODEL_NONE,
    };

    /// <summary>
    /// By position, L2 is 3 (after IONOFREE at 2) and L1L2 is 4; AUTO at 0 is the default value.
    /// </summary>
    public enum StaticSolveModel
    {
        STATIC_SOLVE_MODEL_AUTO,
        STATIC_SOLVE_MODEL_L1,
        STATIC_SOLVE_MODEL_IONOFREE,
        STATIC_SOLVE_MODEL_L2,
        STATIC_SOLVE_MODEL_L1L2,
        STATIC_SOLVE_MODEL_LN,
        STATIC_SOLVE_MODEL_LW,
        STATIC_SOLVE_MODEL_L5,
    };

    public enum StaticTroposphereModel
    {
        STATIC_TROPOSPHERE_MODEL_HOPFIELD,
        STATIC_TROPOSPHERE_MODEL_SAATAMOINEN,
    };

namespace VelvaLin
{
    /// <summary>
    /// These four enums are in VelvaLin rather than the global namespace. eApplyMode runs from
    /// MODE_ALL at 0 to MODE_CUR at 3.
    /// </summary>
    public enum eApplyMode
    {
        MODE_ALL,
        MODE_NEW,
        MODE_FAILED,
        MODE_CUR,
    };

    /// <summary>
    /// STATE_UNDO is 0, so a default-initialised state is UNDO; SUCCEED is 2 and FAILED is 3.
    /// </summary>
    public enum eBaseLineState
    {
        STATE_UNDO,
        STATE_SOLVING,
        STATE_SUCCEED,
        STATE_FAILED,
    };

    /// <summary>
    /// NULL is -1, so default(eGnssDataType) is TYPE_GNSS_STATIC at 0.
    /// </summary>
    public enum eGnssDataType
    {
        TYPE_GNSS_NULL = -1,
        TYPE_GNSS_STATIC,
        TYPE_GNSS_DYNAMIC,
    };

    public enum eSpecificationType
    {
        CONTROLLEVEL_MEASUREMENTSPECIFICATION_DEFINE,
        CONTROLLEVEL_MEASUREMENTSPECIFICATION_GPS_2009,
        CONTROLLEVEL_MEASUREMENTSPECIFICATION_CITY_2010,
        CONTROLLEVEL_MEASUREMENTSPECIFICATION_ROAD_2007,
        CONTROLLEVEL_MEASUREMENTSPECIFICATION_RAILWAY_2009,
    };
}
