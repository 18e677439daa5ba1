/*
 * Keeps one process-wide set of application settings and saves them to, and reads them from,
 * System_Config.cfg in the program configuration folder. getInstance creates the object on first
 * use, applies built-in defaults with initConfig, then overlays the file's values with LoadConfig.
 * Each setting sits in a private field with get/set methods; some setters filter their input, and
 * some start side effects (a background colour change notifies the UI, and a language change
 * reloads language and control-level data). SaveConfig writes each persisted field as a named
 * child of WORK/WorkOption, and LoadConfig maps child names back to fields, so element order does
 * not matter. tagDeviceInfoAntenna is a separate antenna-height record compared with a fixed
 * tolerance.
 */
using System;
using System.Drawing;
using Norrarix.Common;
using System.IO;
using System.Xml;
using VelvaLin;

// 系统设置信息读入与存储接口
public class ConfigSystem
{
    // 解算方式
    private int    ArithmeticType = 0;
    /// <summary>
    /// Persisted under the element name IgnoreVeVersion, not under a name matching the field.
    /// </summary>
    private String mStrIgnoreUpdateVersion = "";

    // 播放声音
    private int StakeoutPlaySound = 0;

    // 基线解算使用坐标系统的参数传输方式
    private int CoordinateSystemParEncrypt = 0;

    /// <summary>
    /// Starts at 1 and is reset to 1 by initConfig. Persisted as the "baseinfo" element.
    /// </summary>
    private int UseBaseInfo = 1;

    // 倾斜限差
    private double dInclineAngleLimit = 0.3;

    // 是否使用BaiduMap地图
    private int UseBaiDuMap = 0;
    // 是否采用地图地形
    private bool mbMapSelect = false;

    /// <summary>
    /// Each shortcut key code below starts at -1 and is persisted under its own KeyCode… element.
    /// For example, a saved -1 loads back as -1.
    /// </summary>
    private int m_nKeyCodeLandformPoint = -1;   //地形点快捷键
    private int m_nKeyCodeControlPoint = -1;    //控制点快捷键
    private int m_nKeyCodeQuickPoint = -1;      //快速平面图点快捷键
    private int m_nKeyCodeContinuumPoint = -1;  //地形连续测量点快捷键
    private int m_nKeyCodeHousePoint = -1;      //房屋角点快捷键
    private int m_nKeyCodeTiltPoint = -1;       //倾斜拍照点快捷键
    private int m_nKeyTowerPoint = -1;      //塔吊点快捷键
    private int m_nKeyCodeFarthestPoint = -1;//测量最近的点
    private int m_nKeyCodeLatestPoint = -1;//测量最远的点
    private int m_nKeyCodeLastPoint = -1;//上一个测量点
    private int m_nKeyCodeNextPoint = -1;//下一个测量点
    private int m_nKeyCodeSurveyLibrary = -1; //测量点库快捷键
    private float m_fLaicaDeviceHeight = 0f;
    /// <summary>
    /// Has no accessor in this class; it is only copied from the file by LoadConfig and written
    /// back by SaveConfig, so its value survives a save and reload unchanged.
    /// </summary>
    private int OrientationScreen;
    /// <summary>
    /// Stored as an int flag rather than a bool so that it can be written and read as a number.
    /// isFullScreen treats only 1 as on.
    /// </summary>
    private int FullScreen;
    /// <summary>
    /// Stored as an int flag. isTTsEnable treats only 1 as on, and the private int setter turns any
    /// nonzero value into 1.
    /// </summary>
    private int TTsEnable;

    // 长度单位
    private LengthUnitType mLenghtUnit = new LengthUnitType(eLengthUnitType.UNIT_TYPE_METER);
    /// <summary>
    /// The initializer gives 4, but getInstance always runs initConfig, which sets 3. A fresh
    /// install without a config file therefore shows 3 decimal places.
    /// </summary>
    private int mnDistanceDecimal = 4;

    // 角度类型
    private AngleFormatType mAngleFormat = new AngleFormatType(eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT);
    private int mnAngleDecimal = 4;

    // 语言类型
    private LanguageType mLanguageType = new LanguageType(eLanguageType.LANGUAGE_TYPE_AUTO);

    // 背景色
    private Color nBackgroundColor = Color.White;

    // 文本编码
    private String mstrTextEncoding = "ANSI";
    /// <summary>
    /// Written to the file as the enum's integer value and cast back from an int when loaded.
    /// </summary>
    private eMileageType mMileageType = eMileageType.Mileage_TYPE_0;
    /// <summary>
    /// Like OrientationScreen, this has no accessor here and only round-trips through LoadConfig
    /// and SaveConfig.
    /// </summary>
    private String mstrTextKoEncoding = "EUC_KR";

    // 象水准气泡位置percent 4
    private float m_fElectronBubblePercentX = -1;
    /// <summary>
    /// -1 marks "not set". The setters accept only values strictly between 0 and 1, so -1 can never
    /// be assigned through them.
    /// </summary>
    private float m_fElectronBubblePercentY = -1;
    private float m_fElectronBubblePercentWidth = -1;

