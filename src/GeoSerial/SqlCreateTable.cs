/*
 * Defines the tables of a project database as SQL text, one complete CREATE TABLE statement per
 * public static string, and nothing in the class runs them. A statement takes effect only when it
 * is handed to a database connection, and none uses IF NOT EXISTS, so running one against a file
 * that already has that table fails. The syntax is SQLite's (AUTOINCREMENT, bracket-quoted names,
 * free type names such as CHAR, DOUBLE, BOOL and INT64). GPSBackup and GPSCoordinate list the same
 * columns in the same order, so a column added to one is not added to the other.
 */
using System;

namespace GeoSerial
{
    /// <summary>
    /// Under SQLite type affinity, CHAR and nvarchar columns store TEXT with no length limit,
    /// DOUBLE stores REAL, and INT, INTEGER and INT64 store INTEGER. BOOL, BIT and DATETIME get
    /// NUMERIC affinity, so a DATETIME column keeps a date in whatever form it was inserted, text
    /// or number. Columns declared with DEFAULT 0, such as NRMS, ERMS and the distance totals in
    /// Point, read 0 rather than NULL when an INSERT leaves them out. Field and table names can
    /// differ: mBccpParameter creates StationCorrect.
    /// </summary>
    public class SqlCreateTable
    {
        /// <summary>
        /// Every statement is a static field, read as SqlCreateTable.Point and so on, so no
        /// instance is ever needed to get one.
        /// </summary>
        public SqlCreateTable()
        {
        }

        #region 创建Mss表

        /// <summary>
        /// ID is NOT NULL but neither PRIMARY KEY nor UNIQUE, so SQLite gives each row a hidden
        /// rowid and accepts any number of rows with the same ID; H, R, HL1 and HL2 are REAL and
        /// Type is TEXT.
        /// </summary>
        public static string Antenna = "CREATE TABLE Antenna " +
            "(ID CHAR NOT NULL," +
            "Type CHAR," +
            "H DOUBLE," +
            "R DOUBLE," +
            "HL1 DOUBLE," +
            "HL2 DOUBLE);";

        /// <summary>
        /// Index is bracket-quoted because INDEX is an SQL keyword and the bare name would not
        /// parse. ID is INTEGER PRIMARY KEY and so becomes the rowid: an INSERT that omits ID or
        /// gives NULL gets a new integer, usually one more than the largest in use. Each coded
        /// INTEGER column (Type, LinkCode, PoleType, GouType) sits beside a CHAR column of the same
        /// name plus _Note. GLAngleOrLength and GLWidth are CHAR, so a number written to them is
        /// stored as text.
        /// </summary>
        public static string Electric_Data_DH = "CREATE TABLE Electric_Data_DH " +
            "(ID INTEGER PRIMARY KEY," +
            "Name CHAR," +
            "Type INTEGER," +
            "Type_Note CHAR," +
            "[Index] INTEGER," +
            "LinkCode INTEGER," +
            "LinkCode_Note CHAR," +
            "PoleType INTEGER," +
            "PoleType_Note CHAR," +
            "AddHeight DOUBLE," +
            "GLAngleOrLength CHAR," +
            "GLWidth CHAR," +
            "GouType INTEGER," +
            "GouType_Note CHAR," +
            "StartJ CHAR," +
            "EndJ CHAR," +
            "PtAfterSel CHAR," +
            "PtBeforSel CHAR," +
            "GPS_ID CHAR," +
            "HostIMEI CHAR);";

        /// <summary>
        /// Every column except ID and Mileage has TEXT affinity, so Code and the GPS_ID link are
        /// compared as strings; ID is filled in automatically when an INSERT leaves it out.
        /// </summary>
        public static string Electric_Data_SW = "CREATE TABLE Electric_Data_SW " +
            "(ID INTEGER PRIMARY KEY," +
            "Name CHAR," +
            "Code CHAR," +
            "Mileage DOUBLE, " +
            "Object CHAR," +
            "Object_Note CHAR, " +
            "Form CHAR, " +
            "Note CHAR, " +
            "GPS_ID CHAR, " +
            "HostIMEI CHAR);";

