    /// <summary>
    /// 指令节点
    /// </summary>
    public enum RtkCommandNode
    {
        /// <summary>
        /// Members take implicit values counted from 0, so COMMAND_NULL is the default value.
        /// Inserting, removing or reordering a member renumbers every member after it.
        /// </summary>
        COMMAND_NULL,

        /// <summary>
        /// The groups below are separated only by blank lines and share one running count. Device
        /// info runs from 1 to 7, ending at DEVICE_INFO_GPSBOARD.
        /// </summary>
        DEVICE_INFO_SERIAL,             /// 设备：基准站序列号
        DEVICE_INFO_MODEL,              /// 设备：基准站型号
        DEVICE_INFO_HARDWARE_VER,       /// 设备：基准站硬件定义版本
        DEVICE_INFO_BIOS_VER,           /// 设备：BIOS版本
        DEVICE_INFO_FIRMWARE_VER,       /// 设备：固件版本
        DEVICE_INFO_MANUFACTURE_DATE,   /// 设备：生产日期
        DEVICE_INFO_GPSBOARD,           /// 设备：GPS主板类型

        DEVICE_RECORD_STATUS,           /// 设备：存储记录状态
        DEVICE_RECORD_CUTANGLE,         /// 设备：存储记录高度截止角
        DEVICE_RECORD_INTERVAL,         /// 设备：存储记录间隔
        DEVICE_RECORD_POINTNAME,        /// 设备：设置点名及自动累加功能
        DEVICE_RECORD_PDOP_THRESHOLD,   /// 设备：静态存储开始条件
        DEVICE_RECORD_AUTO_REC,         /// 设备：自动记录模式  
        DEVICE_RECORD_STARTRECORD,       /// 设备：开始存储记录
        DEVICE_RECORD_STOPRECORD,       /// 设备：结束存储记录
        DEVICE_RECORD_MARKER_START,     /// 设备：采集特征点开始
        DEVICE_RECORD_MARKER_STOP,      /// 设备：采集特征点结束
        DEVICE_RECORD_MARKER_INFO,      /// 设备：采集信息
        DEVICE_RECORD_MARKER_CANCEL,    /// 设备：采集取消

        DEVICE_RTK_STATUS,              /// 设备：RTK数据链路状态   
        DEVICE_RTK_RECORD_RAW,          /// 设备：RTK记录原始数据量
        DEVICE_RTK_TXDATA,              /// 设备：RTK发送数据
        DEVICE_RTK_RXDATA,              /// 设备：RTK接收数据
        DEVICE_RTK_FORWARD_RXDATA,      /// 设备：RTK接收数据转发

		/// <summary>
		/// DEVICE_EXPIRE_DATE continues the count at 25, right after DEVICE_RTK_FORWARD_RXDATA at
		/// 24.
		/// </summary>
		DEVICE_EXPIRE_DATE,				/// 设备: 使用截止日期
        DEVICE_STATUS,                  /// 设备：基准站通信状态
        DEVICE_SYS_MODE,                /// 设备：基准站当前系统模式
        DEVICE_ANT_HEIGHT,              /// 设备：基准站天线高度
        DEVICE_ANT_MEASURE,             /// 设备：基准站量测方式
        DEVICE_CUR_DATALINK,            /// 设备：基准站当前数据链路
        DEVICE_AVAILABLE_DATALINK,      /// 设备：基准站可选数据链路
        DEVICE_CUR_LANGUAGE,            /// 设备：基准站当前语言
        DEVICE_AVAILABLE_LANGUAGE,      /// 设备：基准站可选语言
        DEVICE_AVAILABLE_SYSMODE,       /// 设备：基准站可选系统模式
        DEVICE_POWER_SOURCE,            /// 设备：基准站电源状态
        DEVICE_POWER_LEVEL,             /// 设备：基准站电量
        DEVICE_POWER_OFF,               /// 设备：基准站关机
        DEVICE_REGI,                    /// 设备：基准站反控
        DEVICE_RESUME,                  /// 设备：基准站恢复出厂
        DEVICE_STARTBASE,               /// 设备：开始设基准站
        DEVICE_STOPBASE,                /// 设备：结束设基准站
        DEVICE_LOGLIST,                 /// 设备：日志内容
        DEVICE_FORMAT,                  /// 设备：格式化存储设备
        DEVICE_WRITETXT,                /// 设备：直接写文件命令
        DEVICE_ADDANTENNA,              /// 设备：添加天线信息
		DEVICE_ARP,						/// 设备: 发送ARP


        /// <summary>
        /// ANTENNA_TYPE is 47 because 46 members come before it after COMMAND_NULL. A device
        /// command added above shifts it and every later command up by one.
        /// </summary>
        ANTENNA_TYPE,                   /// 天线：类型选择
        ANTENNA_R,                      /// 天线：量高值
        ANTENNA_H,                      /// 天线：测得真高值
        ANTENNA_HL1,                    /// 天线：测得倾斜真高 斜高1
        ANTENNA_HL2,                    /// 天线：测得倾斜真高 斜高2
        ANTENNA_CALIBRATION,            /// 天线：相位中心偏差

        /// <summary>
        /// GPS_INFO_SERIAL is 53, following ANTENNA_CALIBRATION at 52.
        /// </summary>
        GPS_INFO_SERIAL,                /// GPS：产品序列号
        GPS_INFO_MODEL,                 /// GPS：机器型号
        GPS_INFO_HARDWARE_VER,          /// GPS：硬件定义版本
        GPS_INFO_BIOS_VER,              /// GPS：BIOS版本
        GPS_INFO_FIRMWARE_VER,          /// GPS：固件版本
        GPS_INFO_MANUFACTURE_DATE,      /// GPS：生产日期
        GPS_INFO_FUNCTIONALITY,         /// GPS：固件功能
        GPS_BASE_POSITION,              /// GPS：基准站输入坐标
        GPS_BASE_DIFF_TYPE,             /// GPS：基准站差分数据类型 
        GPS_BASE_AVAILABLE_DIFF_TYPE,   /// GPS：基准站可选差分数据类型
        GPS_BASE_SITE_ID,               /// GPS：基准站ID
        /// <summary>
        /// This member is separate from DEVICE_RECORD_PDOP_THRESHOLD and has its own value, so the
        /// two are not interchangeable.
        /// </summary>
        GPS_BASE_PDOP_THRESHOLD,        /// GPS：基准站静态存储开始条件
        GPS_BASE_DELAY_START,           /// GPS：基准站延迟开始
        GPS_BASE_AUTO_BASE,             /// GPS：基准站自动架设
        GPS_BASE_HEALTH,                /// GPS：基准站健康状态
        GPS_BASE_TYPE,                  /// GPS：基准站类型
        GPS_BASE_LOCATION,              /// GPS：基准站位置
        GPS_BASE_ID,                    /// GPS：基准站短ID
        GPS_BASE_STATUS,                /// GPS：基准站差分数据状态
        GPS_BASE_CMRSOURCE,             /// GPS：基准站当前CMR数据源
        GPS_BASE_RTCMSOURCE,            /// GPS：基准站当前RTCM数据源
        GPS_BASE_ANTENNA_TYPE,          /// GPS：基准站添加的天线类型
        GPS_BASE_ANTENNA_OFFSET,        /// GPS：基准站添加的天线高度
        GPS_ELE_MASK,                   /// GPS：高度角门限
        GPS_STATUS,                     /// GPS：状态
        GPS_DOP_PDOP,                   /// GPS：PDOP
        GPS_DOP_HDOP,                   /// GPS：HDOP
        GPS_DOP_TDOP,                   /// GPS：TDOP
        GPS_INIT,                       /// GPS：模块初始化
        GPS_RESET,                      /// GPS：模块复位
        GPS_DEBUG,                      /// GPS：模块DEBUG
        GPS_GLONASS,                    /// GPS：GLONASS使能
        GPS_BEIDOU,                     /// GPS：BEIDOU使能
        GPS_SBAS,                       /// GPS：SBAS使能
        GPS_GPS,                        /// GPS：GPS使能
        GPS_AUTH,                       /// GPS：模块授权
        GPS_RTKTIMEOUT,                 /// GPS：模块RTK延迟时间
        GPS_RTKRESET,                   /// GPS：模块RTK延迟重启
        GPS_DISABLEPRN,                 /// GPS：禁止星号
        GPS_ENABLEALLPRN,               /// GPS：启动所有星号

        RADIO_INFO_SERIAL,              /// 电台：序列号
        RADIO_INFO_MODEL,               /// 电台：型号
        RADIO_INFO_HARDWARE_VER,        /// 电台：硬件定义版本
        RADIO_INFO_BIOS_VER,            /// 电台：BIOS版本
        RADIO_INFO_FIRMWARE_VER,        /// 电台：固件版本  
        RADIO_INFO_MANUFACTURE_DATE,    /// 电台：生产日期
        RADIO_FREQ_UPPER_LIMIT,         /// 电台：电台频率上限
        RADIO_FREQ_LOWER_LIMIT,         /// 电台：电台频率下限
        RADIO_CHANNEL_SPACING,          /// 电台：频道间隔
        RADIO_MODE,                     /// 电台：模式
        RADIO_AVAILABLE_MODE,           /// 电台：可适应模式
        RADIO_STATUS,                   /// 电台：工作状态
        RADIO_FREQUENCY,                /// 电台：信道频率
        RADIO_CHANNEL,                  /// 电台：信道
        RADIO_POWER,                    /// 电台：功率级别
        RADIO_RESET,                    /// 电台：电台模块复位
        RADIO_PROFILE,                  /// 电台：电台配置

        NETWORK_INFO_SERIAL,             /// 网络：序列号
        NETWORK_INFO_MODEL,              /// 网络：型号
        NETWORK_INFO_HARDWARE_VER,       /// 网络：硬件定义版本
        NETWORK_INFO_BIOS_VER,           /// 网络：BIOS版本
        NETWORK_INFO_FIRMWARE_VER,       /// 网络：固件版本  
        NETWORK_INFO_MANUFACTURE_DATE,   /// 网络：生产日期
        NETWORK_IMEI,                    /// 网络：IMEI
        NETWORK_LOCAL_IP,                /// 网络：本地IP
        NETWORK_BASE_NUMBER,             /// 网络：基准站数量
        NETWORK_LOCAL_SP,                /// 网络：本地分量
        NETWORK_FORWARDING,              /// 网络：转发
        NETWORK_SEND,                    /// 网络：发送GGA
        NETWORK_STATUS,                  /// 网络：入网状态
        NETWORK_ERRORCODE,               /// 网络：错误码
        NETWORK_SIGNAL_LEVEL,            /// 网络：信号强度级别
        NETWORK_MODE,                    /// 网络：模式
        NETWORK_ADDR,                    /// 网络：地址
        NETWORK_PORT,                    /// 网络：端口
        NETWORK_APN,                     /// 网络：APN
        NETWORK_APNUSER,                 /// 网络：APN USER
        NETWORK_APNPASS,                 /// 网络：APN PASS
        NETWORK_MOUNTPOINT,              /// 网络：挂载点
        NETWORK_MOUNTPOINTUSERPASS,      /// 网络：挂载点的USERPASS
        NETWORK_RESET,                   /// 网络：模块复位
        NETWORK_MOUNTPOINTLIST,          /// 网络：挂载点列表
        NETWORK_RECONNECT,              /// 网络：重连
        NETWORK_DISCONNECT,              /// 网络：断开连接
        NETWORK_AUTO_CONNECT,           /// 网络：自动核心网连接
        NETWORK_UPLOADGGA,              /// 网络：是否上传GGA
        NETWORK_FREQ_BAND,              /// 网络：网络频段设置
        NETWORK_ISROAMING,              /// 网络：当前是否处于漫游状态
        NETWORK_ALLOWROAMING,           /// 网络：允许漫游
        NETWORK_RETRY,                  /// 网络：重试次数
        NETWORK_ATTNET,                 /// 网络：WCDMA网络制式
        NETWORK_CSD_PROTOCOL,           /// 网络：接入协议
        NETWORK_CSD_SPEED,              /// 网络：接入速率
        NETWORK_CSD_TYPE,               /// 网络: 网络拨号类型      

        EXTERNAL_BAUD,                  /// 通讯口波特率
        EXTERNAL_TYPE,                  /// 通讯口类型

        DISK_TYPE,                      /// U盘装载类型
        DISK_FREESPACE,                 /// U盘装载剩余空间
        DISK_TOTALSPACE,                /// U盘装载总空间
        DISK_MOUNTMSD,                  /// U盘装载启动模式
    };
    /// <summary>
    /// TYPE_GET is 0, so an unset command type reads as a get, not as TYPE_UNKNOWN.
    /// </summary>
    public enum RtkCommandType
    {
        TYPE_GET,       /// 获取属性指令
        TYPE_SET,       /// 设置属性指令
        TYPE_LOGALL,    /// 获取日志文件列表
        TYPE_LOG,       /// 获取日志文件数据
        /// <summary>
        /// TYPE_UNKNOWN is 4. A type added before it changes that value; a type added after it does
        /// not.
        /// </summary>
        TYPE_UNKNOWN	//类型未知, 用于识别帧命令
    };