    /// <summary>
    /// A pipe-separated default that is stored and persisted verbatim. The setter replaces it only
    /// with a non-empty string.
    /// </summary>
    private String m_strZQBImportConfig = "5|1|2|3|6|7|8|11|18";

	/// <summary>
	/// Same handling as the ZQB string: pipe-separated, persisted verbatim, and kept when an empty
	/// value is offered. It is saved under the element name VTCImportConfig.
	/// </summary>
	private string m_strVerticalCurveImportConfig = "4|2|4|5|6";

    /// <summary>
    /// Same handling as the other import strings, saved under RoadDatImportConfig.
    /// </summary>
    private string m_strRoadDatImportConfig = "1|2|3|4|5";

    // 自动收敛
    private int m_bMoveCenterAuto = 0;
    /// <summary>
    /// Written and read as a plain int. No range check is applied anywhere in this class.
    /// </summary>
    private int m_nLayerPointStyle = 0;

    //ublox RTK参数设置
    private string strUbloxSystem = "1|0|1|0";

    //导出文件保存的默认路径
    private string strExportDataPath = "";
    //导入文件保存的默认路径
    private string strImportDataPath = "";
    //已知点保存路径
    private string strControlPointPath = "";
    //工程保存路径
    private string strProjectPath = "";

    //显示详细坐标
    private int mnCoordDisplayType = 0;//0表示显示正常坐标，1表示详细坐标

    /// <summary>
    /// 系统配置
    /// </summary>
    private static ConfigSystem mConfig = null;
    /// <summary>
    /// Lazy singleton accessor. The first call builds and loads the settings, and later calls
    /// return the same object.
    /// </summary>
    public static ConfigSystem getInstance()
    {
        // Only the first call reaches the initialization below; after that the cached object is
        // returned as is.
        if (mConfig == null)
        {
            // The instance is stored before initConfig and LoadConfig run. Any getInstance call
            // made during loading, for example from the UI notification or the language reload,
            // gets this partly loaded object instead of creating a second one.
            mConfig = new ConfigSystem();

            // 因有些默认值可能来自通讯，故需要默认值先初始化，以免先收到通讯数据时，部分设置置不成功
            mConfig.initConfig();

            // 初始化默认参数
            mConfig.LoadConfig();
        }

        // The return value of LoadConfig is ignored here. When the file is missing or fails to
        // parse, the object keeps the initConfig defaults plus whatever values were applied before
        // the failure.
        return mConfig;
    }

    // 颜色类
    public Color getBackgroundColor()
    {
        return nBackgroundColor;
    }

    //设置详细坐标显示
    public void setCoordDisplayType(int type)
    {
        // This value is held only in memory. SaveConfig writes no element for it, so after a
        // restart it is back to 0.
        this.mnCoordDisplayType = type;
    }
    //获取详细坐标显示
    public int getCoordDisplayType()
    {
        return this.mnCoordDisplayType;
    }

    /// <summary>
    /// Returns a contrast colour for drawing over the background.
    /// </summary>
    public Color getBackgroundInverseColor()
    {
        // ARGB values are compared so that a named Color and an equal unnamed one match. Only
        // opaque pure black (ARGB 0xFF000000) gives white; any other colour, including dark grey,
        // gives black.
        if (nBackgroundColor.ToArgb() == Color.Black.ToArgb())
        {
            return Color.White;
        }
        else
        {
            return Color.Black;
        }
    }

    public void setBackgroundColor(Color nColor)
    {
        // The comparison uses ARGB values, so setting the same colour again, even as an unnamed
        // Color, returns early and sends no notification.
        if (nBackgroundColor.ToArgb() == nColor.ToArgb())
        {
            return;
        }
        // The colour is stored before the UI notification below, so any handler that reads
        // getBackgroundColor sees the new value.
        nBackgroundColor = nColor;

        // 发出通知，颜色改变
        FormUINotify.getInstance().eventGetBackgroundColorUpdate();
    }

    // 角度
    public AngleFormatType getAngleFormatType()
    {
        return mAngleFormat;
    }

    public void setAngleFormatType(eAngleFormatType angleFormatType)
    {
        // A new wrapper object is built on each call, so references obtained earlier from
        // getAngleFormatType keep the old format.
        mAngleFormat = new AngleFormatType(angleFormatType);
    }

    // 长度
    public LengthUnitType getLenghtUnitType()
    {
        return mLenghtUnit;
    }

    public void setLenghtUnitType(eLengthUnitType unitType)
    {
        // A new wrapper object is built on each call, so references obtained earlier from
        // getLenghtUnitType keep the old unit.
        mLenghtUnit = new LengthUnitType(unitType);
    }

    // 距离小数位数
    public int getDistanceDecimal()
    {
        return mnDistanceDecimal;
    }

    public void setDistanceDecimal(int nDecimal)
    {
        mnDistanceDecimal = nDecimal;
    }

    public int getAngleDecimal()
    {
        return mnAngleDecimal;
    }

    public void setAngleDecimal(int nDecimal)
    {
        mnAngleDecimal = nDecimal;
    }

    // 语言类型
    public LanguageType getLanguageType()
    {
        return mLanguageType;
    }