        /// <summary>
        /// Each row carries three REAL coordinate triples, x, y and h, then Midx, Midy and Midh,
        /// then Pegx, Pegy and Pegh, along with PegDis, HDiff and the PegName text; SubIndex is the
        /// only INTEGER column besides ID.
        /// </summary>
        public static string Electric_Data_TG = "CREATE TABLE Electric_Data_TG " +
            "(ID INTEGER PRIMARY KEY," +
            "Name CHAR," +
            "x DOUBLE," +
            "y DOUBLE," +
            "h DOUBLE," +
            "Code CHAR," +
            "PegDis DOUBLE," +
            "HDiff DOUBLE," +
            "PegName CHAR," +
            "SubIndex INTEGER," +
            "GPS_ID CHAR," +
            "Midx DOUBLE," +
            "Midy DOUBLE," +
            "Midh DOUBLE," +
            "Pegx DOUBLE," +
            "Pegy DOUBLE," +
            "Pegh DOUBLE," +
            "HostIMEI CHAR);";

        // GPSbackUp 存储GPS原始数据
        public static string GPSBackup = "CREATE TABLE GPSBackup " +
            "( ID CHAR NOTStringL," +
            "Sub_Index INT," +
            "Sub_Total INT," +
            "RecordMode INT," +
            "WGS84Latitude DOUBLE," +
            "WGS84Longitude DOUBLE," +
            "WGS84Altitude DOUBLE," +
            "Undulation DOUBLE," +
            "BaseChangeCorrect_Latitude DOUBLE," +
            "BaseChangeCorrect_Longitude DOUBLE," +
            "BaseChangeCorrect_Altitude DOUBLE," +
            "Satellite_Locked INT," +
            "Satellite_Tracked INT," +
            "HRMS DOUBLE," +
            "VRMS DOUBLE," +
            "PDOP DOUBLE," +
            "HDOP DOUBLE," +
            "VDOP DOUBLE," +
            "Pos_State CHAR," +
            "Pos_Type INT," +
            "Pos_Delay INT," +
            "LocalDate DATETIME," +
            "LocalTime DATETIME," +
            "UTCDate DATETIME," +
            "UTCTime DATETIME," +
            "Velocity DOUBLE," +
            "Direction DOUBLE," +
            "DistancetoBase DOUBLE," +
            "InstrumentID CHAR," +
            "Antenna_MeasureMode INT," +
            "Antenna_MeasureHeight DOUBLE," +
            "Antenna_AntennaHeight DOUBLE," +
            "Base_ID CHAR," +
            "Base_Latitude DOUBLE," +
            "Base_Longitude DOUBLE," +
            "Base_Altitude DOUBLE," +
            "CompensationType INT," +
            "Pitch DOUBLE," +
            "Roll DOUBLE," +
            "Rot DOUBLE," +
            "GyroX DOUBLE," +
            "GyroY DOUBLE," +
            "GyroZ DOUBLE," +
            "MagneticX DOUBLE," +
            "MagneticY DOUBLE," +
            "MagneticZ DOUBLE," +
            "Magnetic2X DOUBLE," +
            "Magnetic2Y DOUBLE," +
            "Magnetic2Z DOUBLE," +
            "Yaw DOUBLE," +
            "Yaw2 DOUBLE," +
            "CorrectX DOUBLE," +
            "CorrectY DOUBLE," +
            "CorrectH DOUBLE," +
            "BaseChangeCorrect_CorrectX DOUBLE DEFAULT 0," +
            "BaseChangeCorrect_CorrectY DOUBLE DEFAULT 0," +
            "BaseChangeCorrect_CorrectH DOUBLE DEFAULT 0," +
            "HostIMEI CHAR," +
            "NRMS DOUBLE DEFAULT 0," +
            "ERMS DOUBLE DEFAULT 0," +
            "Base_SN CHAR," +
            "Base_Time CHAR);";

