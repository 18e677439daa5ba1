/*
 * Manages one SQLite project database of survey points. A single shared instance holds the
 * connection, creates tables when a file is created and upgrades them when one is opened, then
 * reads and writes the Point, GPSCoordinate, GPSBackup, Stakeout, Antenna, ImageRemark and
 * StationCorrect tables. Callers must call createSQLiteDB or openSQLiteDB first; every other
 * method checks isOpen and gives back an empty, zero, null or false result when no file is open.
 * Queries go through rawQuery, execDML and execDMLScalar, which catch exceptions and signal
 * failure only through their return values. Point rows link to GPS records through the GPSID text
 * in Point column 12, and rows are read by column position, not by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

/// <summary>
/// Project中数据库文件管理类
/// </summary>
public class ProjectDbFileManage
{
    /// <summary>
    /// Single shared instance handed out by getInstance; created lazily on the first call and never
    /// replaced, so every caller shares one connection and one LastID cache.
    /// </summary>
    private static ProjectDbFileManage mDbFileManage = null;
    /// <summary>
    /// Open connection, or null when no file is open; isOpen tests only this null. Each create or
    /// open call replaces it, and closeSQLiteDB sets it back to null.
    /// </summary>
    private SQLiteConnection mDatabase = null;
    /// <summary>
    /// ID of the Antenna row most recently written by Save_AntennaHeight; saving the same ID again
    /// straight away is refused. It starts empty and is not cleared when a file is closed or
    /// another is opened.
    /// </summary>
    private string LastID = "";
    /// <summary>
    /// Returns the shared instance, building it on first use; building it opens nothing, so the
    /// instance reports closed until createSQLiteDB or openSQLiteDB succeeds.
    /// </summary>
    public static ProjectDbFileManage getInstance()
    {
        if (mDbFileManage == null)
            mDbFileManage = new ProjectDbFileManage();
        return mDbFileManage;
    }

    //创建并打开数据库文件
    public bool createSQLiteDB(string strDataFile)
    {
        // Any file already open is closed first, so switching projects never leaves this instance
        // holding two connections.
        closeSQLiteDB();

        // When the path does not exist yet, opening the connection makes SQLite create the file,
        // which is how a new project database comes into being.
        string ConnectionString = string.Format("Data Source = {0}", strDataFile);
        try
        {
            mDatabase = new SQLiteConnection(ConnectionString);
            mDatabase.Open();
        }
        catch (Exception ex)
        {
            // A failed open leaves the connection null, so isOpen reports closed and none of the
            // table creation below runs.
            mDatabase = null;
            return false;
        }
        // Each Create call runs its table's DDL through execDML; a failure there returns 0 and is
        // not reported, so the remaining tables are still attempted. Covariance is created on this
        // path only; the upgrade run by openSQLiteDB does not check for it.
        CreateAntenna();
        CreateGPSBackup();
        CreateGPSCoordinate();
        CreatePoint();
        CreateStakeout();
        CreateVersion();
        CreateCovariance();
        CreateStationCorrect();
        // True whenever the connection opened, even if some table creation failed.
        return isOpen();
    }

    //打开成功时检查是否有增加的字段
    public bool openSQLiteDB(string strPathName)
    {
        closeSQLiteDB();

        try
        {
            // Unlike createSQLiteDB, this connection string also sets Version = 3.
            string connectionString = string.Format("Data Source = {0}; Version = 3;", strPathName);
            mDatabase = new SQLiteConnection(connectionString);
            mDatabase.Open();
        }
        catch (Exception ex)
        {
            mDatabase = null;
        }
        // An open failure is caught above and shows up here as a null connection.
        if (!isOpen())
            return false;
        // Brings a file that has fewer tables or columns up to the layout the readers below
        // expect, before any caller reads rows by column position.
        AddSQLiteDBColumnItem();
        return true;
    }
    //执行带返回结果的数据库操作语句
    private SQLiteDataReader rawQuery(string strSQL)
    {
        if (!isOpen())
            return null;

        try
        {
            SQLiteCommand oCmd = new SQLiteCommand(strSQL, mDatabase);
            return oCmd.ExecuteReader();
        }
        catch (Exception ex)
        {

        }
        return null;
    }
    //执行没有返回结果的的数据库操作语句
    public int execDML(string strSQL)
    {
        if (!isOpen())
            return 0;

        try
        {
            using (SQLiteCommand mCommand = new SQLiteCommand(strSQL, mDatabase))
            {
                return mCommand.ExecuteNonQuery();
            }           
        }
        catch (Exception ex)
        {
            return 0;
        }

    }
    //执行带返回值的数据库操作语句
    private int execDMLScalar(string strSQL)
    {
        if (!isOpen())
            return -1;

        try
        {
            using (SQLiteCommand mCommand = new SQLiteCommand(strSQL, mDatabase))
            {
                if (mCommand == null)
                    return -1;
                return Convert.ToInt32(mCommand.ExecuteScalar());
            }
        }
        catch (Exception ex)
        {
            return -1;
        }
    }
    //添加必要的表栏目项
    private void AddSQLiteDBColumnItem()
    {
        if (!isOpen())
            return;

        //缺少表则去创建表
        if (!tabIsExist("Antenna"))
            CreateAntenna();
        if (!tabIsExist("GPSBackup"))
            CreateGPSBackup();
        if (!tabIsExist("GPSCoordinate"))
            CreateGPSCoordinate();
        if (!tabIsExist("Point"))
            CreatePoint();
        if (!tabIsExist("Stakeout"))
            CreateStakeout();
        if (!tabIsExist("Version"))
            CreateVersion();
        if (!tabIsExist("StationCorrect"))
            CreateStationCorrect();

        SQLiteDataReader rd = null;
        //Point Table
        rd = rawQuery("select * from Point;");
        if (rd != null)
        {
            // Worked example: a Point table with 15 columns skips EntityID and NetConvertType,
            // then gains HostIMEI (16), the four distance columns (20) and ElevMask, StartTime and
            // EndTime (23). That gives the 23-column layout insertPointNode writes.
            int nFieldCount = rd.FieldCount;
            if (nFieldCount < 14)//添加一项电子设计库ID EntityID
                execDML("ALTER TABLE Point ADD EntityID INT64;");
            if (nFieldCount < 15)//添加一项坐标转换类型 NetConvertType
                execDML("ALTER TABLE Point ADD COLUMN [NetConvertType] INT DEFAULT -1;");
            if (nFieldCount < 16)//添加一项主机IMEI
                execDML("ALTER TABLE Point ADD [HostIMEI] CHAR;");
            if (nFieldCount < 17)//添加横向基线边长累计，本次基线边长，三维基线边长累计，本次基线边长
            {
                execDML("ALTER TABLE Point ADD [TotalxyhDis] DOUBLE DEFAULT 0;");
                execDML("ALTER TABLE Point ADD [LastxyhDis] DOUBLE DEFAULT 0;");
                execDML("ALTER TABLE Point ADD [TotalspaceDis] DOUBLE DEFAULT 0;");
                execDML("ALTER TABLE Point ADD [LastspaceDis] DOUBLE DEFAULT 0;");
            }
            if (nFieldCount < 21)//添加卫星高度角，启动时间及结束时间
            {
                execDML("ALTER TABLE Point ADD [ElevMask] INT;");
                execDML("ALTER TABLE Point ADD [StartTime] CHAR;");
                execDML("ALTER TABLE Point ADD [EndTime] CHAR;");
            }
        }
        // Each table's reader is closed and disposed before the next table is queried; the same rd
        // variable is reused for every table.
        if (rd != null)
        {
            rd.Close();
            rd.Dispose();
        }

        //GPSCoordinate 表
        rd = rawQuery("select * from GPSCoordinate;");
        if (rd != null)
        {
            int nFieldCount = rd.FieldCount;
            // Worked example for GPSCoordinate: a 36-column table gains 18 columns (54), then the
            // three base-correction columns (57), HostIMEI (58), NRMS and ERMS (60), and Base_SN
            // and Base_Time (62). That matches the 62 names in Point_Add_GPS's column list.
            if (nFieldCount<37)
            {
                execDML("ALTER TABLE GPSCoordinate ADD [CompensationType] INT;");
                execDML("ALTER TABLE GPSCoordinate ADD [Pitch] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [Roll] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [Rot] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [GyroX] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [GyroY] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [GyroZ] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [MagneticX] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [MagneticY] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [MagneticZ] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [Magnetic2X] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [Magnetic2Y] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [Magnetic2Z] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [Yaw] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [Yaw2] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [CorrectX] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [CorrectY] DOUBLE;");
                execDML("ALTER TABLE GPSCoordinate ADD [CorrectH] DOUBLE;");
            }
            if (nFieldCount < 55)//添加一项基站改正参数(基站解相关联)
            {
                execDML("ALTER TABLE GPSCoordinate ADD [BaseChangeCorrect_CorrectX] DOUBLE DEFAULT 0;");
                execDML("ALTER TABLE GPSCoordinate ADD [BaseChangeCorrect_CorrectY] DOUBLE DEFAULT 0;");
                execDML("ALTER TABLE GPSCoordinate ADD [BaseChangeCorrect_CorrectH] DOUBLE DEFAULT 0;");
            }
            if (nFieldCount < 58)//添加一项主机IMEI
            {
                execDML("ALTER TABLE GPSCoordinate ADD [HostIMEI] CHAR  DEFAULT '';");
            }
            if (nFieldCount < 59)//添加内外符合精度
            {
                execDML("ALTER TABLE GPSCoordinate ADD [NRMS] DOUBLE DEFAULT 0;");
                execDML("ALTER TABLE GPSCoordinate ADD [ERMS] DOUBLE DEFAULT 0;");
            }
            if (nFieldCount < 61)//添加基站SN及时间
            {
                execDML("ALTER TABLE GPSCoordinate ADD [Base_SN] CHAR;");
                execDML("ALTER TABLE GPSCoordinate ADD [Base_Time] CHAR;");
            }
        }
        if (rd != null)
        {
            rd.Close();
            rd.Dispose();
        }
        //GPSBackup 表
        rd = rawQuery("select * from GPSBackup;");
        if (rd != null)
        {
            int nFieldCount = rd.FieldCount;
            // GPSBackup gets the same steps as GPSCoordinate because Point_Add_GPS writes both
            // tables with one column list; only the defaults given to Base_SN and Base_Time
            // differ.
            if (nFieldCount < 37)
            {
                execDML("ALTER TABLE GPSBackup ADD [CompensationType] INT;");
                execDML("ALTER TABLE GPSBackup ADD [Pitch] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [Roll] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [Rot] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [GyroX] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [GyroY] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [GyroZ] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [MagneticX] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [MagneticY] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [MagneticZ] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [Magnetic2X] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [Magnetic2Y] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [Magnetic2Z] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [Yaw] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [Yaw2] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [CorrectX] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [CorrectY] DOUBLE;");
                execDML("ALTER TABLE GPSBackup ADD [CorrectH] DOUBLE;");
            }
            if (nFieldCount < 55)//添加一项基站改正参数(基站解相关联)
            {
                execDML("ALTER TABLE GPSBackup ADD [BaseChangeCorrect_CorrectX] DOUBLE DEFAULT 0;");
                execDML("ALTER TABLE GPSBackup ADD [BaseChangeCorrect_CorrectY] DOUBLE DEFAULT 0;");
                execDML("ALTER TABLE GPSBackup ADD [BaseChangeCorrect_CorrectH] DOUBLE DEFAULT 0;");
            }
            if (nFieldCount < 58)//添加一项主机IMEI
            {
                execDML("ALTER TABLE GPSBackup ADD [HostIMEI] CHAR DEFAULT '';");
            }
            if (nFieldCount < 59)//添加内外符合精度
            {
                execDML("ALTER TABLE GPSBackup ADD [NRMS] DOUBLE DEFAULT 0;");
                execDML("ALTER TABLE GPSBackup ADD [ERMS] DOUBLE DEFAULT 0;");
            }
            if (nFieldCount < 61)//添加基站SN及时间
            {
                execDML("ALTER TABLE GPSBackup ADD [Base_SN] CHAR DEFAULT '';");
                execDML("ALTER TABLE GPSBackup ADD [Base_Time] CHAR DEFAULT '';");
            }
        }
        if (rd != null)
        {
            rd.Close();
            rd.Dispose();
        }
        //Stakeout表
        rd = rawQuery("select * from Stakeout;");
        if (rd != null)
        {
            int nFieldCount = rd.FieldCount;
            // Stakeout upgrade: a 16-column table reaches 19, the number of names in
            // Stakeout_Add's column list.
            if (nFieldCount < 17)//添加一项放样方式及两项放样其它信息
            {
                execDML("ALTER TABLE Stakeout ADD [Sub_HorizontalDis] DOUBLE DEFAULT 0;");
                execDML("ALTER TABLE Stakeout ADD [SublineOffset] INT DEFAULT 0;");
                execDML("ALTER TABLE Stakeout ADD [HostIMEI] CHAR DEFAULT '';");
            }
        }
        if (rd != null)
        {
            rd.Close();
            rd.Dispose();
        }
        //StationCorrect表
        rd = rawQuery("select * from StationCorrect;");
        // StationCorrect is never altered. A table with fewer than 13 columns is dropped after its
        // reader is closed. Because the existence check ran earlier, it is not recreated in this
        // call; Add_Station_Corrent_Parameter recreates it the next time it finds the table
        // missing.
        bool bDrop = rd != null && rd.FieldCount < 13;
        if (rd != null)
        {
            rd.Close();
            rd.Dispose();
        }
        if (bDrop)
        {
            //删除原始表
            dropTable("StationCorrect");
        }
    }

    //判断表是否存在
    public bool tabIsExist(string tabName)
    {
        if (string.IsNullOrEmpty(tabName) || !isOpen())
            return false;

        try
        {
            using (SQLiteCommand Cmd = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM sqlite_master where type='table' and name='{0}';", tabName), mDatabase))
            {
                if (Convert.ToInt32(Cmd.ExecuteScalar()) > 0)
                    return true;
            }
        }
        catch (Exception ex)
        {
            return false;
        }

        return false;
    }
    //删除表
    public void dropTable(string taleName)
    {
        if (String.IsNullOrEmpty(taleName) || !isOpen())
            return;
        try
        {
            string strSql = StringFunction.format("DROP TABLE IF EXISTS {0}", taleName);
            this.execDML(strSql);
        }catch (Exception ex)
        {

        }
    }

    //将文本转为SQL字符串字面量内容（单引号加倍）
    private static string toSqlText(string text)
    {
        return text == null ? "" : text.Replace("'", "''");
    }

    //为点表语句绑定点属性参数
    private static void addPointParameters(SQLiteCommand cmd, PointNode node)
    {
        cmd.Parameters.AddWithValue("@name", node.getNAME() ?? "");
        cmd.Parameters.AddWithValue("@code", node.getCODE() ?? "");
        cmd.Parameters.AddWithValue("@latitude", node.getLatitude());
        cmd.Parameters.AddWithValue("@longitude", node.getLongitude());
        cmd.Parameters.AddWithValue("@altitude", node.getAltitude());
        cmd.Parameters.AddWithValue("@north", node.getNorth());
        cmd.Parameters.AddWithValue("@east", node.getEast());
        cmd.Parameters.AddWithValue("@height", node.getHeight());
        cmd.Parameters.AddWithValue("@coordinateType", node.getCoordinateType());
        cmd.Parameters.AddWithValue("@deleteSign", node.getDeleteSign());
        cmd.Parameters.AddWithValue("@gpsId", node.getGPSID() ?? "");
        cmd.Parameters.AddWithValue("@entityId", node.getEntityID());
        cmd.Parameters.AddWithValue("@netConvertType", node.getNetConvertType());
        cmd.Parameters.AddWithValue("@hostImei", node.getHostIMEI() ?? "");
        cmd.Parameters.AddWithValue("@elevMask", node.getElevMask());
        cmd.Parameters.AddWithValue("@startTime", node.getStartTime() ?? "");
        cmd.Parameters.AddWithValue("@endTime", node.getEndTime() ?? "");
    }

    //检查数据库是否打开
    public bool isOpen()
    {
        if (mDatabase == null)
            return false;
        return true;
    }

    //关闭当前活动的数据库文件
    public void closeSQLiteDB()
    {
        if (isOpen())
            mDatabase.Close();
        mDatabase = null;
    }

    //表名，表栏目名，插入的数据串
    public int Insert(string TableName, string tableSQL, string strBuf)
    {
        if (String.IsNullOrEmpty(TableName) || String.IsNullOrEmpty(tableSQL) || String.IsNullOrEmpty(strBuf))
            return -1;
        string strSQL = StringFunction.format("insert into {0}({1}) values(null,{2});", TableName, tableSQL, strBuf);

        return this.execDML(strSQL);
    }

    //表名，更新的数组，当前模式
    public void Update(string TableName, string UpdateValue, string strMode)
    {
        if (String.IsNullOrEmpty(TableName) || String.IsNullOrEmpty(UpdateValue) || String.IsNullOrEmpty(strMode))
            return;
        string SQL = StringFunction.format("Update {0} set {1} where {2};", TableName, UpdateValue, strMode);
        this.execDML(SQL);
    }

    //从天线表中取得天线数据
    public tagDeviceInfoAntenna get_Antenna_param(string ID)
    {
        tagDeviceInfoAntenna antenna = new tagDeviceInfoAntenna();
        if (!isOpen())
            return antenna;

        string strSQL;
        SQLiteDataReader rd = null;
        //天线数据
        strSQL = string.Format("select * from Antenna where ID = '{0}';", ID);
        rd = rawQuery(strSQL);
        if (rd == null)
            return antenna;

        if (rd.Read())
        {
            antenna.DH = rd.GetDouble(2);
            antenna.DHl1 = rd.GetDouble(4);
            antenna.DHl2 = rd.GetDouble(5);
            antenna.DR = rd.GetDouble(3);
        }
        return antenna;
    }
    //更改点与天线的关系
    public void upDatePoint_Antenna(int mode,double MeasureHeight, double AntennaHeight,double Antenna,long ID)
    {
        if (!isOpen())
            return;

        string strSQL;
        if (Antenna > 0)
            execDML("Update Point set Altitude=Altitude -" + Antenna + ",Height= Height -" + Antenna + " where  ID=" + ID);
        else
            execDML("Update Point set Altitude=Altitude + " + Math.Abs(Antenna) + ",Height = Height +" + Math.Abs(Antenna) + " where  ID=" + ID);

        strSQL = string.Format("select * from Point where ID = {0};", ID);
        SQLiteDataReader rd = rawQuery(strSQL);
        if (rd == null)
            return;

        if (rd.Read())
        {
            // Point column 12 is GPSID, the text key into GPSCoordinate.
            string strGPSID = rd.GetString(12);
            if (String.IsNullOrEmpty(strGPSID))
                return;
            execDML("Update GPSCoordinate set Antenna_MeasureMode=" + mode + ",Antenna_MeasureHeight='" + MeasureHeight + "',Antenna_AntennaHeight='" + AntennaHeight + "' where ID='" + strGPSID + "'");
        }
    }

    //更改点名和编码
    public int updateNameAndCode(long ID, string newName, string Code)
    {
        if (!isOpen())
            return -1;
        try
        {
            using (SQLiteCommand mCommand = new SQLiteCommand("Update Point set NAME=@name,CODE = @code where  ID=@id", mDatabase))
            {
                mCommand.Parameters.AddWithValue("@name", newName ?? "");
                mCommand.Parameters.AddWithValue("@code", Code ?? "");
                mCommand.Parameters.AddWithValue("@id", ID);
                mCommand.ExecuteNonQuery();
            }
        }catch(Exception ex)
        {
            return -1;
        }
        return 1;
    }

    //插入点，返回点在表中的行号
    public long insertPointNode(PointNode node)
    {
        if (!isOpen())
            return -1;

        // Must match the placeholder order in strValues one for one, 23 columns including the null
        // ID.
        string strTabSql = "[ID],[NAME],[CODE],[Latitude],[Longitude],[Altitude],[North],[East],[Height],[CoordinateType],[PointType],";
        strTabSql += "[DeleteSign],[GPSID],[EntityID],[NetConvertType],[HostIMEI],[TotalxyhDis],[LastxyhDis],[TotalspaceDis],";
        strTabSql += "[LastspaceDis],[ElevMask],[StartTime],[EndTime]";

        string strValues = "null,@name,@code,@latitude,@longitude,@altitude,@north,@east,@height,@coordinateType,@pointType," +
            "@deleteSign,@gpsId,@entityId,@netConvertType,@hostImei,@totalxyh,@lastxyh,@totalSpace,@lastSpace,@elevMask,@startTime,@endTime";

        int nIndex;
        try
        {
            using (SQLiteCommand mCommand = new SQLiteCommand("insert into Point(" + strTabSql + ") values(" + strValues + ");", mDatabase))
            {
                addPointParameters(mCommand, node);
                mCommand.Parameters.AddWithValue("@pointType", (int)node.getPointType());
                mCommand.Parameters.AddWithValue("@totalxyh", node.getTotalxyhDistance());
                mCommand.Parameters.AddWithValue("@lastxyh", node.getLastxyhDistance());
                mCommand.Parameters.AddWithValue("@totalSpace", node.getTotalSpaceDistance());
                mCommand.Parameters.AddWithValue("@lastSpace", node.getLastSpaceDistance());
                nIndex = mCommand.ExecuteNonQuery();
            }
        }
        catch (Exception ex)
        {
            nIndex = -1;
        }
        // ExecuteNonQuery does not return a negative count for an insert, so only the catch path
        // reaches -1 here.
        if (nIndex < 0)
            return -1;

        nIndex = GetPointCount();
        node.setID(nIndex);

        PointLibraryManage pLibrMg = PointLibraryManage.getInstance();
        EntityPoint pTempLibrary = new EntityPoint();
        pTempLibrary.setObjectID(nIndex);
        pTempLibrary.strName = node.getNAME();
        pTempLibrary.strCode = node.getCODE();
        pTempLibrary.dNorth = node.getNorth();
        pTempLibrary.dEast = node.getEast();
        pTempLibrary.dHeight = node.getHeight();
        pTempLibrary.nPointType = node.getPointType();
        pTempLibrary.strGPSID = node.getGPSID();
        pLibrMg.add(pTempLibrary);
        return nIndex;
    }

    /// <summary>
    /// Counts every row, including those flagged deleted; gives -1 on error through execDMLScalar.
    /// </summary>
    private int GetPointCount()
    {
        return execDMLScalar("select count(*) from Point;");
    }

    //更改点信息
    public void updatePointNode(PointNode node)
    {
        if (!isOpen())
            return;

        string strSQL =
            "Update Point set NAME = @name, CODE = @code, Latitude = @latitude, Longitude = @longitude, Altitude = @altitude," +
                "North = @north, East = @east, Height = @height, CoordinateType = @coordinateType, DeleteSign = @deleteSign," +
                "GPSID = @gpsId,EntityID = @entityId, NetConvertType = @netConvertType, HostIMEI = @hostImei,ElevMask = @elevMask," +
                "StartTime = @startTime,EndTime = @endTime where ID = @id;";
        try
        {
            using (SQLiteCommand mCommand = new SQLiteCommand(strSQL, mDatabase))
            {
                addPointParameters(mCommand, node);
                mCommand.Parameters.AddWithValue("@id", node.getID());
                mCommand.ExecuteNonQuery();
            }
        }
        catch (Exception ex)
        {
        }
        PointLibraryManage pLibrMg = PointLibraryManage.getInstance();
        EntityPoint pTempLibrary = new EntityPoint();
        pTempLibrary.setObjectID(node.getID());
        pTempLibrary.strName = node.getNAME();
        pTempLibrary.strCode = node.getCODE();
        pTempLibrary.dNorth = node.getNorth();
        pTempLibrary.dEast = node.getEast();
        pTempLibrary.dHeight = node.getHeight();
        pTempLibrary.nPointType = node.getPointType();
        pTempLibrary.strGPSID = node.getGPSID();
        pLibrMg.update(pTempLibrary);
    }

    //从点表中取得ID所对应点的GPSId
    public string getGpsId(long id)
    {
        if (!isOpen())
            return "";
        string strSQL = string.Format("select * from Point where ID = {0} and DeleteSign = {1};", id, 0);

        SQLiteDataReader rd = rawQuery(strSQL);
        if (rd == null || rd.FieldCount <= 0)
            return "";
        if (rd.Read())
        {
            string gpsId = rd.GetString(12);
            if (String.IsNullOrEmpty(gpsId))
                return "";
            return gpsId;
        }
        return "";
    }

    //取得点详细信息数组
    public bool Query_Detail_Point(long Id, List<string> lableList, List<string> detailList)
    {
        lableList.Clear();
        detailList.Clear();
        if (!isOpen())
            return false;
        string strSQL;
        SQLiteDataReader rd = null;
        string strGPSID = "";
        int nConvertType = 0;
        //Point 中数据
        strSQL = string.Format("select * from Point where ID = {0} and DeleteSign = {1};", Id, 0);
        rd = rawQuery(strSQL);
        if (rd == null)
            return false;

        if (rd.Read())
        {
            lableList.Add("点名");
            lableList.Add("编码");
            lableList.Add("纬度");
            lableList.Add("经度");
            lableList.Add("大地高");
            lableList.Add("北坐标");
            lableList.Add("东坐标");
            lableList.Add("高程");
            lableList.Add("点类型");

            // Lengths are converted to the configured unit and angles to the configured format
            // before display; coordinates are shown with three decimals.
            LengthUnitType lengType = ConfigSystem.getInstance().getLenghtUnitType();
            AngleFormatType angType = ConfigSystem.getInstance().getAngleFormatType();
            detailList.Add(rd.GetString(1));
            detailList.Add(rd.GetString(2));
            detailList.Add(angType.toString(rd.GetDouble(3), eBlMode.BLMODE_B));
            detailList.Add(angType.toString(rd.GetDouble(4), eBlMode.BLMODE_L));
            detailList.Add(StringFunction.format("{0:F3}", lengType.getLength(rd.GetDouble(5))));
            detailList.Add(StringFunction.format("{0:F3}", lengType.getLength(rd.GetDouble(6))));
            detailList.Add(StringFunction.format("{0:F3}", lengType.getLength(rd.GetDouble(7))));
            detailList.Add(StringFunction.format("{0:F3}", lengType.getLength(rd.GetDouble(8))));
            // The point type is shown as its raw number from column 10.
            detailList.Add(rd.GetInt32(10).ToString());

            strGPSID = rd.GetString(12);
            // Column 14 is NetConvertType; it decides whether the NetCoordinateConvert section is
            // added below.
            nConvertType = rd.GetInt32(14);
        }
        // Without a GPSID the lists hold only the nine Point entries.
        if (String.IsNullOrEmpty(strGPSID))
            return true;

        //GPSCoordinate 表中数据
        strSQL = string.Format("select * from GPSCoordinate where ID = '{0}';", strGPSID);
        rd = rawQuery(strSQL);
        if (rd == null)
            return true;
        if (rd.Read())
        {
            lableList.Add("存储方式");
            lableList.Add("解算卫星");
            lableList.Add("可见卫星");
            lableList.Add("HRMS");
            lableList.Add("VRMS");
            lableList.Add("PDOP");
            lableList.Add("HDOP");
            lableList.Add("VDOP");
            lableList.Add("解状态");
            lableList.Add("差分延时");
            lableList.Add("本地日期");
            lableList.Add("本地时间");
            lableList.Add("UTC日期");
            lableList.Add("UTC时间");
            lableList.Add("基站距离");
            lableList.Add("天线量取方式");
            lableList.Add("天线量取高");
            lableList.Add("天线高");
            lableList.Add("基站ID");
            lableList.Add("基站纬度");
            lableList.Add("基站经度");
            lableList.Add("基站高程");
            lableList.Add("倾斜改正");

            string protype = "";
            // Column 3 is RecordMode in Point_Add_GPS's column list; codes outside 0 to 4 show as
            // empty text.
            int procode = rd.GetInt32(3);
            switch (procode)
            {
                case 0: protype = "地型点"; break;
                case 1: protype = "控制点"; break;
                case 2: protype = "快速点"; break;
                case 3: protype = "连续点"; break;
                case 4: protype = "房角点"; break;
            }
            detailList.Add(protype);
            // Columns 11 to 17 follow Point_Add_GPS's list: locked and tracked satellite counts,
            // then HRMS, VRMS, PDOP, HDOP and VDOP, each passed through the length conversion and
            // shown with four decimals.
            detailList.Add(StringFunction.valueOf(rd.GetInt32(11)));
            detailList.Add(StringFunction.valueOf(rd.GetInt32(12)));
            LengthUnitType lengType = ConfigSystem.getInstance().getLenghtUnitType();
            detailList.Add(StringFunction.valueOf(lengType.getLength(rd.GetDouble(13)), 4));
            detailList.Add(StringFunction.valueOf(lengType.getLength(rd.GetDouble(14)), 4));
            detailList.Add(StringFunction.valueOf(lengType.getLength(rd.GetDouble(15)), 4));
            detailList.Add(StringFunction.valueOf(lengType.getLength(rd.GetDouble(16)), 4));
            detailList.Add(StringFunction.valueOf(lengType.getLength(rd.GetDouble(17)), 4));
            
            //解状态
            string postype = "";
            // Column 19 holds the numeric solution type. Codes 2 and 3 share one caption, and any
            // other code falls back to the text stored in column 18 (Pos_State).
            switch (rd.GetInt32(19))
            {
                case 0: postype = "无效解"; break;
                case 1: postype = "单点解"; break;
                case 2:
                case 3: postype = "差分解"; break;
                case 4: postype = "固定解"; break;
                case 5: postype = "浮点解"; break;
                default: postype = rd.GetString(18); break;
            }
            detailList.Add(postype);

            detailList.Add(StringFunction.valueOf(rd.GetInt32(20)));
            // Local and UTC dates and times (columns 21 to 24) are shown exactly as stored.
            detailList.Add(rd.GetString(21));
            detailList.Add(rd.GetString(22));
            detailList.Add(rd.GetString(23));
            detailList.Add(rd.GetString(24));
            detailList.Add(StringFunction.valueOf(lengType.getLength(rd.GetDouble(27)), 3));


            // Column 29 is the antenna measure mode; each code from 0 to 3 appends one caption.
            int AntennaType = rd.GetInt32(29);
            switch (AntennaType)
            {
                case 0: detailList.Add("杆高"); break;
                case 1: detailList.Add("直高"); break;
                case 2: detailList.Add("斜高"); break;
                case 3: detailList.Add("到测高片的斜高"); break;
                default: break;
            }
            detailList.Add(StringFunction.valueOf(lengType.getLength(rd.GetDouble(30)), 3));
            detailList.Add(StringFunction.valueOf(lengType.getLength(rd.GetDouble(31)), 3));

            AngleFormatType ag = ConfigSystem.getInstance().getAngleFormatType();
            // Base_ID is read as a single character and shown as its numeric character code.
            detailList.Add(Convert.ToInt32(rd.GetChar(32)).ToString());
            detailList.Add(ag.toString(rd.GetDouble(33), eBlMode.BLMODE_B));
            detailList.Add(ag.toString(rd.GetDouble(34), eBlMode.BLMODE_L));
            detailList.Add(StringFunction.valueOf(lengType.getLength(rd.GetDouble(35)), 3));
            // Column 36 is CompensationType, one of the columns the upgrade step adds to files
            // that lack it.
            int compensation = rd.GetInt32(36);
            switch (compensation)
            {
                case 0: detailList.Add("否"); break;
                case 1: detailList.Add("电子气泡"); break;
                case 2: detailList.Add("倾斜改正"); break;
            }
        }

        //NetCoordinateConvert表
        if (nConvertType == 1)
        {
            // The convert table is created on demand, so a file without it gives an empty section
            // rather than a failed query.
            if (!tabIsExist("NetCoordinateConvert"))
                CreateNetCoordinateConvert();
            strSQL = string.Format("select * from NetCoordinateConvert where ID = '{0}';", strGPSID);
            rd = rawQuery(strSQL);
            if (rd == null)
                return true;
            if (rd.Read())
            {
                lableList.Add("转换参数");
                lableList.Add("投影变形");
                lableList.Add("转换延时");
                detailList.Add(rd.GetString(1));
                // Column 2 is shown in centimetres with one decimal and column 3 in seconds with
                // two.
                detailList.Add(StringFunction.format("{0:F1}cm", rd.GetFloat(2)));
                detailList.Add(StringFunction.format("{0:F2}s", rd.GetFloat(3)));
            }
        }
        return true;
    }

    //通过GPSID读GPS中存储信息
    public Point_GPS Query_GPS_Detail(string strGPS_ID)
    {
        if (!isOpen())
            return null;
        string strSQL = string.Format("select * from GPSCoordinate where ID = '{0}';", strGPS_ID);
        SQLiteDataReader rd = rawQuery(strSQL);
        if (rd == null)
            return null;

        Point_GPS gpsPoint = null;
        if (rd.Read())
        {
            gpsPoint = new Point_GPS();
            gpsPoint.m_GPSData.setSatSolutionNum(rd.GetInt32(11));
            gpsPoint.m_GPSData.setSatTrackeNum(rd.GetInt32(12));
            gpsPoint.m_GPSData.setHRMS(rd.GetDouble(13));
            gpsPoint.m_GPSData.setVRMS(rd.GetDouble(14));
            gpsPoint.m_GPSData.setPDOP(rd.GetDouble(15));
            string strSolutionType = "";
            switch (rd.GetInt32(19))
            {
                case 0: strSolutionType = "无效解"; break;
                case 1: strSolutionType = "单点解"; break;
                case 2:
                case 3: strSolutionType = "差分解"; break;
                case 4: strSolutionType = "固定解"; break;
                case 5: strSolutionType = "浮点解"; break;
                default: strSolutionType = rd.GetString(18); break;
            }
            // The numeric type is cast directly to GnssSolutionStatus, while the caption uses the
            // same mapping as Query_Detail_Point.
            gpsPoint.m_GPSData.setPosType((GnssSolutionStatus)rd.GetInt32(19));
            gpsPoint.m_GPSData.setStatusMark(strSolutionType);
            gpsPoint.m_GPSData.setAgeofDiff(rd.GetInt32(20));
            // Local date (column 21) and local time (column 22) are read as DateTime values and
            // merged field by field; milliseconds are not carried over.
            DateTime dt = rd.GetDateTime(22);
            DateTime dDate = rd.GetDateTime(21);
            GnssDataTime localDateTime = new GnssDataTime();
            localDateTime.day = dDate.Day;
            localDateTime.hour = dt.Hour;
            localDateTime.minute = dt.Minute;
            localDateTime.month = dDate.Month;
            localDateTime.second = dt.Second;
            localDateTime.year = dDate.Year;
            gpsPoint.m_GPSData.setLocalDate(localDateTime);
            gpsPoint.m_GPSData.getCalData().dDistanceToBase = (float)rd.GetDouble(27);
            gpsPoint.m_GPSData.setAntennaHeight(rd.GetDouble(31));
            GnssRefStationData refStation = new GnssRefStationData();
            // Base_ID is read as one character and converted to its character code.
            refStation.id = Convert.ToInt32(rd.GetChar(32));
            refStation.latitude = rd.GetDouble(33);
            refStation.longitude = rd.GetDouble(34);
            refStation.altitude = rd.GetDouble(35);
            gpsPoint.m_GPSData.setRefStationData(refStation);
        }
        return gpsPoint;
    }

    //从WGS84坐标表中取出该点的大地坐标
    public BLHCoord Query_WGS84_BLH(long Id)
    {
        if (!isOpen())
            return null;
        string strGPSID = "";
        string strSQL = string.Format("select * from Point where ID = {0} and DeleteSign = {1};", Id, 0);
        SQLiteDataReader rd = rawQuery(strSQL);
        if (rd == null)
            return null;
        BLHCoord blh = new BLHCoord();
        if (rd.Read())
        {
            strGPSID = rd.GetString(12);
            blh.dLatitude = rd.GetDouble(3);
            blh.dLongitude = rd.GetDouble(4);
            blh.dAltitude = rd.GetDouble(5);
        }

        // The literal text "null" is treated like an empty GPSID.
        if (strGPSID == null || strGPSID.Equals("null") || strGPSID.Length == 0)
            return blh;

        strSQL = string.Format("select * from GPSCoordinate where ID = '{0}';", strGPSID);
        rd = rawQuery(strSQL);
        if (rd == null)
            return blh;
        if (rd.Read())
        {
            blh.dLatitude = rd.GetDouble(4);
            blh.dLongitude = rd.GetDouble(5);
            blh.dAltitude = rd.GetDouble(6) - rd.GetDouble(31);
        }
        return blh;
    }


    //查询天线信息
    public List<string> Query_Antenna_Info(long Id)
    {
        List<string> lableList = new List<string>();
        if (!isOpen())
            return lableList;
        string strSQL;
        SQLiteDataReader rd = null;
        string strGPSID = "";
        //Point 中数据
        strSQL = string.Format("select * from Point where ID = {0} and DeleteSign = {1};", Id, 0);
        rd = rawQuery(strSQL);
        if (rd == null)
            return lableList;

        if (rd.Read())
        {
            strGPSID = rd.GetString(12);
        }
        if (strGPSID == null || strGPSID.Equals("null") || strGPSID.Length == 0)
        {
            lableList.Add(strGPSID);
            lableList.Add("1");
            lableList.Add("0.0");
            lableList.Add("0.0");
            return lableList;
        }

        //GPSCoordinate 表中数据
        strSQL = string.Format("select * from GPSCoordinate where ID = '{0}';", strGPSID);
        rd = rawQuery(strSQL);
        if (rd == null)
        {
            lableList.Add(strGPSID);
            lableList.Add("1");
            lableList.Add("0.0");
            lableList.Add("0.0");
            return lableList;
        }
        if (rd.Read())
        {
            lableList.Add(rd.GetString(28));
            lableList.Add(rd.GetInt32(29).ToString());
            lableList.Add(rd.GetDouble(30).ToString());
            lableList.Add(rd.GetDouble(31).ToString());
        }
        return lableList;
    }

    //通过查询Point表来填写点属性结构
    public PointNode queryPoint(long ID)
    {
        PointNode node = new PointNode();
        if (!isOpen())
            return node;

        string strSQL = string.Format("select * from Point where ID = {0};", ID);
        SQLiteDataReader rd = rawQuery(strSQL);
        if (rd == null)
            return node;

        if (rd.Read())
        {
            node.setID(rd.GetInt32(0));
            node.setNAME(rd.GetString(1));
            node.setCODE(rd.GetString(2));
            node.setLatitude(rd.GetDouble(3));
            node.setLongitude(rd.GetDouble(4));
            node.setAltitude(rd.GetDouble(5));
            node.setNorth(rd.GetDouble(6));
            node.setEast(rd.GetDouble(7));
            node.setHeight(rd.GetDouble(8));
            node.setCoordinateType(rd.GetInt32(9));
            node.setPointType((ePointType)rd.GetInt32(10));
            node.setDeleteSign(rd.GetInt32(11));
            node.setGPSID(rd.GetString(12));
            // EntityID is read as a 64-bit value, matching the INT64 type the upgrade gives that
            // column.
            node.setEntityID(rd.GetInt64(13));
            node.setNetConvertType(rd.GetInt32(14));
            node.setHostIMEI(rd.GetString(15));
            
            node.setTotalxyhDistance(rd.GetDouble(16));
            node.setLastxyhDistance(rd.GetDouble(17));
            node.setTotalSpaceDistance(rd.GetDouble(18));
            node.setLastSpaceDistance(rd.GetDouble(19));

            // Columns 20 to 22 are added by the upgrade without defaults, so rows that existed
            // before hold NULL; these become 0 or empty text.
            node.setElevMask(rd.IsDBNull(20) ? 0 : rd.GetInt32(20));
            node.setStartTime(rd.IsDBNull(21) ? "" : rd.GetString(21));
            node.setEndTime(rd.IsDBNull(22) ? "" : rd.GetString(22));

            // 获取里程和偏差距离
            Point_Stakeout StakeoutPoint = new Point_Stakeout();
            if (GetStakeout_ByGPSID(node.getGPSID(), StakeoutPoint))
            {
                node.setMileage(StakeoutPoint.m_Stakeout.dMileage);
                node.setOffset(StakeoutPoint.m_Stakeout.dOffset);
            }
            else
            {
                node.setMileage(0);
                node.setOffset(0);
            }
        }
        return node;
    }

    //通过点Id查询补偿方式
    public int getCompensationMode(long ID)
    {
        if (!isOpen())
            return 0;
        string strSQL = string.Format("select * from Point where ID = {0};", ID);

        SQLiteDataReader rd = rawQuery(strSQL);
        if (rd == null)
            return 0;
        string strGPSID = "";
       
        try
        {
            if (rd.Read())
            {
                strGPSID = rd.GetString(12);
            }
        }
        catch (Exception ex)
        {
        }

        if(strGPSID.Length>0)
        {
            rd=rawQuery(StringFunction.format("select * from GPSCoordinate where ID = {0};", strGPSID));
            if (rd == null)
                return 0;
            try
            {
                if (rd.Read())
                {
                   return rd.GetInt32(36);
                }
            }
            catch (Exception ex)
            {
            }
        }
        return 0;

    }

    //获取放样信息
    public bool GetStakeout_ByGPSID(string strGPSID, Point_Stakeout StakeoutPoint)
    {
        if (strGPSID == null || strGPSID.Equals("") || !isOpen())
            return false;
        string strSQL = string.Format("select * from Stakeout where GPSID = '{0}';", strGPSID);

        SQLiteDataReader rd = rawQuery(strSQL);
        if (rd == null)
            return false;

        if (rd.Read())
        {
            StakeoutPoint.m_strGPSID = rd.GetString(1);
            StakeoutPoint.m_Stakeout.nWorkMode = rd.GetInt32(2);
            StakeoutPoint.m_Stakeout.strTarget = rd.GetString(3);
            StakeoutPoint.m_Stakeout.dDx = rd.GetDouble(4);
            StakeoutPoint.m_Stakeout.dDy = rd.GetDouble(5);
            StakeoutPoint.m_Stakeout.dDh = rd.GetDouble(6);
            StakeoutPoint.m_Stakeout.dMileage = rd.GetDouble(7);
            StakeoutPoint.m_Stakeout.dOffset = rd.GetDouble(8);
            StakeoutPoint.m_Sub_Stakeout.nWorkMode = rd.GetInt32(9);
            StakeoutPoint.m_Sub_Stakeout.strTarget = rd.GetString(10);
            StakeoutPoint.m_Sub_Stakeout.dDx = rd.GetDouble(11);
            StakeoutPoint.m_Sub_Stakeout.dDy = rd.GetDouble(12);
            StakeoutPoint.m_Sub_Stakeout.dDh = rd.GetDouble(13);
            StakeoutPoint.m_Sub_Stakeout.dMileage = rd.GetDouble(14);
            StakeoutPoint.m_Sub_Stakeout.dOffset = rd.GetDouble(15);
            StakeoutPoint.m_Sub_Stakeout.dHorizontalDis = rd.GetDouble(16);
            return true;
        }
        return false;
    }

    //按查询条件取出表中点的信息，并返回点列表
    public List<EntityPoint> Querry_Filter_From_Table_Point(string strFind)
    {
        // All eight type flags are set, so only the name or code text and DeleteSign = 0 filter
        // the rows.
        return Query_All_From_Table_Point(true, true, true, true, true, true, true, true, strFind);
    }

    //取得表中观测点信息，并返回点列表
    public List<EntityPoint> Querry_Survey_Point(string strFind)
    {
        // Only the second flag is set, which restricts the result to PointType = 1.
        return Query_All_From_Table_Point(false, true, false, false, false, false, false, false, strFind);
    }

    //按查询条件及点类型取出表中的点，并返回点列表
    public List<EntityPoint> Query_All_From_Table_Point(
        bool pt1, bool pt2, bool pt3, bool pt4,
        bool pt5, bool pt6, bool pt7, bool pt8, string strFind)
    {
        // Builds the WHERE clause from fragments that each end in "and". It is closed by
        // DeleteSign = 0, so the trailing "and" always has a right-hand side.
        string strSQL = "Select * From Point where ";

        // The type filter starts with 1 = 0 so that each enabled type can be appended as "or ...".
        // It is left out entirely when all eight flags are set. Example: pt2 and pt5 alone give (
        // 1 = 0 or PointType = 1 or PointType = 4 ) and; with every flag false, no row matches.
        if (!pt1 || !pt2 || !pt3 || !pt4 || !pt5 || !pt6 || !pt7 || !pt8)
        {
            string strBuf = "( 1 = 0 ";
            if (pt1)
                strBuf += "or PointType = 0 ";
            if (pt2)
                strBuf += "or PointType = 1 ";
            if (pt3)
                strBuf += "or PointType = 2 ";
            if (pt4)
                strBuf += "or PointType = 3 ";
            if (pt5)
                strBuf += "or PointType = 4 ";
            if (pt6)
                strBuf += "or PointType = 5 ";
            if (pt7)
                strBuf += "or PointType = 6 ";
            if (pt8)
                strBuf += "or PointType = 7 ";
            strBuf += " ) and ";
            strSQL = strSQL + strBuf;
        }

        if (strFind.Length != 0)
        {
            // Quotes in the search text are doubled for the LIKE literal, which matches the text
            // anywhere in NAME or CODE; % and _ typed by the user still act as LIKE wildcards.
            string strEscaped = strFind.Replace("'", "''");
            string strBuf = "( NAME like '%" + strEscaped + "%' or CODE like '%" + strEscaped + "%') and ";
            strSQL = strSQL + strBuf;
        }

        strSQL += "DeleteSign = 0";
        return Query_Point_From_Table_By_SQL(strSQL);
    }

    //取得删除表中点信息，并返回点列表
    public List<EntityPoint> Query_Deleted_Point_From_Table()
    {
        // Lists the points flagged deleted, which are the ones Restore_Deleted_Point_From_Table
        // can bring back.
        string strSQL = "Select * From Point where DeleteSign = 1";
        return Query_Point_From_Table_By_SQL(strSQL);
    }

    //通过一SQL语句查询Point表中的数据返回点列表
    public List<EntityPoint> Query_Point_From_Table_By_SQL(string sql)
    {
        // Runs any SELECT and maps rows by position. The statement must therefore return Point's
        // columns first, in Point's order: ID 0, NAME 1, CODE 2, North, East and Height 6 to 8,
        // PointType 10, GPSID 12. An empty statement or a failed query gives an empty list.
        List<EntityPoint> EntityPointList = new List<EntityPoint>();
        if (sql == null || sql.Length == 0)
            return EntityPointList;

        SQLiteDataReader rd = rawQuery(sql);
        if (rd == null)
            return EntityPointList;
        while (rd.Read())
        {
            EntityPoint temPointFile = new EntityPoint();
            temPointFile.setObjectID(rd.GetInt32(0));
            temPointFile.strName = rd.GetString(1);
            temPointFile.strCode = rd.GetString(2);
            temPointFile.dNorth = rd.GetDouble(6);
            temPointFile.dEast = rd.GetDouble(7);
            temPointFile.dHeight = rd.GetDouble(8);
            temPointFile.nPointType = (ePointType)rd.GetInt32(10);
            temPointFile.strGPSID = rd.GetString(12);
            EntityPointList.Add(temPointFile);
        }
        return EntityPointList;
    }

    //将Point表中的所有删除标志都设成1
    public bool Delete_All_From_Point_By_DeleteSign()
    {
        // Soft-deletes every point; returns true in all cases, even when no file is open.
        try
        {
            execDML("Update Point set DeleteSign = 1");
        }
        catch (Exception ex)
        {
        }
        return true;
    }

    /// <summary>
    /// Exposes the live connection, or null, to callers that run their own commands; if a caller
    /// closes it, isOpen still reports true.
    /// </summary>
    public SQLiteConnection getSQLiteDatabase()
    {
        return mDatabase;
    }

    //通过GPSId查询该点的叠加量和偏差量
    public bool GetMileageAndDis_ByGPSID(string strGPSID, PointNode temNode)
    {
        // Copies Mileage (column 7) and Distance (column 8) of the first Stakeout row with this
        // GPSID into temNode; returns false for an empty GPSID, a closed file or no row.
        if (strGPSID == null || strGPSID.Length == 0 || !isOpen())
            return false;

        string strSQL;
        SQLiteDataReader rd;

        strSQL = string.Format("select * from Stakeout where GPSID = '{0}';", strGPSID);
        rd = rawQuery(strSQL);
        if (rd.Read())
        {
            temNode.setMileage(rd.GetDouble(7));
            temNode.setOffset(rd.GetDouble(8));
            return true;
        }
        return false;
    }

    //保存天线量取参数
    public bool Save_AntennaHeight(tagDeviceInfoAntenna antenna, string ID, string type)
    {
        // Inserts or updates the Antenna row with this ID, depending on whether the select finds
        // one. Saving the same ID as the previous successful call returns false without writing,
        // even if the values changed; saving any other ID in between lifts that block.
        if (!isOpen())
            return false;
        if (LastID.Equals(ID))
            return false;

        string strSql = String.Format("select * from Antenna where ID = '{0}';", ID);
        SQLiteDataReader rd = rawQuery(strSql);
        if (rd == null)
            return false;

        string strBuf = "";
        if (!rd.Read())
            strBuf = "insert into Antenna(ID,Type,H,R,HL1,HL2) values('" + ID + "','" + type + "','" + antenna.DH + "','" + antenna.DR + "','" + antenna.DHl1 + "','" + antenna.DHl2 + "');";
        else
            strBuf = "update Antenna set Type='" + type + "',H='" + antenna.DH + "',R='" + antenna.DR + "',HL1='" + antenna.DHl1 + "',HL2='" + antenna.DHl2 + "' where ID='" + ID + "';";

        execDML(strBuf);
        LastID = ID;
        return true;
    }

    //返回Point表中的点数据结构链表，备份时调用
    public List<PointNode> GetPoint_List()
    {
        // Reads every Point row, including deleted ones, into full PointNode objects in table
        // order; NULL time columns become 0 or empty text, as in queryPoint. Mileage and offset
        // are not looked up here.
        List<PointNode> List = new List<PointNode>();
        if (!isOpen())
            return List;

        string strSql = string.Format("select * from Point;");
        SQLiteDataReader rd = rawQuery(strSql);

        if (rd == null)
            return List;
        while (rd.Read())
        {
            PointNode node = new PointNode();
            node.setID(rd.GetInt32(0));
            node.setNAME(rd.GetString(1));
            node.setCODE(rd.GetString(2));
            node.setLatitude(rd.GetDouble(3));
            node.setLongitude(rd.GetDouble(4));
            node.setAltitude(rd.GetDouble(5));
            node.setNorth(rd.GetDouble(6));
            node.setEast(rd.GetDouble(7));
            node.setHeight(rd.GetDouble(8));
            node.setCoordinateType(rd.GetInt32(9));
            node.setPointType((ePointType)rd.GetInt32(10));
            node.setDeleteSign(rd.GetInt32(11));
            node.setGPSID(rd.GetString(12));
            node.setEntityID(rd.GetInt32(13));
            node.setNetConvertType(rd.GetInt32(14));
            node.setHostIMEI(rd.GetString(15));
            node.setTotalxyhDistance(rd.GetDouble(16));
            node.setLastxyhDistance(rd.GetDouble(17));
            node.setTotalSpaceDistance(rd.GetDouble(18));
            node.setLastSpaceDistance(rd.GetDouble(19));
            node.setElevMask(rd.IsDBNull(20) ? 0 : rd.GetInt32(20));
            node.setStartTime(rd.IsDBNull(21) ? "" : rd.GetString(21));
            node.setEndTime(rd.IsDBNull(22) ? "" : rd.GetString(22));
            List.Add(node);
        }
        return List;
    }

    //获取与doghead表关联的杆塔点
    public List<EntityPoint> get_DH_Tower_List()
    {
        // Joins Point to Electric_Data_DH on GPSID. Point is the first table in select *, so its
        // columns keep positions 0 to 22 as Query_Point_From_Table_By_SQL expects. Returns an
        // empty list when the table is absent.
        if (!tabIsExist("Electric_Data_DH"))
            return new List<EntityPoint>();
        string strsql = @"select * from Point inner join Electric_Data_DH on (Point.GPSID=Electric_Data_DH.GPS_ID and Type = 0 and DeleteSign = 0)";
        return Query_Point_From_Table_By_SQL(strsql);
    }

    //修改Point表中的ID所对应的点的坐标,按站心站点生成的
    public bool Point_Set_xyh(long nID, xyhCoord xyh)
    {
        // Writes North, East and Height with six decimals; == is SQLite's equality operator.
        // Returns true only when a row changed.
        if (!isOpen())
            return false;

        string strSQL;
        strSQL =
            StringFunction.format("update Point set North={0:F6},East={1:F6},Height={2:F6} where ID=={3};",
            xyh.dx, xyh.dy, xyh.dh, nID);

        return execDML(strSQL) > 0;
    }

    //修改Point表中的ID所对应的点的坐标,按站心站点生成的
    public bool Point_Set_BLH(long nID, BLHCoord blh)
    {
        // Same pattern: latitude and longitude with ten decimals, altitude with six; true only
        // when a row changed.
        if (!isOpen())
            return false;

        string strSQL;
        strSQL =
            StringFunction.format("update Point set Latitude={0:F10},Longitude={1:F10},Altitude={2:F6} where ID=={3};",
            blh.dLatitude, blh.dLongitude, blh.dAltitude, nID);

        return execDML(strSQL) > 0;
    }

    //增加通用点
    public string Point_Add(Point_General GeneralPoint, byte[] imageRemark)
    {
        // Heights outside ±10000 are replaced by 0 before anything is stored: 12000 becomes 0,
        // while 9999.5 is kept.
        if (GeneralPoint.m_xyh.dh > 10000 || GeneralPoint.m_xyh.dh < -10000)
            GeneralPoint.m_xyh.dh = 0;

        //增加顶点至Point表
        PointNode node = new PointNode();
        node.setNAME(GeneralPoint.m_strName);
        node.setCODE(GeneralPoint.m_strCode);
        node.setNorth(GeneralPoint.m_xyh.dx);
        node.setEast(GeneralPoint.m_xyh.dy);
        node.setHeight(GeneralPoint.m_xyh.dh);
        node.setLatitude(GeneralPoint.m_BLH.dLatitude);
        node.setLongitude(GeneralPoint.m_BLH.dLongitude);
        node.setAltitude(GeneralPoint.m_BLH.dAltitude);
        node.setPointType((ePointType)(GeneralPoint.m_nPointType));
        node.setCoordinateType(GeneralPoint.m_nCoordinateType);
        node.setGPSID(GeneralPoint.m_strGPSID);
        node.setEntityID(GeneralPoint.m_nEntityID);
        node.setNetConvertType(GeneralPoint.m_nPtNetConvertType);
        node.setHostIMEI(GeneralPoint.HostIMEI);
        node.setTotalxyhDistance(GeneralPoint.dTotalxyhDis);
        node.setLastxyhDistance(GeneralPoint.dLastxyhDis);
        node.setTotalSpaceDistance(GeneralPoint.dTotalspaceDis);
        node.setLastSpaceDistance(GeneralPoint.dLastspaceDis);
        node.setElevMask(GeneralPoint.nElevMask);
        node.setStartTime(GeneralPoint.StartTime);
        node.setEndTime(GeneralPoint.EndTime);

        long nMarkID = insertPointNode(node);
        if (nMarkID < 0)
            return null;

        if (imageRemark != null)
            Point_ImageRemark(nMarkID, imageRemark);

        // Values follow strBufName after the leading null ID, and the literal 0 is DeleteSign.
        // Text fields pass through toSqlText and sit inside quotes.
        string strBuf = string.Format(
            "'{0}','{1}',{2:F16},{3:F16},{4:F16},{5:F6},{6:F6},{7:F6},{8},{9},0,'{10}',{11},{12},'{13}',{14:F10},{15:F10},{16:F10},{17:F10},{18},'{19}','{20}'",
            toSqlText(GeneralPoint.m_strName),
            toSqlText(GeneralPoint.m_strCode),
            GeneralPoint.m_BLH.dLatitude,
            GeneralPoint.m_BLH.dLongitude,
            GeneralPoint.m_BLH.dAltitude,
            GeneralPoint.m_xyh.dx,
            GeneralPoint.m_xyh.dy,
            GeneralPoint.m_xyh.dh,
            GeneralPoint.m_nCoordinateType,
            GeneralPoint.m_nPointType,
            toSqlText(GeneralPoint.m_strGPSID),
            GeneralPoint.m_nEntityID,
            GeneralPoint.m_nPtNetConvertType,
            toSqlText(GeneralPoint.HostIMEI),
            GeneralPoint.dTotalxyhDis,
            GeneralPoint.dLastxyhDis,
            GeneralPoint.dTotalspaceDis,
            GeneralPoint.dLastspaceDis,
            GeneralPoint.nElevMask,
            toSqlText(GeneralPoint.StartTime),
            toSqlText(GeneralPoint.EndTime));
        string strBufName = "[ID],[NAME],[CODE],[Latitude],[Longitude],[Altitude],[North],[East],[Height],[CoordinateType],[PointType],[DeleteSign],[GPSID],[EntityID],[NetConvertType],[HostIMEI],[TotalxyhDis],[LastxyhDis],[TotalspaceDis],[LastspaceDis],[ElevMask],[StartTime],[EndTime]";

        string strSQL = StringFunction.format("insert into Point({0}) values(null,{1});", strBufName, strBuf);

        return strSQL;
    }

    //增加GPS坐标表
    public string Point_Add_GPS(Point_GPS GPSPoint, string strTableName)
    {
        // Builds one INSERT for GPSCoordinate or GPSBackup from nested comma-joined groups, runs
        // it and returns the statement text. Returns null when no file is open, the table name is
        // empty or formatting throws. Group order inside strIndex must follow strTabSql exactly:
        // 62 values for 62 columns, with the GPS ID as the quoted key.
        string strAll = "";
        if (!isOpen() || strTableName.Length == 0)
            return null;

        try
        {
            // The ID carries its own quotes because strIndex places it unquoted.
            string strGPSId = "'" + toSqlText(GPSPoint.m_strID) + "'";
            string strWGS84 = null;
            string strTime = null;
            string strCal = null;
            string strInst = null;
            string strRef = null;
            string strPose = null;
            string strBaseChangeCorrect = null;
            string strIndex = null;
            //wgs84数据
            strWGS84 = string.Format("{0:F16},{1:F16},{2:F6},{3:F6},{4:F16},{5:F16},{6:F6}",
                                        GPSPoint.m_GPSData.getWGS84Cor_Org().dLatitude, GPSPoint.m_GPSData.getWGS84Cor_Org().dLongitude,
                                        GPSPoint.m_GPSData.getWGS84Cor_Org().dAltitude, GPSPoint.m_GPSData.getUndulation(),
                                        GPSPoint.m_BaseChangeCorrectPar.dLatitude, GPSPoint.m_BaseChangeCorrectPar.dLongitude,
                                        GPSPoint.m_BaseChangeCorrectPar.dAltitude);
            //类型数据
            string strSolutionType = "";
            // Maps the solution status to the text stored in Pos_State; statuses not listed leave
            // it empty, while the raw status is stored next to it in Pos_Type.
            if (GPSPoint.m_GPSData.getPosType() == 0)
                strSolutionType = "NONE";
            else if (GPSPoint.m_GPSData.getPosType() == GnssSolutionStatus.ST_GPS_FIX)
                strSolutionType = "SINGLE";
            else if (GPSPoint.m_GPSData.getPosType() == GnssSolutionStatus.ST_DGPS_FIX)
                strSolutionType = "DIF3D";
            else if (GPSPoint.m_GPSData.getPosType() == GnssSolutionStatus.ST_FRTK_FIX)
                strSolutionType = "FLOAT";
            else if (GPSPoint.m_GPSData.getPosType() == GnssSolutionStatus.ST_RTK_FIX)
                strSolutionType = "FIXED";

            GnssDataTime LocalTime = GPSPoint.m_GPSData.getLocalDate();
            GnssDataTime UTCTime = GPSPoint.m_GPSData.getUTCDate();

            //时间数据
            strTime = string.Format("{0},{1},{2:F4},{3:F4},{4:F4},{5:F4},{6:F4},'{7}',{8},{9},'{10:D2}-{11:D2}-{12:D2}','{13:D2}:{14:D2}:{15:D2}.{16:D3}','{17:D2}-{18:D2}-{19:D2}','{20:D2}:{21:D2}:{22:D2}.{23:D3}'",
                GPSPoint.m_GPSData.getSatSolutionNum(),
                GPSPoint.m_GPSData.getSatTrackeNum(),
                GPSPoint.m_GPSData.getHRMS(),
                GPSPoint.m_GPSData.getVRMS(),
                GPSPoint.m_GPSData.getPDOP(),
                GPSPoint.m_GPSData.getHDOP(),
                GPSPoint.m_GPSData.getVDOP(),
                strSolutionType,
                GPSPoint.m_GPSData.getPosType(),
                GPSPoint.m_GPSData.getAgeofDiff(), LocalTime.year, LocalTime.month, LocalTime.day,
                LocalTime.hour, LocalTime.minute, LocalTime.second, LocalTime.millisecond,
                UTCTime.year, UTCTime.month, UTCTime.day, UTCTime.hour, UTCTime.minute, UTCTime.second, UTCTime.millisecond);
            //其他量测参数
            strCal = StringFunction.format("{0:F4},{1:F4},{2:F4}", GPSPoint.m_GPSData.getCalData().dVelocity, GPSPoint.m_GPSData.getCalData().dCourseAngle, GPSPoint.m_GPSData.getCalData().dDistanceToBase);
            strInst = StringFunction.format("'{0}',{1},{2:F4},{3:F4}", toSqlText(GPSPoint.m_strInstrumentID), GPSPoint.m_Antenna.getType(), GPSPoint.m_Antenna.getMeasureHeight(), GPSPoint.m_Antenna.getAntennaHeight());
            strRef = StringFunction.format("{0},{1:F16},{2:F16},{3:F6}", GPSPoint.m_GPSData.getRefStationData().id, GPSPoint.m_GPSData.getRefStationData().latitude, GPSPoint.m_GPSData.getRefStationData().longitude, GPSPoint.m_GPSData.getRefStationData().altitude);
            GnssPoseSensorData pose = GPSPoint.m_GPSData.getPoseSensor();
            // The compensation mode leads this group, giving the 18 values from CompensationType
            // to CorrectH.
            strPose = StringFunction.format("{0},{1:F16},{2:F16},{3:F16},{4:F16},{5:F16},{6:F16},{7:F16},{8:F16},{9:F16},{10:F16},{11:F16},{12:F16},{13:F16},{14:F16},{15:F16},{16:F16},{17:F16}",
                                            GPSPoint.m_GPSData.getCompensationMode(),
                                            pose.dPitch, pose.dRoll, pose.dRot, pose.dGyro_x, pose.dGyro_y, pose.dGyro_z,
                                            pose.dMag_x, pose.dMag_y, pose.dMag_z, pose.dMag_x_2, pose.dMag_y_2, pose.dMag_z_2, pose.dYaw, pose.dYaw_2,
                                            pose.dCorrect_x, pose.dCorrect_y, pose.dCorrect_h);
            //基站改正参数
            strBaseChangeCorrect = StringFunction.format("{0:F4},{1:F4},{2:F4}",
                                            GPSPoint.m_BaseChangeCorrectPar.dCorrect84x,
                                             GPSPoint.m_BaseChangeCorrectPar.dCorrect84y,
                                              GPSPoint.m_BaseChangeCorrectPar.dCorrect84h);

            //SQL
            strIndex = StringFunction.format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},'{11}',{12:F4},{13:F4},'{14}','{15}'",
                                            strGPSId,//GPSId
                                            GPSPoint.m_nSub_Index,//子站点索引
                                            GPSPoint.m_nSub_Total,//子站点总数
                                            GPSPoint.m_nRecordMode,//记录方式
                                            strWGS84,//wgs84数据
                                            strTime,//时间数据
                                            strCal,//其他量测参数
                                            strInst,//设备参数
                                            strRef,//基站数据
                                            strPose,//姿态
                                            strBaseChangeCorrect,//基站改正
                                            toSqlText(GPSPoint.HostIMEI),
                                            GPSPoint.m_GPSData.getNRMS(),
                                            GPSPoint.m_GPSData.getERMS(),
                                            toSqlText(GPSPoint.m_GPSData.getGeoBaseData().Str_SN),
                                            toSqlText(GPSPoint.m_GPSData.getGeoBaseData().Str_DateTime));

            string strTabSql = "[ID],[Sub_Index],[Sub_Total],[RecordMode],[WGS84Latitude],[WGS84Longitude],[WGS84Altitude],[Undulation],[BaseChangeCorrect_Latitude],[BaseChangeCorrect_Longitude],[BaseChangeCorrect_Altitude],[Satellite_Locked],[Satellite_Tracked],[HRMS],[VRMS],[PDOP],[HDOP],[VDOP],[Pos_State],[Pos_Type],[Pos_Delay],[LocalDate],[LocalTime],[UTCDate],[UTCTime],[Velocity],[Direction],[DistancetoBase],[InstrumentID],[Antenna_MeasureMode],[Antenna_MeasureHeight],[Antenna_AntennaHeight],[Base_ID],[Base_Latitude],[Base_Longitude],[Base_Altitude],[CompensationType],[Pitch],[Roll],[Rot],[GyroX],[GyroY],[GyroZ],[MagneticX],[MagneticY],[MagneticZ],[Magnetic2X],[Magnetic2Y],[Magnetic2Z],[Yaw],[Yaw2],[CorrectX],[CorrectY],[CorrectH],[BaseChangeCorrect_CorrectX],[BaseChangeCorrect_CorrectY],[BaseChangeCorrect_CorrectH],[HostIMEI],[NRMS],[ERMS],[Base_SN],[Base_Time]";

            strAll = StringFunction.format("insert into {0} ({1}) values({2});",
                                         strTableName, strTabSql, strIndex);

            execDML(strAll);
            strAll += "/r/n";
        }
        catch (Exception ex)
        {
            return null;
        }
        return strAll;
    }

    //增加图片备注（无图片内容时不写入）
    public bool Point_ImageRemark(long id, byte[] imageRemark)
    {
        if (!isOpen() || imageRemark == null)
            return false;

        if (!tabIsExist("ImageRemark"))
        {
            execDML(SqlCreateTable.imageRemark);
        }

        string command = "insert into ImageRemark(PointID,ImageRemark) values(@id,@data)";
        try
        {
            // lock(this) serialises this insert with the update in updateImageRemark for threads
            // using the same instance.
            lock (this)
            {
                SQLiteCommand com = new SQLiteCommand(command, mDatabase);
                com.Parameters.Add("@id", DbType.Int32).Value = id;
                com.Parameters.Add("@data", DbType.Binary).Value = imageRemark;
                com.ExecuteNonQuery();
            }
        }
        catch (Exception ex)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Updates the point's remark row when one exists, or deletes it by its own key (column 0) when
    /// the bytes are null. With no row, non-null bytes are inserted. A failed query also falls back
    /// to inserting. No row and null bytes returns true without writing.
    /// </summary>
    public bool updateImageRemark(long id, byte[] imageRemark)
    {
        if (!isOpen())
            return false;

        string strSql = string.Format("select * from ImageRemark where PointID=='{0}';", StringFunction.valueOf(id));
        SQLiteDataReader rd = rawQuery(strSql);

        if (rd == null)
            return Point_ImageRemark(id, imageRemark);

        if (rd.Read())
        {
            if (imageRemark == null)
            {
                execDML("DELETE FROM ImageRemark WHERE ID = " + rd.GetInt32(0));
            }
            else
            {
                string command = "update ImageRemark set ImageRemark=@data where PointID=@id";
                try
                {
                    lock (this)
                    {
                        SQLiteCommand com = new SQLiteCommand(command, mDatabase);
                        com.Parameters.Add("@id", DbType.Int32).Value = id;
                        com.Parameters.Add("@data", DbType.Binary).Value = imageRemark;
                        com.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            rd.Close();
        }
        else
        {
            rd.Close();
            if (imageRemark != null)
                return Point_ImageRemark(id, imageRemark);
        }
        return true;
    }

    /// <summary>
    /// Reads the first remark for the point by column name; the as-cast yields null when the stored
    /// value is not a byte array, such as NULL.
    /// </summary>
    public byte[] getImageRemark(long id)
    {
        if (!isOpen())
            return null;

        string strSql = string.Format("select * from ImageRemark where PointID=='{0}';", StringFunction.valueOf(id));
        SQLiteDataReader rd = rawQuery(strSql);
        if (rd == null)
            return null;
        byte[] image = null;
        if (rd.Read())
        {
            image = rd["ImageRemark"] as byte[];
        }
        return image;
    }

    //增加GPS坐标表
    public string Point_Add_GPS(Point_GPS GPSPoint)
    {
        // Writes the record to the main GPSCoordinate table.
        string strAll;
        strAll = Point_Add_GPS(GPSPoint, "GPSCoordinate");
        return strAll;
    }

    //增加GPS备份表
    public string Point_Add_GPSBackup(Point_GPS GPSPoint)
    {
        // Writes the same record layout to GPSBackup.
        string strAll;
        strAll = Point_Add_GPS(GPSPoint, "GPSBackup");
        return strAll;
    }

    //增加放样表
    public string Stakeout_Add(Point_Stakeout StakeoutPoint)
    {
        // Builds the 19-value insert (null ID plus 18 values) in the order of strTabSql, runs it
        // and returns its text. Returns null when no file is open or formatting throws. nSubTarget
        // fills the SublineOffset column.
        string strAll = "";
        if (!isOpen())
            return null;
        string strIndex = "";
        try
        {
            strIndex = StringFunction.format("'{0}',{1:D},'{2}',{3:F4},{4:F4},{5:F4},{6:F4},{7:F4},{8:D},'{9}',{10:F4},{11:F4},{12:F4},{13:F4},{14:F4},{15:F4},{16:D},'{17}'",
                                   toSqlText(StakeoutPoint.m_strGPSID),
                                   StakeoutPoint.m_Stakeout.nWorkMode,
                                   toSqlText(StakeoutPoint.m_Stakeout.strTarget),
                                   StakeoutPoint.m_Stakeout.dDx,
                                   StakeoutPoint.m_Stakeout.dDy,
                                   StakeoutPoint.m_Stakeout.dDh,
                                   StakeoutPoint.m_Stakeout.dMileage,
                                   StakeoutPoint.m_Stakeout.dOffset,
                                   StakeoutPoint.m_Sub_Stakeout.nWorkMode,
                                   toSqlText(StakeoutPoint.m_Sub_Stakeout.strTarget),
                                   StakeoutPoint.m_Sub_Stakeout.dDx,
                                   StakeoutPoint.m_Sub_Stakeout.dDy,
                                   StakeoutPoint.m_Sub_Stakeout.dDh,
                                   StakeoutPoint.m_Sub_Stakeout.dMileage,
                                   StakeoutPoint.m_Sub_Stakeout.dOffset,
                                   StakeoutPoint.m_Sub_Stakeout.dHorizontalDis,
                                   StakeoutPoint.m_Sub_Stakeout.nSubTarget,
                                   toSqlText(StakeoutPoint.HostIMEI));
            string strTabSql = "[ID],[GPSID],[WorkMode],[Target],[Dx],[Dy],[Dh],[Mileage],[Distance],[Sub_WorkMode],[Sub_Target],[Sub_Dx],[Sub_Dy],[Sub_Dh],[Sub_Mileage],[Sub_Distance],[Sub_HorizontalDis],[SublineOffset],[HostIMEI]";

            strAll = StringFunction.format("insert into Stakeout({0}) values(null,{1});",
                                        strTabSql, strIndex);

            execDML(strAll);

        }
        catch (Exception ex)
        {
            return null;
        }

        return strAll;
    }

    //删除Point表中id所代表的点,带删除标记
    public bool Delete_From_Point_By_DeleteSign(long id)
    {
        // Soft delete: the row stays and only DeleteSign becomes 1, so queries filtering on
        // DeleteSign = 0 stop returning it. Returns true whenever a file is open, even when no row
        // has this ID.
        if (!isOpen())
            return false;

        execDML("Update Point set DeleteSign = 1 Where ID = " + id);
        return true;
    }

    //恢复点表中 id 所对应的被删除的点
    public bool Restore_Deleted_Point_From_Table(long id)
    {
        // Sets the flag back to 0; same return rule as the soft delete.
        if (!isOpen())
            return false;

        execDML("Update Point set DeleteSign = 0 Where ID = " + id);
        return true;
    }

    //创建坐标方差表
    private void CreateCovariance()
    {
        if (isOpen())
            execDML(SqlCreateTable.Covariance);
    }
    //创建LAICA原始量坐表
    private void CreateLaicaOffsetData()
    {
        if (isOpen())
            execDML(SqlCreateTable.LaicaOffsetData);
    }

    //创建线属性表
    private void CreateLineAttribute()
    {
        if (isOpen())
            execDML(SqlCreateTable.LineAttribute);
    }

    //创建Measure表
    private void CreateMeasure()
    {
        if (isOpen())
            execDML(SqlCreateTable.Measure);
    }
    //创建doghead表
    private void CreateElectricDH()
    {
        if (isOpen())
            execDML(SqlCreateTable.Electric_Data_DH);
    }
    //创建ShoreWell表
    private void CreateElectricSW()
    {
        if (isOpen())
            execDML(SqlCreateTable.Electric_Data_SW);
    }
    //创建Tiltogauge表
    private void CreateElectricTG()
    {
        if (isOpen())
            execDML(SqlCreateTable.Electric_Data_TG);
    }

    //创建天线表
    private void CreateAntenna()
    {
        if (isOpen())
            execDML(SqlCreateTable.Antenna);
    }

    //创建GPSBackup表
    private void CreateGPSBackup()
    {
        if (isOpen())
            execDML(SqlCreateTable.GPSBackup);
    }

    //创建GPSCoordinate表
    private void CreateGPSCoordinate()
    {
        if (isOpen())
            execDML(SqlCreateTable.GPSCoordinate);
    }

    //创建Point表
    private void CreatePoint()
    {
        if (isOpen())
            execDML(SqlCreateTable.Point);
    }

    //创建Stakeout表
    private void CreateStakeout()
    {
        if (isOpen())
            execDML(SqlCreateTable.Stakeout);
    }

    //创建Version表
    private void CreateVersion()
    {
        if (isOpen())
            execDML(SqlCreateTable.Version);
    }

    //创建StationCorrect表
    private void CreateStationCorrect()
    {
        if (isOpen())
            execDML(SqlCreateTable.mBccpParameter);
    }


    //创建NetCoordinateConvert表
    private void CreateNetCoordinateConvert()
    {
        if (isOpen())
            execDML(SqlCreateTable.NetCoordinateConvert);
    }
    //创建BiasSection表
    private void CreateBiasSection()
    {
        if (isOpen())
            execDML(SqlCreateTable.BiasSection);
    }

    //查询GPSCoordinate表中所有基站的ID
    public List<RefreshBaseItem> Query_All_BaseID()
    {
        // Scans every GPSCoordinate row and returns one RefreshBaseItem per distinct base station,
        // in first-seen order. Two rows count as the same station when Base_ID matches, latitude
        // and longitude differ by less than 1e-10 and altitude by less than 0.01. The date and
        // time kept are those of the first row seen.
        List<RefreshBaseItem> lst = new List<RefreshBaseItem>();
        if (!isOpen())
            return lst;
        string strSQL;
        SQLiteDataReader rd;

        strSQL = string.Format("select * from GPSCoordinate;");
        rd = rawQuery(strSQL);
        if (rd == null)
            return lst;

        while (rd.Read())
        {
            int baseId = rd.GetInt32(32);
            double lat = rd.GetDouble(33);
            double log = rd.GetDouble(34);
            double alt = rd.GetDouble(35);
            // Local date and time text, joined by one space.
            string datetime = rd.GetString(21) + " " + rd.GetString(22);
            bool bExit = false;
            //判断是否已存在此站
            for (int i = 0; i < lst.Count; i++)
            {
                RefreshBaseItem temp = lst[i];
                if (temp.nBaseID == baseId
                    && Math.Abs(temp.nBaseLatitude - lat)<1e-10 && Math.Abs(temp.nBaseLongitude - log)<1e-10
                    && Math.Abs(temp.nBaseAltitude - alt)<1e-2)
                {
                    bExit = true;
                    break;
                }
            }
            if (!bExit)
            {
                RefreshBaseItem newItem = new RefreshBaseItem();
                newItem.nBaseID = baseId;
                newItem.nBaseLatitude = lat;
                newItem.nBaseLongitude = log;
                newItem.nBaseAltitude = alt;
                newItem.StrDateTime = datetime;
                lst.Add(newItem);
            }
        }
        return lst;
    }

    // 查询某一基站的日期时间段分类
    public List<DateItem> Query_Base_DateTime(RefreshBaseItem mBase)
    {
        // Groups the station's rows into runs of equal LocalDate in reader order, keeping the
        // first and last LocalTime of each run. Example: rows (d1,t1), (d1,t2), (d2,t3) give d1
        // t1–t2 and d2 t3–t3. The final run is added after the loop, so when no rows match the
        // list still holds one item with empty strings.
        List<DateItem> lst = new List<DateItem>();
        if (!isOpen())
            return lst;
        string strSQL;
        SQLiteDataReader rd;

        // The station is matched by exact equality on values formatted to 16 and 4 decimals, not
        // by the tolerances Query_All_BaseID uses.
        strSQL = StringFunction.format("select * from GPSCoordinate where Base_Latitude = {0:F16} and Base_Longitude = {1:F16} and Base_Altitude = {2:F4} and Base_ID = {3};", mBase.nBaseLatitude, mBase.nBaseLongitude, mBase.nBaseAltitude, mBase.nBaseID);
        rd = rawQuery(strSQL);
        if (rd == null)
            return lst;
        string bufDate = "";
        string endTime = "";
        string startTime = "";
        while (rd.Read())
        {
            string date = rd.GetString(21);
            string time = rd.GetString(22);

            if (bufDate.Length == 0)
            {
                startTime = time;
            }
            else if (!bufDate.Equals(date))
            {
                DateItem newItem = new DateItem();
                newItem.StrDate = bufDate;
                newItem.StrStartTime = startTime;
                newItem.StrEndTime = endTime;
                lst.Add(newItem);
                startTime = time;
            }
            bufDate = date;
            endTime = time;
        }

        DateItem newItem1 = new DateItem();
        newItem1.StrDate = bufDate;
        newItem1.StrStartTime = startTime;
        newItem1.StrEndTime = endTime;
        lst.Add(newItem1);

        return lst;
    }

    //查询和某一基站在同一地区的 所有存储点
    public List<string> Query_BaseStation_GPSID(RefreshBaseItem mBase, string StrDate, string StrStartTime, string StrEndTime)
    {
        // Returns the IDs of GPSCoordinate rows with this base position on one date, with
        // LocalTime after StrStartTime up to and including StrEndTime. A row whose time equals
        // StrStartTime is not included. Times compare as text, which orders correctly for the
        // zero-padded form Point_Add_GPS writes. Returns null, not an empty list, when no file is
        // open or the query fails.
        if (!isOpen())
            return null;
        List<string> lst = new List<string>();
        string strSQL;
        SQLiteDataReader rd;

        strSQL = StringFunction.format("select * from GPSCoordinate where Base_Latitude = {0:F16} and Base_Longitude = {1:F16} and Base_Altitude = {2:F4} and LocalDate == '{3}' and LocalTime > '{4}' and LocalTime <= '{5}';",
                                      mBase.nBaseLatitude, mBase.nBaseLongitude, mBase.nBaseAltitude, StrDate, StrStartTime, StrEndTime);
        rd = rawQuery(strSQL);
        if (rd == null)
            return null;

        while (rd.Read())
        {
            lst.Add(rd.GetString(0));
        }
        return lst;
    }

    //改正单GPSID对应的基坐标点
    public bool UpDateBaseChangeCorrect(string GPSID, BaseChangeCorrectParameter mCorrectBasePar)
    {
        // Overwrites the six base-correction columns of the GPSCoordinate row with this ID;
        // returns true once the statement is issued, whether or not a row matched.
        if (!isOpen())
            return false;

        if (GPSID == null || GPSID.Length == 0)
            return false;

        string strSql = string.Format("update GPSCoordinate set BaseChangeCorrect_Latitude={0:F16},BaseChangeCorrect_Longitude={1:F16},BaseChangeCorrect_Altitude={2:F4},BaseChangeCorrect_CorrectX={3:F4}, BaseChangeCorrect_CorrectY={4:F4},BaseChangeCorrect_CorrectH={5:F4} where ID=='{6}';",
                                            mCorrectBasePar.dLatitude, mCorrectBasePar.dLongitude, mCorrectBasePar.dAltitude,
                                            mCorrectBasePar.dCorrect84x,mCorrectBasePar.dCorrect84y,mCorrectBasePar.dCorrect84h,
                                            GPSID);
        execDML(strSql);

        return true;
    }

    //查询WGS84大地原始基础数据
    public BLHCoord Query_WGS84_BLH_Org(string GPSID)
    {
        // Returns raw WGS84 latitude and longitude (columns 4 and 5), with altitude as column 6
        // minus antenna height in column 31. Returns null when the ID is empty or "null", the
        // query fails or no row matches.
        if (GPSID == null || GPSID.Equals("null") || GPSID.Equals(""))
            return null;

        string strSQL = StringFunction.format("select * from GPSCoordinate where ID = {0};", GPSID);
        SQLiteDataReader rd = rawQuery(strSQL);
        if (rd == null)
            return null;

        if (rd.Read())
        {
            BLHCoord blh = new BLHCoord();
            blh.dLatitude = rd.GetDouble(4);
            blh.dLongitude = rd.GetDouble(5);
            blh.dAltitude = rd.GetDouble(6) - rd.GetDouble(31);
            return blh;
        }
        return null;
    }

    //修改Point表中的GPSId所对应的点的坐标
    public bool UpDatePoint(string GPSID, BLHCoord mBLHCoord, xyhCoord mXyhCoord)
    {
        // Updates every Point row whose GPSID matches, deleted or not; returns true once the
        // statement is issued.
        if (!isOpen())
            return false;

        if (GPSID == null || GPSID.Length == 0)
            return false;

        string strSQL = string.Format("update point set Latitude={0:F16},Longitude={1:F16},Altitude={2:F4},North={3:F4},East={4:F4},Height={5:F4} where GPSID = '{6}';",
                                            mBLHCoord.dLatitude, mBLHCoord.dLongitude, mBLHCoord.dAltitude,
                                            mXyhCoord.dx, mXyhCoord.dy, mXyhCoord.dh, GPSID);
        execDML(strSQL);
        return true;
    }

    //站改正数据添加
    public void Add_Station_Corrent_Parameter(BaseChangeCorrectParameter CorrectPar, PointNode mOriginalPoint, PointNode mCurrectPoint, GnssRefStationData mBase)
    {
        string strAll = "";
        if (!isOpen())
            return;

        //无该表创建该表
        if (!tabIsExist("StationCorrect"))
            CreateStationCorrect();
        try
        {
            String strSets = StringFunction.format("NULL,'{0}',{1:F4},{2:F4},{3:F4},{4:F16},{5:F16},{6:F4},{7:F4},{8:F4},{9:F4},{10},{11:F16},{12:F16},{13:F4}",
                                    "",
                                    mOriginalPoint.getNorth(), mOriginalPoint.getEast(), mOriginalPoint.getHeight(),
                                    mCurrectPoint.getLatitude(), mCurrectPoint.getLongitude(), mCurrectPoint.getAltitude(),
                                    CorrectPar.dCorrect84x, CorrectPar.dCorrect84y, CorrectPar.dCorrect84h,
                                    mBase.id, mBase.latitude, mBase.longitude, mBase.altitude);
            strAll = StringFunction.format("insert into StationCorrect values({0});", strSets);
            execDML(strAll);
        }
        catch (Exception ex)
        {
        }
    }
    //从存储表中取得站改正文件
    public List<RefreshStationData> getStationRefreshDbDate()
    {
        if (!isOpen())
            return null;
        List<RefreshStationData> lst = new List<RefreshStationData>();
        string strSQL;
        SQLiteDataReader rd;

        strSQL = StringFunction.format("select * from StationCorrect;");
        rd = rawQuery(strSQL);
        if (rd == null)
            return null;

        while (rd.Read())
        {
            RefreshStationData newData = new RefreshStationData();
            newData.StrDataTime = rd.GetString(1);
            newData.North = rd.GetDouble(2);
            newData.East = rd.GetDouble(3);
            newData.Height = rd.GetDouble(4);
            newData.Latitude = rd.GetDouble(5);
            newData.Longitude = rd.GetDouble(6);
            newData.Altitude = rd.GetDouble(7);
            lst.Add(newData);
        }
        return lst;
    }

    //通过Point中的一个点ID来寻找GPSPoint表中的该基站的信息
    public GnssRefStationData Query_Base(string Id)
    {
        if (!isOpen())
            return null;

        string strGPSID = "";
        string strSQL = StringFunction.format("select * from Point where ID = {0} and DeleteSign = {1};", Id, "0");
        SQLiteDataReader rd = rawQuery(strSQL);
        if (rd == null)
            return null;

        if (rd.Read())
        {
            strGPSID = rd.GetString(12);
        }
        if (strGPSID == null || strGPSID.Equals("null") || strGPSID.Equals(""))
            return null;

        strSQL = StringFunction.format("select * from GPSCoordinate where ID = '{0}';", strGPSID);
        rd = rawQuery(strSQL);
        if (rd == null)
        {
            return null;
        }
        if (rd.Read())
        {
            GnssRefStationData refData = new GnssRefStationData();
            refData.id = rd.GetInt32(32);
            refData.latitude = rd.GetDouble(33);
            refData.longitude = rd.GetDouble(34);
            refData.altitude = rd.GetDouble(35);

            return refData;
        }
        return null;
    }

    //通过 基站SN 及观测时间 来寻找GPSPoint表中的所有数据
    public List<Point_GPS> Query_GPS_Point(string str_sn, string str_dateTime)
    {
        if (!isOpen())
            return null;

        List<Point_GPS> lst = new List<Point_GPS>();
        string strSQL = StringFunction.format("select * from GPSCoordinate where Base_SN == '{0}' and Base_Time == '{1}';", str_sn, str_dateTime);
        SQLiteDataReader rd = rawQuery(strSQL);
        if (rd == null)
            return null;

        while (rd.Read())
        {
            Point_GPS Point = new Point_GPS();
            Point.m_strID = rd.GetString(0);
            Point.m_GPSData.getWGS84Cor_Org().dLatitude = rd.GetDouble(4);
            Point.m_GPSData.getWGS84Cor_Org().dLongitude = rd.GetDouble(5);
            Point.m_GPSData.getWGS84Cor_Org().dAltitude = rd.GetDouble(6);
            Point.m_strInstrumentID = rd.GetString(28);
            lst.Add(Point);
        }
        return lst;
    }
}