    public void setLanguageType(eLanguageType languageType)
    {
        // The new language is stored before the reloads below, which run on every call, including
        // when LoadConfig applies the saved language during getInstance.
        mLanguageType = new LanguageType(languageType);

        // 切换语言，重新读取文件
        LanguageManage.loadXmlLanguage();
        ControlLevelParamManage.GetInstance().loadConfig();
    }

    // 编码
    public String getTextEncoding()
    {
        return mstrTextEncoding;
    }

    public void setTextEncoding(String strTextEncoding)
    {
        // The match is exact and case-sensitive, so "ANSI" is stored as "GB18030" while "ansi" is
        // stored unchanged. A null argument throws on the Equals call. LoadConfig assigns the
        // field directly and does not go through this mapping.
        if (strTextEncoding.Equals("ANSI"))
        {
            strTextEncoding = "GB18030";
        }
        mstrTextEncoding = strTextEncoding;
    }

    public void setSoftwareAppURL(String strAppURL)
    {
        // The argument is ignored and nothing is stored.
        return;
    }

    public void setServerSoftwareVersion(String strVersion)
    {
        return;
    }

    public String getServerSoftwareVersion()
    {
        // Always returns the same constant, whatever was passed to setServerSoftwareVersion.
        return "";
    }

    public Boolean isCheckSoftwareUpdate()
    {
        // Always reports true; no stored setting affects it.
        return true;
    }

    public eMileageType getMileageType()
    {
        return mMileageType;
    }

    public void setMileageType(eMileageType MileageType)
    {
        mMileageType = MileageType;
    }

    public void set_ArithmeticType(int ArithmeticType)
    {
        this.ArithmeticType = ArithmeticType;
    }
    public void set_StakeoutPlaySound(int StakeoutPlaySound)
    {
        this.StakeoutPlaySound = StakeoutPlaySound;
    }
    public void set_CoordinateSystemParEncrypt(int CoordinateSystemParEncrypt)
    {
        this.CoordinateSystemParEncrypt = CoordinateSystemParEncrypt;
    }

    public void setInclineAngleLimit(double dInclineAngleLimit)
    {
        this.dInclineAngleLimit = dInclineAngleLimit;
    }

    public void set_UseBaiduMap(int BaiduMap)
    {
        UseBaiDuMap = BaiduMap;
    }

    public void set_baseinfo(int baseinfo)
    {
        UseBaseInfo = baseinfo;
    }


    public int get_ArithmeticType()
    {
        return ArithmeticType;
    }
    public int get_StakeoutPlaySound()
    {
        return StakeoutPlaySound;
    }
    public int get_CoordinateSystemParEncrypt()
    {
        return CoordinateSystemParEncrypt;
    }

    public double getInclineAngleLimit()
    {
        return dInclineAngleLimit;
    }

    public int get_UseBaiduMap()
    {
        return UseBaiDuMap;
    }

  public int get_baseinfo()
    {
        return UseBaseInfo;
    }



  public bool isMapSelect()
  {
      return mbMapSelect;
  }

  public void setMapSelect(bool bSelect)
  {
      mbMapSelect = bSelect;
  }

  // 获取地形点快捷键
    public int getKeyCodeLandformPoint()
    {
        return m_nKeyCodeLandformPoint;
    }
    // 设置地形点快捷键
    public void setKeyCodeLandformPoint(int keyCodeLandformPoint)
    {
        m_nKeyCodeLandformPoint = keyCodeLandformPoint;
    }
    // 获取控制点快捷键
    public int getKeyCodeControlPoint()
    {
        return m_nKeyCodeControlPoint;
    }
    // 设置控制点快捷键
    public void setKeyCodeControlPoint(int keyCodeControlPoint)
    {
        m_nKeyCodeControlPoint = keyCodeControlPoint;
    }
    // 获取快速平面图点快捷键
    public int getKeyCodeQuickPoint()
    {
        return m_nKeyCodeQuickPoint;
    }
    // 设置快速平面图点快捷键
    public void setKeyCodeQuickPoint(int keyCodeQuickPoint)
    {
        m_nKeyCodeQuickPoint = keyCodeQuickPoint;
    }
    // 获取点位图连续测量快捷键
    public int getKeyCodeContinuumPoint()
    {
        return m_nKeyCodeContinuumPoint;
    }
    // 设置点位图连续测量快捷键
    public void setKeyCodeContinuumPoint(int keyCodeContinuumPoint)
    {
        m_nKeyCodeContinuumPoint = keyCodeContinuumPoint;
    }

    // 获取房屋角点快捷键
    public int getKeyCodeHouseCornerPoint()
    {
        return m_nKeyCodeHousePoint;
    }
    // 设置房屋角点快捷键
    public void setKeyCodeHouseCornerPoint(int keyCodeHouseCornerPoint)
    {
        m_nKeyCodeHousePoint = keyCodeHouseCornerPoint;
    }

    // 获取倾斜拍照点快捷键
    public int getKeyCodeTiltPoint()
    {
        return m_nKeyCodeTiltPoint;
    }