        // GPSCoordinate 存储GPS原始数据，并实时按坐标系统换算X，Y，Z（以便读取利用）
        public static string GPSCoordinate = "CREATE TABLE GPSCoordinate " +
            "(ID CHAR NOTStringL," +
            "Sub_Index INT," +
            "Sub_Total INT," +
            "RecordMode INT," +
            "WGS84Latitude DOUBLE," +
            "WGS84Longitude DOUBLE," +
            "WGS84Altitude DOUBLE," +
            "Undulation DOUBLE," +
            "BaseChangeCorrect_Latitude DOUBLE," +
            "BaseChangeCorrect_Longitude DOUBLE," +
            "BaseChangeCorrect_Altitude DOUBLE," +
            "Satellite_Locked INT," +
            "Satellite_Tracked INT," +
            "HRMS DOUBLE," +
            "VRMS DOUBLE," +
            "PDOP DOUBLE," +
            "HDOP DOUBLE," +
            "VDOP DOUBLE," +
            "Pos_State CHAR," +
            "Pos_Type INT," +
            "Pos_Delay INT," +
            "LocalDate DATETIME," +
            "LocalTime DATETIME," +
            "UTCDate DATETIME," +
            "UTCTime DATETIME," +
            "Velocity DOUBLE," +
            "Direction DOUBLE," +
            "DistancetoBase DOUBLE," +
            "InstrumentID CHAR," +
            "Antenna_MeasureMode INT," +
            "Antenna_MeasureHeight DOUBLE," +
            "Antenna_AntennaHeight DOUBLE," +
            "Base_ID CHAR," +
            "Base_Latitude DOUBLE," +
            "Base_Longitude DOUBLE," +
            "Base_Altitude DOUBLE," +
            "CompensationType INT," +
            "Pitch DOUBLE," +
            "Roll DOUBLE," +
            "Rot DOUBLE," +
            "GyroX DOUBLE," +
            "GyroY DOUBLE," +
            "GyroZ DOUBLE," +
            "MagneticX DOUBLE," +
            "MagneticY DOUBLE," +
            "MagneticZ DOUBLE," +
            "Magnetic2X DOUBLE," +
            "Magnetic2Y DOUBLE," +
            "Magnetic2Z DOUBLE," +
            "Yaw DOUBLE," +
            "Yaw2 DOUBLE," +
            "CorrectX DOUBLE," +
            "CorrectY DOUBLE," +
            "CorrectH DOUBLE," +
            "BaseChangeCorrect_CorrectX DOUBLE DEFAULT 0," +
            "BaseChangeCorrect_CorrectY DOUBLE DEFAULT 0," +
            "BaseChangeCorrect_CorrectH DOUBLE DEFAULT 0 ," +
            "HostIMEI CHAR," +
            "NRMS DOUBLE DEFAULT 0," +
            "ERMS DOUBLE DEFAULT 0," +
            "Base_SN CHAR," +
            "Base_Time CHAR);";

        // 点数据表
        public static string Point = "CREATE TABLE Point " +
            "( ID INTEGER PRIMARY KEY," +
            "NAME CHAR," +
            "CODE CHAR," +
            "Latitude DOUBLE," +
            "Longitude DOUBLE," +
            "Altitude DOUBLE," +
            "North DOUBLE," +
            "East DOUBLE," +
            "Height DOUBLE," +
            "CoordinateType INT," +
            "PointType INT," +
            "DeleteSign INT," +
            "GPSID CHAR," +
            "EntityID INT64," +
            "NetConvertType INT," +
            "HostIMEI CHAR," +
            "TotalxyhDis DOUBLE DEFAULT 0," +
            "LastxyhDis DOUBLE DEFAULT 0," +
            "TotalspaceDis DOUBLE DEFAULT 0," +
            "LastspaceDis DOUBLE DEFAULT 0," +
            "ElevMask INT," +
            "StartTime CHAR," +
            "EndTime CHAR);";