    // 设置倾斜拍照点快捷键
    public void setKeyCodeTiltPoint(int keyCodeTiltPoint)
    {
        m_nKeyCodeTiltPoint = keyCodeTiltPoint;
    }

    // 获取塔吊点快捷键
    public int getKeyTowerPoint()
    {
        return m_nKeyTowerPoint;
    }

    // 设置塔吊点快捷键
    public void setKeyTowerPoint(int keyTowerPoint)
    {
        m_nKeyTowerPoint = keyTowerPoint;
    }
    //获取测量最近点快捷键
    public int getKeyCodeFarthestPoint()
    {
        return m_nKeyCodeFarthestPoint;
    }
    //设置测量最近点快捷键
    public void setKeyCodeFarthestPoint(int keyCode)
    {
        this.m_nKeyCodeFarthestPoint = keyCode;
    }

    //获取测量最远点快捷键
    public int getKeyCodeLatestPoint()
    {
        return m_nKeyCodeLatestPoint;
    }
    //设置测量最远点快捷键
    public void setKeyCodeLatestPoint(int keyCode)
    {
        this.m_nKeyCodeLatestPoint = keyCode;
    }

    //获取上一个测量点快捷键
    public int getKeyCodeLastPoint()
    {
        return m_nKeyCodeLastPoint;
    }
    //设置上一个测量点快捷键
    public void setKeyCodeLastPoint(int keyCode)
    {
        this.m_nKeyCodeLastPoint = keyCode;
    }

    //获取下一个测量点快捷键
    public int getKeyCodeNextPoint()
    {
        return m_nKeyCodeNextPoint;
    }
    //设置下一个测量点快捷键
    public void setKeyCodeNextPoint(int keyCode)
    {
        this.m_nKeyCodeNextPoint = keyCode;
    }

    //获取测量点库快捷键
    public int getKeyCodeSurveyLibrary()
    {
        return m_nKeyCodeSurveyLibrary;
    }
    //设置测量点库快捷键
    public void setKeyCodeSurveyLibrary(int keyCode)
    {
        m_nKeyCodeSurveyLibrary = keyCode;
    }

    public float getLaicaDeviceHeight()
    {
        return m_fLaicaDeviceHeight;
    }

    public void setLaicaDeviceHeight(float fLaicaDeviceHeight)
    {
        this.m_fLaicaDeviceHeight = fLaicaDeviceHeight;
    }
    
    public Boolean isFullScreen()
    {
        // Any stored value other than 1 counts as off.
        return FullScreen == 1;
    }

    public void setFullScreen(bool isFullScreen)
    {
        // Public overload. Callers holding a bool reach this one; LoadConfig passes an int and
        // therefore reaches the private overload below.
        FullScreen = isFullScreen ? 1 : 0;
    }

    private void setFullScreen(int nFlag)
    {
        // Only exactly 1 turns full screen on. For example, a file value of 2 is stored as 0.
        if (nFlag == 1)
        {
            FullScreen = nFlag;
        }
        else
        {
            FullScreen = 0;
        }
    }

    public Boolean isTTsEnable()
    {
        return TTsEnable == 1;
    }

    public void setTTsEnable(bool enable)
    {
        TTsEnable = enable ? 1 : 0;
    }

    private void setTTsEnable(int nFlag)
    {
        // Unlike the full-screen flag, any nonzero value counts as on. For example, a file value
        // of 2 is stored as 1.
        TTsEnable = (nFlag == 0) ? 0 : 1;
    }

    public Boolean isAutoMoveCenter()
    {
        return m_bMoveCenterAuto == 1;
    }

    public void setAutoMoveCenter(bool enable)
    {
        m_bMoveCenterAuto = enable ? 1 : 0;
    }

    private void setAutoMoveCenter(int nFlag)
    {
        // Any nonzero file value is stored as 1, the same as for the speech flag.
        m_bMoveCenterAuto = (nFlag == 0) ? 0 : 1;
    }

    public int getLayerPointStyle()
    {
        return m_nLayerPointStyle;
    }

    public void setLayerPointStyle(int style)
    {
        m_nLayerPointStyle = style;
    }

    public void setIgnoreUpdateVersion(String version)
    {
        mStrIgnoreUpdateVersion = version;
    }

    public String getIgnoreUpdateVersion()
    {
        return mStrIgnoreUpdateVersion;
    }

    // 象水准气泡位置
    public void setElectronBubblePercentX(float percentX)
    {
        // The bounds are exclusive. For example, 0.5 is stored, while 0, 1 or the saved -1 are
        // ignored and the previous value stays. This lets an unset -1 survive a save and reload.
        if (percentX > 0 && percentX < 1)
        {
            this.m_fElectronBubblePercentX = percentX;
        }
    }
    public float getElectronBubblePercentX()
    {
        return m_fElectronBubblePercentX;
    }
    public void setElectronBubblePercentY(float percentY)
    {
        // Same exclusive (0,1) filter as for X; anything outside it leaves the current value
        // unchanged.
        if (percentY > 0 && percentY < 1)
        {
            this.m_fElectronBubblePercentY = percentY;
        }
    }
    public float getElectronBubblePercentY()
    {
        return m_fElectronBubblePercentY;
    }
    public void setElectronBubblePercentWidth(float percentW)
    {
        // Same exclusive (0,1) filter for the width fraction.
        if (percentW > 0 && percentW < 1)
        {
            this.m_fElectronBubblePercentWidth = percentW;
        }
    }
    public float getElectronBubblePercentWidth()
    {
        return m_fElectronBubblePercentWidth;
    }