        // 放样信息
        public static string Stakeout = "CREATE TABLE Stakeout " +
            "(ID INTEGER PRIMARY KEY," +
            "GPSID CHAR NOT NULL," +
            "WorkMode INTEGER NOT NULL," +
            "Target CHAR," +
            "Dx DOUBLE," +
            "Dy DOUBLE," +
            "Dh DOUBLE," +
            "Mileage DOUBLE," +
            "Distance DOUBLE," +
            "Sub_WorkMode INTEGER," +
            "Sub_Target CHAR," +
            "Sub_Dx DOUBLE," +
            "Sub_Dy DOUBLE," +
            "Sub_Dh DOUBLE," +
            "Sub_Mileage DOUBLE," +
            "Sub_Distance DOUBLE," +
            "Sub_HorizontalDis DOUBLE," +
            "SublineOffset INT," +
            "HostIMEI CHAR);";

        // 数据库版本
        public static string Version = "CREATE TABLE Version " +
            "( ID INTEGER PRIMARY KEY," +
            "Database_Ver CHAR," +
            "Database_Date CHAR," +
            "Soft_Ver CHAR," +
            "Soft_Date CHAR," +
            "Sqlite_Ver CHAR," +
            "GPSLib_Ver CHAR," +
            "RoadLib_Ver CHAR," +
            "MapLib_Ver CHAR," +
            "ConvertLib_Ver CHAR);";

        // 噪声表
        public static string Covariance = "CREATE TABLE Covariance " +
            "( ID CHAR NOT NULL," +
            "Covxx DOUBLE," +
            "Covxy DOUBLE," +
            "Covxz DOUBLE," +
            "Covyx DOUBLE," +
            "Covyy DOUBLE," +
            "Covyz DOUBLE," +
            "Covzx DOUBLE," +
            "Covzy DOUBLE," +
            "Covzz DOUBLE);";

        /// <summary>
        /// As in Antenna, ID is NOT NULL without a key, so rows with equal IDs can coexist. The
        /// last literal declares six REAL columns, dOrgN through AzimuthAngle, on one line, and
        /// each is still a separate column.
        /// </summary>
        public static string LaicaOffsetData = "CREATE TABLE LaicaOffsetData " +
            "( ID CHAR NOT NULL," +
            "OffsetDistance DOUBLE, " +
            "CorrectParHeight DOUBLE, " +
            "CorrectParDiffAngle DOUBLE," +
            "CorrectParRawDiffAngle DOUBLE, " +
            "CorrectParDiffDist DOUBLE," +
            "dOrgN DOUBLE,dOrgE DOUBLE,dOrgh DOUBLE,InclineAngle DOUBLE,YawAngle DOUBLE,AzimuthAngle DOUBLE);";

        // 测量线属性
        public static string LineAttribute = "CREATE TABLE LineAttribute " +
            "( ID INTEGER PRIMARY KEY," +
            "GPSID CHAR NOT NULL," +
            "Place CHAR," +
            "Describe CHAR," +
            "Explain CHAR," +
            "Material CHAR," +
            "Note CHAR," +
            "FY_GPSID CHAR," +
            "BridgeCode CHAR," +
            "BridgePtType CHAR," +
            "Bridge_LJD_GPSID CHAR," +
            "HostIMEI CHAR);";

        // 测量
        public static string Measure = "CREATE TABLE Measure " +
            "( ID INTEGER PRIMARY KEY," +
            "GPSID CHAR NOT NULL," +
            "nMode INTEGER," +
            "Line_Jiajiao DOUBLE," +
            "PingJu DOUBLE," +
            "PJ_HightDiff DOUBLE," +
            "LiCheng DOUBLE," +
            "LiCheng_HightDiff DOUBLE," +
            "LineAttributeID CHAR NOT NULL," +
            "PtName CHAR," +
            "HostIMEI CHAR);";

        // 偏纠设计
        public static string BiasSection = "CREATE TABLE BiasSection " +
            "( Data_ID INTEGER PRIMARY KEY AUTOINCREMENT," +
            "szNote CHAR," +
            "dMidDh DOUBLE," +
            "dMidDy DOUBLE," +
            "dMidDx DOUBLE," +
            "nMode INT," +
            "dJD2Lichang DOUBLE," +
            "bUseWidth BIT," +
            "dWidth DOUBLE, " +
            "dPt3LiChang DOUBLE," +
            "dDh3 DOUBLE," +
            "dDy3 DOUBLE," +
            "dDx3 DOUBLE," +
            "Pt3GPSID CHAR NOT NULL ," +
            "Pt3Name CHAR," +
            "dPt2LiChang DOUBLE," +
            "dDh2 DOUBLE," +
            "dDy2 DOUBLE," +
            "dDx2 DOUBLE," +
            "Pt2GPSID CHAR NOT NULL," +
            "Pt2Name nvarchar," +
            "dPt1LiChang DOUBLE," +
            "dDh1 DOUBLE," +
            "dDy1 DOUBLE," +
            "dDx1 DOUBLE," +
            "Pt1GPSID CHAR NOT NULL," +
            "Pt1Name CHAR," +
            "dRoadAzimuth DOUBLE," +
            "dAngle DOUBLE," +
            "dMileage DOUBLE);";

        // 坐标换算详细数据
        //CoordinateSystemDetail
        public static string CoordinateSystemDetail = "CREATE TABLE [CoordinateSystemDetail] " +
            "([Title] CHAR," +
            "[Value] CHAR);";

        // 坐标换算数据
        //NetCoordinateConvert
        public static string NetCoordinateConvert = "CREATE TABLE [NetCoordinateConvert] " +
            "([ID] CHAR PRIMARY KEY," +
            " [DatumName] CHAR," +
            "[DeviationValue] DOUBLE," +
            "[ArgValue] DOUBLE);";

        // CAD图层信息
        public static string CadLayerTable = "CREATE TABLE [CadLayerTable] " +
            "([ID] INTEGER PRIMARY KEY AUTOINCREMENT," +
            " [LayerName] CHAR," +
            " [LayerColor] int," +
            " [Visible] BOOL," +
            " [Selectable] BOOL," +
            " [LineStyle] int);";

        /// <summary>
        /// LayerID is a plain int with no FOREIGN KEY to CadLayerTable, so SQLite checks nothing
        /// when a layer is deleted or an unknown LayerID is inserted. ValueDetails is a BLOB,
        /// stored byte for byte, and its layout is fixed only by the code that writes and reads it.
        /// </summary>
        public static string CadEntityTable = "CREATE TABLE [CadEntityTable] " +
            "([ID] INTEGER PRIMARY KEY AUTOINCREMENT," +
            " [LayerID] int," +
            " [EntityType] int," +
            " [EntityColor] int," +
            " [ValueDetails] BLOB);";



        //ImageRemark
        /// <summary>
        /// 图片备注表.
        ///     [ID]            自增长ID
        ///     [PointID]       点ID
        ///     [ImageRemark]   图片备注信息
        /// </summary>
        public static string imageRemark = "CREATE TABLE [ImageRemark] " +
            "([ID] INTEGER PRIMARY KEY AUTOINCREMENT," +
            " [PointID] int," +
            " [ImageRemark] BLOB);";


        // 基站校正参数备份表
        public static string mBccpParameter = "CREATE TABLE [StationCorrect] " +
            "([ID] INTEGER PRIMARY KEY AUTOINCREMENT," +
            " [CorrectTime] DATETIME," +
            "[KnowPoint_North] DOUBLE," +
            "[KnowPoint_East] DOUBLE," +
            "[KnowPoint_Height] DOUBLE," +
            "[WGS84Latitude] DOUBLE," +
            "[WGS84Longitude] DOUBLE," +
            "[WGS84Altitude] DOUBLE," +
            "[Dx] DOUBLE," +
            "[Dy] DOUBLE," +
            "[Dh] DOUBLE," +
            "[Base_ID] CHAR," +
            "[Base_Latitude] DOUBLE," +
            "[Base_Longitude] DOUBLE," +
            "[Base_Altitude] DOUBLE);";

        #endregion
    }
}