    public String getZQBImportConfig()
    {
        return m_strZQBImportConfig;
    }

    public Boolean setZQBImportConfig(String config)
    {
        // A null or empty value is refused with false and the previous layout is kept. When
        // LoadConfig reads an empty element, the default string therefore survives.
        if (config == null || config.Length == 0)
        {
            return false;
        }
        m_strZQBImportConfig = config;
        return true;
    }



    public String getVerticalCurveImportConfig()
    {
        return m_strVerticalCurveImportConfig;
    }

    public Boolean setVerticalCurveImportConfig(String config)
    {
        // Refuses null or empty input and keeps the current layout, the same as the ZQB setter.
        if (config == null || config.Length == 0)
        {
            return false;
        }
        m_strVerticalCurveImportConfig = config;
        return true;
    }

    public String getRoadDatImportConfig()
    {
        return m_strRoadDatImportConfig;
    }

    public Boolean setRoadDatImportConfig(String config)
    {
        // Refuses null or empty input and keeps the current layout, the same as the ZQB setter.
        if (config == null || config.Length == 0)
        {
            return false;
        }
        m_strRoadDatImportConfig = config;
        return true;
    }

    public String getUbloxSystem()
    {
        return strUbloxSystem;
    }

    public Boolean setUbloxSystem(string strUbloxSystem)
    {
        // Accepts any value, including null or empty, and always reports success.
        this.strUbloxSystem = strUbloxSystem;
        return true;
    }
    public String getExportDataPath()
    {
        return strExportDataPath;
    }

    public Boolean setExportDataPath(string strPath)
    {
        // Always reports success; the path is not checked for existence or format here. The other
        // three path setters below work the same way.
        this.strExportDataPath = strPath;
        return true;
    }
    public String getImportDataPath()
    {
        return strImportDataPath;
    }

    public Boolean setImportDataPath(string strPath)
    {
        this.strImportDataPath = strPath;
        return true;
    }
    public String getControlPointPath()
    {
        return strControlPointPath;
    }

    public Boolean setControlPointPath(string strPath)
    {
        this.strControlPointPath = strPath;
        return true;
    }
    public String getProjectPath()
    {
        return strProjectPath;
    }

    public Boolean setProjectPath(string strPath)
    {
        this.strProjectPath = strPath;
        return true;
    }

  
    // 设置默认初值
    public void initConfig()
    {
        // Resets only the fields listed here. Shortcut keys, paths, colours and the other settings
        // keep whatever values they already had.
        ArithmeticType = 0;

        StakeoutPlaySound = 0;

        CoordinateSystemParEncrypt = 0;

        dInclineAngleLimit = 0.3;

        UseBaseInfo = 1;

        //采用BaiduMap地图
        UseBaiDuMap = 0;
        mAngleFormat = new AngleFormatType(eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT);
        mLenghtUnit = new LengthUnitType(eLengthUnitType.UNIT_TYPE_METER);
        // This overrides the field initializer's 4. A value of 3 is what a fresh install shows
        // when no file supplies DistanceDecimal.
        mnDistanceDecimal = 3;
        mnAngleDecimal = 4;
    }


    // 读取默认配置信息
    public Boolean LoadConfig()
    {
        // The file name is appended to the configuration path with a forward slash, and SaveConfig
        // builds the same name the same way, so both always use the same file.
        String strFileName = ProjectManage.GetInstance().getProgramConfigPath() + "/System_Config.cfg";
        // A missing file is reported as false. Nothing is changed, so the defaults from initConfig
        // stay in effect.
        if (File.Exists(strFileName) == false)
        {
            return false;
        }
        try
        {
            XmlDocument XMLdoc = new XmlDocument();

            // Malformed XML throws here; the catch below turns that into a false result.
            XMLdoc.Load(strFileName);

            // The first child of the document element must be WorkOption, which matches what
            // SaveConfig writes (WORK containing WorkOption). Any other layout returns true
            // without applying any setting.
            XmlNode Root = XMLdoc.DocumentElement.FirstChild;
            if (Root == null || Root.Name != "WorkOption")
            {
                return true;
            }

            // Each child is matched by its exact, case-sensitive element name. Unknown names, such
            // as the MenuType element written by SaveConfig, fall through every branch and are
            // ignored. If a name appears twice, the later value wins.
            foreach (XmlNode nodeTemp in Root.ChildNodes)
            {
                if (nodeTemp == null)
                {
                    continue;
                }

                String strName = nodeTemp.Name;

                if (strName == "ArithmeticType")
                {
                    set_ArithmeticType(CommonFunction.parseInt(nodeTemp.InnerText));

                }
                else if (strName == "StakeoutPlaySound")
                {
                    set_StakeoutPlaySound(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "CoordinateSystemParEncrypt")
                {
                    set_CoordinateSystemParEncrypt(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "InclineAngleLimit")
                {
                    // This assigns the field directly, which has the same effect as
                    // setInclineAngleLimit.
                    dInclineAngleLimit = CommonFunction.parseDouble(nodeTemp.InnerText);
                }
                else if (strName == "UseBaiduMap")
                {
                    set_UseBaiduMap(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "MapSelect")
                {
                    // Only the exact text "1" turns map selection on. "true", " 1" or an empty
                    // element all give false.
                    setMapSelect(nodeTemp.InnerText == "1" ? true : false);
                }
                else if (strName == "baseinfo")
                {
                    set_baseinfo(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyCodeLandformPoint")
                {
                    setKeyCodeLandformPoint(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyCodeControlPoint")
                {
                    setKeyCodeControlPoint(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyCodeQuickPoint")
                {
                    setKeyCodeQuickPoint(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyCodeContinuumPoint")
                {
                    setKeyCodeContinuumPoint(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyCodeHouseCornerPoint")
                {
                    setKeyCodeHouseCornerPoint(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyCodeTiltPoint")
                {
                    setKeyCodeTiltPoint(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyCodeFarthestPoint")
                {
                    setKeyCodeFarthestPoint(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyCodeLatestPoint")
                {
                    setKeyCodeLatestPoint(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyCodeLastPoint")
                {
                    setKeyCodeLastPoint(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyCodeNextPoint")
                {
                    setKeyCodeNextPoint(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyTowerPoint")
                {
                    setKeyTowerPoint(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "KeyCodeSurveyLibrary")
                {
                    setKeyCodeSurveyLibrary(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "LaicaDeviceHeight")
                {
                    // Read as a double and narrowed to float, matching SaveConfig, which widens
                    // the float to double before writing it.
                    setLaicaDeviceHeight((float)CommonFunction.parseDouble(nodeTemp.InnerText));
                }
                else if (strName == "LenghtUnit")
                {
                    // The parsed integer is cast straight to the enum. The cast does not check
                    // that the number is a defined member.
                    setLenghtUnitType((eLengthUnitType)CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "DistanceDecimal")
                {
                    setDistanceDecimal(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "AngleFormat")
                {
                    setAngleFormatType((eAngleFormatType)CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "AngleDecimal")
                {
                    setAngleDecimal(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "LanguageType")
                {
                    // Goes through setLanguageType, so loading the saved language also triggers
                    // the language-file and control-level reloads.
                    setLanguageType((eLanguageType)CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "TextEncoding")
                {
                    // The raw text is stored without the ANSI to GB18030 mapping that
                    // setTextEncoding applies.
                    mstrTextEncoding = nodeTemp.InnerText;
                }
				else if (strName == "TextKoEncoding")
				{
					mstrTextKoEncoding = nodeTemp.InnerText;
				}
                else if (strName == "BackgroundColor")
                {
                    // The stored number is the signed ARGB integer, alpha included. For example,
                    // white is saved as -1 and FromArgb(-1) gives opaque white again. Because this
                    // goes through setBackgroundColor, any colour other than the current one fires
                    // the UI notification during loading.
                    setBackgroundColor(Color.FromArgb(CommonFunction.parseInt(nodeTemp.InnerText)));
                }
                else if (strName == "MileageType")
                {
                    setMileageType((eMileageType)CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "FullScreen")
                {
                    // Passes an int, so the private overload runs, and only 1 enables full screen.
                    setFullScreen(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "OrientationScreen")
                {
                    OrientationScreen = CommonFunction.parseInt(nodeTemp.InnerText);
                }
                else if (strName == "TTsEnable")
                {
                    setTTsEnable(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "IgnoreVeVersion")
                {
                    setIgnoreUpdateVersion(nodeTemp.InnerText);
                }
                else if (strName == "ElectronBubblePercentX")
                {
                    // Values outside (0,1), including the saved -1 marker, are ignored by the
                    // setter.
                    setElectronBubblePercentX((float)CommonFunction.parseDouble(nodeTemp.InnerText));
                }
                else if (strName == "ElectronBubblePercentY")
                {
                    setElectronBubblePercentY((float)CommonFunction.parseDouble(nodeTemp.InnerText));
                }
                else if (strName == "ElectronBubblePercentW")
                {
                    setElectronBubblePercentWidth((float)CommonFunction.parseDouble(nodeTemp.InnerText));
                }
                else if (strName == "ZQBImportConfig")
                {
                    // An empty element is refused by the setter, leaving the default layout string
                    // in place.
                    setZQBImportConfig(nodeTemp.InnerText);
                }
                else if (strName == "VTCImportConfig")
                {
                    setVerticalCurveImportConfig(nodeTemp.InnerText);
                }
                else if (strName == "RoadDatImportConfig")
                {
                    setRoadDatImportConfig(nodeTemp.InnerText);
                }
                else if (strName == "UbloxSystem")
                {
                    // Assigned directly, so an empty element replaces the default with an empty
                    // string.
                    strUbloxSystem = nodeTemp.InnerText;
                }
                else if(strName == "AutoMoveCenter")
                {
                    setAutoMoveCenter(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if(strName == "LayerPointStyle")
                {
                    setLayerPointStyle(CommonFunction.parseInt(nodeTemp.InnerText));
                }
                else if (strName == "ExportDataPath")
                {
                    strExportDataPath = nodeTemp.InnerText;
                }
                else if (strName == "ImportDataPath")
                {
                    strImportDataPath = nodeTemp.InnerText;
                }
                else if (strName == "ControlPointPath")
                {
                    strControlPointPath = nodeTemp.InnerText;
                }
                else if (strName == "ProjectPath")
                {
                    strProjectPath = nodeTemp.InnerText;
                }
            }
        }
        catch (Exception ex)
        {
            // Settings applied before the exception stay in effect, and later elements are
            // skipped. The caller only sees false.
            return false;
        }

        return true;

    }

    // 保存配置信息
    public Boolean SaveConfig()
    {
        // Builds the whole document in memory and writes it once at the end. An exception at any
        // step returns false before anything is written.
        String strFileName = ProjectManage.GetInstance().getProgramConfigPath() + "/System_Config.cfg";
        try
        {
            // 创建XmlDocument
            XmlDocument XMLdoc = new XmlDocument();

            // 创建XmlDeclaration并添加前面
            XmlDeclaration xmldecl;
            xmldecl = XMLdoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            XMLdoc.AppendChild(xmldecl);
            // The root is WORK with a single WorkOption child, which is exactly the layout
            // LoadConfig checks for.
            XmlElement Root = XMLdoc.CreateElement("WORK");
            XMLdoc.AppendChild(Root);
            XmlElement workOption = XMLdoc.CreateElement("WorkOption");

            Root.AppendChild(workOption);

            XmlElement element = XMLdoc.CreateElement("ArithmeticType");
            element.InnerText = StringFunction.valueOf(get_ArithmeticType());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("StakeoutPlaySound");
            element.InnerText = StringFunction.valueOf(get_StakeoutPlaySound());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("CoordinateSystemParEncrypt");
            element.InnerText = StringFunction.valueOf(get_CoordinateSystemParEncrypt());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("InclineAngleLimit");
            element.InnerText = StringFunction.valueOf(dInclineAngleLimit);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("UseBaiduMap");
            element.InnerText = StringFunction.valueOf(get_UseBaiduMap());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("MapSelect");
            element.InnerText = isMapSelect() ? "1" : "0";
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("FullScreen");
            // The raw int flag is written, so LoadConfig reads back the same 0 or 1.
            element.InnerText = StringFunction.valueOf(FullScreen);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("OrientationScreen");
            element.InnerText = StringFunction.valueOf(OrientationScreen);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("TTsEnable");
            element.InnerText = StringFunction.valueOf(TTsEnable);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("baseinfo");
            element.InnerText = StringFunction.valueOf(get_baseinfo());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyCodeLandformPoint");
            element.InnerText = StringFunction.valueOf(getKeyCodeLandformPoint());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyCodeControlPoint");
            element.InnerText = StringFunction.valueOf(getKeyCodeControlPoint());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyCodeQuickPoint");
            element.InnerText = StringFunction.valueOf(getKeyCodeQuickPoint());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyCodeContinuumPoint");
            element.InnerText = StringFunction.valueOf(getKeyCodeContinuumPoint());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyCodeHouseCornerPoint");
            element.InnerText = StringFunction.valueOf(getKeyCodeHouseCornerPoint());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyCodeTiltPoint");
            element.InnerText = StringFunction.valueOf(getKeyCodeTiltPoint());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyTowerPoint");
            element.InnerText = StringFunction.valueOf(getKeyTowerPoint());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyCodeFarthestPoint");
            element.InnerText = StringFunction.valueOf(getKeyCodeFarthestPoint());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyCodeLatestPoint");
            element.InnerText = StringFunction.valueOf(getKeyCodeLatestPoint());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyCodeLastPoint");
            element.InnerText = StringFunction.valueOf(getKeyCodeLastPoint());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyCodeNextPoint");
            element.InnerText = StringFunction.valueOf(getKeyCodeNextPoint());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("KeyCodeSurveyLibrary");
            element.InnerText = StringFunction.valueOf(getKeyCodeSurveyLibrary());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("LaicaDeviceHeight");
            element.InnerText = StringFunction.valueOf((double)getLaicaDeviceHeight());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("LenghtUnit");
            // Enum wrappers are stored as their underlying integer, which LoadConfig casts back to
            // the enum.
            element.InnerText = StringFunction.valueOf((int)mLenghtUnit.getUnitType());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("DistanceDecimal");
            element.InnerText = StringFunction.valueOf(mnDistanceDecimal);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("AngleFormat");
            element.InnerText = StringFunction.valueOf((int)mAngleFormat.getFormatType());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("AngleDecimal");
            element.InnerText = StringFunction.valueOf(mnAngleDecimal);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("LanguageType");
            element.InnerText = StringFunction.valueOf((int)mLanguageType.getLanguageType());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("TextEncoding");
            element.InnerText = StringFunction.valueOf(mstrTextEncoding, new object[0]);
            workOption.AppendChild(element);

			element = XMLdoc.CreateElement("TextKoEncoding");
			element.InnerText = StringFunction.valueOf(mstrTextKoEncoding, new object[0]);
			workOption.AppendChild(element);

            element = XMLdoc.CreateElement("MileageType");
            element.InnerText = StringFunction.valueOf((int)mMileageType);
            workOption.AppendChild(element);


            // Written with empty text. LoadConfig has no branch for this name, so the element has
            // no effect when the file is read.
            element = XMLdoc.CreateElement("MenuType");
            element.InnerText = "";
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("BackgroundColor");
            // Written as a signed ARGB integer so that alpha survives the round trip through
            // Color.FromArgb in LoadConfig.
            element.InnerText = StringFunction.valueOf(nBackgroundColor.ToArgb());
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("IgnoreVeVersion");
            element.InnerText = mStrIgnoreUpdateVersion;
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("ElectronBubblePercentX");
            element.InnerText = StringFunction.valueOf((double)m_fElectronBubblePercentX);//由于配置文件保存时直接将float类型转换为字符串可能不一致。
            workOption.AppendChild(element);
            element = XMLdoc.CreateElement("ElectronBubblePercentY");
            element.InnerText = StringFunction.valueOf((double)m_fElectronBubblePercentY);
            workOption.AppendChild(element);
            element = XMLdoc.CreateElement("ElectronBubblePercentW");
            element.InnerText = StringFunction.valueOf((double)m_fElectronBubblePercentWidth);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("ZQBImportConfig");
            // Import layouts are written verbatim. Their setters never accept empty values, so
            // these elements always load back successfully.
            element.InnerText = m_strZQBImportConfig;
            workOption.AppendChild(element);

			element = XMLdoc.CreateElement("VTCImportConfig");
			element.InnerText = m_strVerticalCurveImportConfig;
			workOption.AppendChild(element);

            element = XMLdoc.CreateElement("RoadDatImportConfig");
            element.InnerText = m_strRoadDatImportConfig;
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("UbloxSystem");
            element.InnerText = strUbloxSystem;
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("AutoMoveCenter");
            // Written as the stored int flag (0 or 1), which the private setAutoMoveCenter
            // overload reads back.
            element.InnerText = StringFunction.valueOf(m_bMoveCenterAuto);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("LayerPointStyle");
            element.InnerText = StringFunction.valueOf(m_nLayerPointStyle);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("ExportDataPath");
            element.InnerText = StringFunction.valueOf(strExportDataPath, new object[0]);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("ImportDataPath");
            element.InnerText = StringFunction.valueOf(strImportDataPath, new object[0]);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("ControlPointPath");
            element.InnerText = StringFunction.valueOf(strControlPointPath, new object[0]);
            workOption.AppendChild(element);

            element = XMLdoc.CreateElement("ProjectPath");
            element.InnerText = StringFunction.valueOf(strProjectPath, new object[0]);
            workOption.AppendChild(element);

            // 保存
            CommonFunction.SaveXmlFile(XMLdoc, strFileName);
        }
        catch (Exception ex)
        {
            return false;
        }

        return true;
    }
}

/// <summary>
/// A value record of antenna type and height parameters. Its Equals overload compares the type
/// exactly and each height within a fixed tolerance.
/// </summary>
public class tagDeviceInfoAntenna
{
    public String StrType = "";

    public Double DR;// R与H 的平均值（天线高）
    public Double DH;// 天线相位中心到天线对空平面的高度
    public Double DHl1;// 天线对空平面到测量标志底部的垂直高度（视准面L1）
    public Double DHl2;// 天线对空平面到测量标志底部的垂直高度（视准面L2）

    /// <summary>
    /// This is an overload taking tagDeviceInfoAntenna, not an override of object.Equals. It is
    /// chosen only when the argument's static type is this class; calls through object use
    /// reference equality. A null argument throws, and so does a null StrType on this instance.
    /// </summary>
    public bool Equals(tagDeviceInfoAntenna infoAntenna)
    {
        // string.Equals(string) is ordinal and case-sensitive, so types differing only in letter
        // case are unequal.
        if (!this.StrType.Equals(infoAntenna.StrType))
        {
            return false;
        }
        // Heights match when they differ by less than 0.0001. For example, 1.50000 and 1.50005
        // differ by 0.00005 and match, while 1.5 and 1.5002 do not. Because the test is written as
        // "not less than", a NaN on either side makes the records unequal.
        if (!(Math.Abs(this.DR - infoAntenna.DR) < 0.0001))
        {
            return false;
        }
        if (!(Math.Abs(this.DH - infoAntenna.DH) < 0.0001))
        {
            return false;
        }
        if (!(Math.Abs(this.DHl1 - infoAntenna.DHl1) < 0.0001))
        {
            return false;
        }
        if (!(Math.Abs(this.DHl2 - infoAntenna.DHl2) < 0.0001))
        {
            return false;
        }
        return true;
    }
};
