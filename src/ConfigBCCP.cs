/*
 * Keeps one set of base-change correction data and saves it to BaseChangeCorrectPar.cfg in the
 * project config directory as XML. The set holds a main and a "refresh" group of six correction
 * values, a main and a refresh pair of points, and one reference-station record. The setters for
 * the correction values and the main point pair write the whole file at once through SaveConfig.
 * LoadConfig resets everything to defaults and then overlays whatever the file holds. The element
 * names written by SaveConfig must stay the same as those LoadConfig reads, or saved values will
 * not come back.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Norrarix.Common;

public class ConfigBCCP
{
    private static ConfigBCCP mConfig = null;
    /// <summary>
    /// Main correction values, six fields in all; isValid judges only this group, and
    /// SaveCorrent_Parameter hands it to the project database.
    /// </summary>
    private BaseChangeCorrectParameter m_CorrectPar = new BaseChangeCorrectParameter();
    /// <summary>
    /// Main point pair, saved under CorrectCoordinate as OriginalPoint and CurrectPoint;
    /// SetCorrectPoint sets both together.
    /// </summary>
    private PointNode m_OriginalPoint = new PointNode();
    private PointNode m_CurrectPoint = new PointNode();
    /// <summary>
    /// Reference-station id and position, saved as the Base element inside CorrectCoordinate next
    /// to the main point pair.
    /// </summary>
    private GnssRefStationData mRefStationData = new GnssRefStationData();

    /// <summary>
    /// Refresh group, kept in the same file under its own element names; SetRefreshCorrectPar and
    /// SetRefreshData set it apart from the main group.
    /// </summary>
    private BaseChangeCorrectParameter m_RefreshCorrectPar = new BaseChangeCorrectParameter();
    private PointNode m_RefreshOriginalPoint = new PointNode();
    private PointNode m_RefreshCurrectPoint = new PointNode();

    /// <summary>
    /// Puts every field back to a freshly constructed default. LoadConfig calls this first, so a
    /// missing or partial file never leaves values from an earlier load behind.
    /// </summary>
    public void initConfig()
    {
        m_CorrectPar = new BaseChangeCorrectParameter();
        m_RefreshCorrectPar = new BaseChangeCorrectParameter();

        m_OriginalPoint = new PointNode();
        m_CurrectPoint = new PointNode();
        mRefStationData = new GnssRefStationData();

        m_RefreshOriginalPoint = new PointNode();
        m_RefreshCurrectPoint = new PointNode();
    }

    // 设置 基坐标转换坐标参数
    public void SetCorrectPar(BaseChangeCorrectParameter CorrectPar)
    {
        // Copies the six values field by field instead of keeping the caller's object, then saves
        // at once, so the file always matches the main group after this call.
        m_CorrectPar.dLatitude = CorrectPar.dLatitude;
        m_CorrectPar.dLongitude = CorrectPar.dLongitude;
        m_CorrectPar.dAltitude = CorrectPar.dAltitude;
        m_CorrectPar.dCorrect84x = CorrectPar.dCorrect84x;
        m_CorrectPar.dCorrect84y = CorrectPar.dCorrect84y;
        m_CorrectPar.dCorrect84h = CorrectPar.dCorrect84h;

        // The result of SaveConfig is dropped here; a failed write leaves the in-memory values
        // changed while the file stays as before.
        this.SaveConfig();
    }
    // 获取 基坐标转换坐标参数
    public BaseChangeCorrectParameter GetCorrectPar()
    {
        return m_CorrectPar;
    }

    // 设置 基坐标转换坐标参数
    public void SetRefreshCorrectPar(BaseChangeCorrectParameter CorrectPar)
    {
        // Same field-by-field copy as SetCorrectPar, applied to the refresh group and followed by
        // a full save.
        m_RefreshCorrectPar.dLatitude = CorrectPar.dLatitude;
        m_RefreshCorrectPar.dLongitude = CorrectPar.dLongitude;
        m_RefreshCorrectPar.dAltitude = CorrectPar.dAltitude;
        m_RefreshCorrectPar.dCorrect84x = CorrectPar.dCorrect84x;
        m_RefreshCorrectPar.dCorrect84y = CorrectPar.dCorrect84y;
        m_RefreshCorrectPar.dCorrect84h = CorrectPar.dCorrect84h;

        this.SaveConfig();
    }
    // 获取 基坐标转换坐标参数
    public BaseChangeCorrectParameter GetRefreshCorrectPar()
    {
        return m_RefreshCorrectPar;
    }

    // 设置 已知转换前后坐标点
    public bool SetCorrectPoint(PointNode OriginalPoint, PointNode CurrectPoint, GnssRefStationData baseData)
    {
        // The two points and the station data are stored together, so that the main point pair and
        // its base record are always set as one unit.
        m_OriginalPoint = OriginalPoint;
        m_CurrectPoint = CurrectPoint;
        mRefStationData = baseData;

        // Only the three lat/long/alt offsets are cleared; dCorrect84x/y/h keep their old values.
        // After this call, isValid therefore depends only on those three 84 fields.
        m_CorrectPar.dLatitude = 0;
        m_CorrectPar.dLongitude = 0;
        m_CorrectPar.dAltitude = 0;

        // Unlike SetCorrectPar, this passes the save result back to the caller: false means the
        // file write threw.
        return this.SaveConfig();
    }

    public bool isValid()
    {
        // Adds the absolute values of all six main fields and needs the total to exceed 0.0001.
        // Example: dCorrect84x = 0.00005 with the rest 0 gives 0.00005, so the result is false.
        // dLatitude = -0.0002 gives 0.0002, so the result is true. Signs cannot cancel out because
        // each term is taken as an absolute value first.
        if (Math.Abs(m_CorrectPar.dLatitude) + Math.Abs(m_CorrectPar.dLongitude) + Math.Abs(m_CorrectPar.dAltitude) + 
            Math.Abs(m_CorrectPar.dCorrect84x) + Math.Abs(m_CorrectPar.dCorrect84y) + Math.Abs(m_CorrectPar.dCorrect84h) > 0.0001)
        {
            return true;
        }
        return false;
    }

    // 获取 已知转换前后坐标点
    public PointNode GetCorrectOriginalPoint()
    {
        // Returns the stored main original point as it is; nothing is copied or reloaded here.
        return m_OriginalPoint;
    }

    // 获取 已知转换前后坐标点
    public PointNode GetCorrectCurrectPoint()
    {
        return m_CurrectPoint;
    }

    // 获取 已知转换前后坐标点
    public PointNode GetRefreshOriginalPoint()
    {
        return m_RefreshOriginalPoint;
    }

    // 获取 已知转换前后坐标点
    public PointNode GetRefreshCurrectPoint()
    {
        return m_RefreshCurrectPoint;
    }

    /// <summary>
    /// Stores the refresh pair without calling SaveConfig. It reaches the file only at the next
    /// save, for example through SetRefreshCorrectPar or SetCorrectPoint.
    /// </summary>
    public void SetRefreshData(PointNode RefreshOriginalPoint, PointNode RefreshCurrectPoint)
    {
        m_RefreshOriginalPoint = RefreshOriginalPoint;
        m_RefreshCurrectPoint = RefreshCurrectPoint;
    }

     //加载配置文件。
    public bool LoadConfig()
    {
        // The reset comes before the existence check, so a false return for a missing file still
        // leaves all fields at their defaults.
        initConfig();
        // Same path as SaveConfig: it follows the current project's config directory, so switching
        // projects changes which file is read.
        string xmlPath = ProjectManage.GetInstance().getProjectConfigDirectory() + "/BaseChangeCorrectPar.cfg";

        //如果该文件不存在，那么直接返回。
        if (!File.Exists(xmlPath))
        {
            return false;
        }

        try
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);
            // Expects the layout SaveConfig writes: root HEAD, whose first child is
            // BaseChangeConfig. If the first child has any other name, nothing is read, yet true
            // is still returned with defaults in place.
            XmlNode head = doc.DocumentElement.FirstChild;
            if (head != null && head.Name == "BaseChangeConfig")
            {
                // Dispatches on the element name, so the order of the groups in the file does not
                // matter. Unknown names such as Ver fall through every branch and are skipped.
                foreach (XmlNode node in head.ChildNodes)
                {
                    if (node == null)  // XML 格式错误
                    {
                        continue;
                    }
                    string strName = node.Name;
                    if (strName == "CorrectParameter")
                    {
                        // The indexer returns null for a missing child, so reading InnerText
                        // throws. The catch then returns false, but the fields already assigned
                        // before the missing element keep their new values.
                        m_CorrectPar.dLatitude = CommonFunction.parseDouble(node["DLatitude"].InnerText);
                        m_CorrectPar.dLongitude = CommonFunction.parseDouble(node["DLongitude"].InnerText);
                        m_CorrectPar.dAltitude = CommonFunction.parseDouble(node["DAltitude"].InnerText);
                        m_CorrectPar.dCorrect84x = CommonFunction.parseDouble(node["Dx"].InnerText);
                        m_CorrectPar.dCorrect84y = CommonFunction.parseDouble(node["Dy"].InnerText);
                        m_CorrectPar.dCorrect84h = CommonFunction.parseDouble(node["Dh"].InnerText);
                    }
                    else if (strName == "RefreshCorrectParameter")
                    {
                        m_RefreshCorrectPar.dLatitude = CommonFunction.parseDouble(node["DLatitude"].InnerText);
                        m_RefreshCorrectPar.dLongitude = CommonFunction.parseDouble(node["DLongitude"].InnerText);
                        m_RefreshCorrectPar.dAltitude = CommonFunction.parseDouble(node["DAltitude"].InnerText);
                        m_RefreshCorrectPar.dCorrect84x = CommonFunction.parseDouble(node["Dx"].InnerText);
                        m_RefreshCorrectPar.dCorrect84y = CommonFunction.parseDouble(node["Dy"].InnerText);
                        m_RefreshCorrectPar.dCorrect84h = CommonFunction.parseDouble(node["Dh"].InnerText);
                    }
                    else if (strName == "CorrectCoordinate")
                    {
                        // Inside CorrectCoordinate, each child is matched by name. Base,
                        // CurrectPoint and OriginalPoint may come in any order, and an absent one
                        // leaves its defaults.
                        foreach (XmlNode node1 in node.ChildNodes)
                        {
                            strName = node1.Name;
                            if (strName == "Base")
                            {
                                // Base_ID is read with parseInt and the three coordinates with
                                // parseDouble, the reverse of the Convert.ToString calls in
                                // SaveConfig.
                                mRefStationData.id = CommonFunction.parseInt(node1["Base_ID"].InnerText);
                                mRefStationData.latitude = CommonFunction.parseDouble(node1["Base_Latitude"].InnerText);
                                mRefStationData.longitude = CommonFunction.parseDouble(node1["Base_Longitude"].InnerText);
                                mRefStationData.altitude = CommonFunction.parseDouble(node1["Base_Altitude"].InnerText);
                            }
                            else if (strName == "CurrectPoint")
                            {
                                m_CurrectPoint.setNAME(node1["Name"].InnerText);
                                m_CurrectPoint.setLatitude(CommonFunction.parseDouble(node1["Latitude"].InnerText));
                                m_CurrectPoint.setLongitude(CommonFunction.parseDouble(node1["Longitude"].InnerText));
                                m_CurrectPoint.setAltitude(CommonFunction.parseDouble(node1["Altitude"].InnerText));
                                m_CurrectPoint.setNorth(CommonFunction.parseDouble(node1["North"].InnerText));
                                m_CurrectPoint.setEast(CommonFunction.parseDouble(node1["East"].InnerText));
                                m_CurrectPoint.setHeight(CommonFunction.parseDouble(node1["Height"].InnerText));
                                // PointType is stored as its integer value, which SaveConfig
                                // writes with an int cast, and is cast back to ePointType here.
                                m_CurrectPoint.setPointType((ePointType)CommonFunction.parseInt(node1["PointType"].InnerText));
                                m_CurrectPoint.setCoordinateType(CommonFunction.parseInt(node1["CoordinateType"].InnerText));
                                m_CurrectPoint.setGPSID(node1["GPSID"].InnerText);
                            }
                            else if (strName == "OriginalPoint")
                            {
                                m_OriginalPoint.setNAME(node1["Name"].InnerText);
                                m_OriginalPoint.setLatitude(CommonFunction.parseDouble(node1["Latitude"].InnerText));
                                m_OriginalPoint.setLongitude(CommonFunction.parseDouble(node1["Longitude"].InnerText));
                                m_OriginalPoint.setAltitude(CommonFunction.parseDouble(node1["Altitude"].InnerText));
                                m_OriginalPoint.setNorth(CommonFunction.parseDouble(node1["North"].InnerText));
                                m_OriginalPoint.setEast(CommonFunction.parseDouble(node1["East"].InnerText));
                                m_OriginalPoint.setHeight(CommonFunction.parseDouble(node1["Height"].InnerText));
                                m_OriginalPoint.setPointType((ePointType)CommonFunction.parseInt(node1["PointType"].InnerText));
                                m_OriginalPoint.setCoordinateType(CommonFunction.parseInt(node1["CoordinateType"].InnerText));
                                m_OriginalPoint.setGPSID(node1["GPSID"].InnerText);
                            }
                        }
                    }
                    else if (strName == "RefreshCorrectCoordinate")
                    {
                        // Same per-name reading as CorrectCoordinate, but only for the refresh
                        // pair. There is no Base child in this group.
                        foreach (XmlNode node1 in node.ChildNodes)
                        {
                            strName = node1.Name;
                            if (strName == "RefreshCurrectPoint")
                            {
                                m_RefreshCurrectPoint.setNAME(node1["Name"].InnerText);
                                m_RefreshCurrectPoint.setLatitude(CommonFunction.parseDouble(node1["Latitude"].InnerText));
                                m_RefreshCurrectPoint.setLongitude(CommonFunction.parseDouble(node1["Longitude"].InnerText));
                                m_RefreshCurrectPoint.setAltitude(CommonFunction.parseDouble(node1["Altitude"].InnerText));
                                m_RefreshCurrectPoint.setNorth(CommonFunction.parseDouble(node1["North"].InnerText));
                                m_RefreshCurrectPoint.setEast(CommonFunction.parseDouble(node1["East"].InnerText));
                                m_RefreshCurrectPoint.setHeight(CommonFunction.parseDouble(node1["Height"].InnerText));
                                m_RefreshCurrectPoint.setPointType((ePointType)CommonFunction.parseInt(node1["PointType"].InnerText));
                                m_RefreshCurrectPoint.setCoordinateType(CommonFunction.parseInt(node1["CoordinateType"].InnerText));
                                m_RefreshCurrectPoint.setGPSID(node1["GPSID"].InnerText);
                            }
                            else if (strName == "RefreshOriginalPoint")
                            {
                                m_RefreshOriginalPoint.setNAME(node1["Name"].InnerText);
                                m_RefreshOriginalPoint.setLatitude(CommonFunction.parseDouble(node1["Latitude"].InnerText));
                                m_RefreshOriginalPoint.setLongitude(CommonFunction.parseDouble(node1["Longitude"].InnerText));
                                m_RefreshOriginalPoint.setAltitude(CommonFunction.parseDouble(node1["Altitude"].InnerText));
                                m_RefreshOriginalPoint.setNorth(CommonFunction.parseDouble(node1["North"].InnerText));
                                m_RefreshOriginalPoint.setEast(CommonFunction.parseDouble(node1["East"].InnerText));
                                m_RefreshOriginalPoint.setHeight(CommonFunction.parseDouble(node1["Height"].InnerText));
                                m_RefreshOriginalPoint.setPointType((ePointType)CommonFunction.parseInt(node1["PointType"].InnerText));
                                m_RefreshOriginalPoint.setCoordinateType(CommonFunction.parseInt(node1["CoordinateType"].InnerText));
                                m_RefreshOriginalPoint.setGPSID(node1["GPSID"].InnerText);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception, from a malformed file, a missing element or a parse error, ends the
            // load with false. Values read before the failure are kept.
            return false;
        }
        return true;
    }

    //保存配置文件
    public Boolean SaveConfig()
    {
        // Builds the whole document from the current fields on every call. The file is therefore
        // always rewritten in full, and there is no partial update.
        string xmlPath = ProjectManage.GetInstance().getProjectConfigDirectory() + "/BaseChangeCorrectPar.cfg";

        try
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(declaration);

            // HEAD is the document element and BaseChangeConfig its first child, which is exactly
            // what LoadConfig checks before reading anything.
            XmlElement head = doc.CreateElement("HEAD");
            doc.AppendChild(head);
            XmlElement solution = doc.CreateElement("BaseChangeConfig");
            head.AppendChild(solution);

            // A Ver element is written, but LoadConfig never reads it back.
            XmlElement Ver = doc.CreateElement("Ver");
            Ver.InnerText = "1.0.1.1";
            solution.AppendChild(Ver);

            // Child names DLatitude, DLongitude, DAltitude, Dx, Dy and Dh must match the indexer
            // keys in LoadConfig. The same six names are reused for the refresh group.
            XmlElement CorrectParameter = doc.CreateElement("CorrectParameter");
            solution.AppendChild(CorrectParameter);

            XmlElement DLatitude = doc.CreateElement("DLatitude");
            DLatitude.InnerText = Convert.ToString(m_CorrectPar.dLatitude);
            CorrectParameter.AppendChild(DLatitude);

            XmlElement DLongitude = doc.CreateElement("DLongitude");
            DLongitude.InnerText = Convert.ToString(m_CorrectPar.dLongitude);
            CorrectParameter.AppendChild(DLongitude);

            XmlElement DAltitude = doc.CreateElement("DAltitude");
            DAltitude.InnerText = Convert.ToString(m_CorrectPar.dAltitude);
            CorrectParameter.AppendChild(DAltitude);

            XmlElement Dx = doc.CreateElement("Dx");
            Dx.InnerText = Convert.ToString(m_CorrectPar.dCorrect84x);
            CorrectParameter.AppendChild(Dx);

            XmlElement Dy = doc.CreateElement("Dy");
            Dy.InnerText = Convert.ToString(m_CorrectPar.dCorrect84y);
            CorrectParameter.AppendChild(Dy);

            XmlElement Dh = doc.CreateElement("Dh");
            Dh.InnerText = Convert.ToString(m_CorrectPar.dCorrect84h);
            CorrectParameter.AppendChild(Dh);

            XmlElement RefreshCorrectParameter = doc.CreateElement("RefreshCorrectParameter");
            solution.AppendChild(RefreshCorrectParameter);

            XmlElement DLatitude2 = doc.CreateElement("DLatitude");
            DLatitude2.InnerText = Convert.ToString(m_RefreshCorrectPar.dLatitude);
            RefreshCorrectParameter.AppendChild(DLatitude2);

            XmlElement DLongitude2 = doc.CreateElement("DLongitude");
            DLongitude2.InnerText = Convert.ToString(m_RefreshCorrectPar.dLongitude);
            RefreshCorrectParameter.AppendChild(DLongitude2);

            XmlElement DAltitude2 = doc.CreateElement("DAltitude");
            DAltitude2.InnerText = Convert.ToString(m_RefreshCorrectPar.dAltitude);
            RefreshCorrectParameter.AppendChild(DAltitude2);

            XmlElement Dx2 = doc.CreateElement("Dx");
            Dx2.InnerText = Convert.ToString(m_RefreshCorrectPar.dCorrect84x);
            RefreshCorrectParameter.AppendChild(Dx2);

            XmlElement Dy2 = doc.CreateElement("Dy");
            Dy2.InnerText = Convert.ToString(m_RefreshCorrectPar.dCorrect84y);
            RefreshCorrectParameter.AppendChild(Dy2);

            XmlElement Dh2 = doc.CreateElement("Dh");
            Dh2.InnerText = Convert.ToString(m_RefreshCorrectPar.dCorrect84h);
            RefreshCorrectParameter.AppendChild(Dh2);

            // Holds the main point pair and the Base station record. Each point carries the same
            // ten child elements that LoadConfig reads.
            XmlElement CorrectCoordinate = doc.CreateElement("CorrectCoordinate");
            solution.AppendChild(CorrectCoordinate);

            XmlElement OriginalPoint = doc.CreateElement("OriginalPoint");
            CorrectCoordinate.AppendChild(OriginalPoint);

            XmlElement Name = doc.CreateElement("Name");
            Name.InnerText = m_OriginalPoint.getNAME();
            OriginalPoint.AppendChild(Name);

            XmlElement Latitude = doc.CreateElement("Latitude");
            Latitude.InnerText = Convert.ToString(m_OriginalPoint.getLatitude());
            OriginalPoint.AppendChild(Latitude);

            XmlElement Longitude = doc.CreateElement("Longitude");
            Longitude.InnerText = Convert.ToString(m_OriginalPoint.getLongitude());
            OriginalPoint.AppendChild(Longitude);

            XmlElement Altitude = doc.CreateElement("Altitude");
            Altitude.InnerText = Convert.ToString(m_OriginalPoint.getAltitude());
            OriginalPoint.AppendChild(Altitude);

            XmlElement North = doc.CreateElement("North");
            North.InnerText = Convert.ToString(m_OriginalPoint.getNorth());
            OriginalPoint.AppendChild(North);

            XmlElement East = doc.CreateElement("East");
            East.InnerText = Convert.ToString(m_OriginalPoint.getEast());
            OriginalPoint.AppendChild(East);

            // The element name, not the variable name, is what LoadConfig matches. This one must
            // stay "Height".
            XmlElement East2 = doc.CreateElement("Height");
            East2.InnerText = Convert.ToString(m_OriginalPoint.getHeight());
            OriginalPoint.AppendChild(East2);

            XmlElement PointType = doc.CreateElement("PointType");
            // The enum is written as its integer so that parseInt plus the ePointType cast in
            // LoadConfig can restore it.
            PointType.InnerText = Convert.ToString((int)m_OriginalPoint.getPointType());
            OriginalPoint.AppendChild(PointType);

            XmlElement CoordinateType = doc.CreateElement("CoordinateType");
            CoordinateType.InnerText = Convert.ToString(m_OriginalPoint.getCoordinateType());
            OriginalPoint.AppendChild(CoordinateType);

            XmlElement GPSID = doc.CreateElement("GPSID");
            GPSID.InnerText = Convert.ToString(m_OriginalPoint.getGPSID());
            OriginalPoint.AppendChild(GPSID);

            XmlElement CurrectPoint = doc.CreateElement("CurrectPoint");
            CorrectCoordinate.AppendChild(CurrectPoint);

            XmlElement Name2 = doc.CreateElement("Name");
            Name2.InnerText = m_CurrectPoint.getNAME();
            CurrectPoint.AppendChild(Name2);

            XmlElement Latitude2 = doc.CreateElement("Latitude");
            Latitude2.InnerText = Convert.ToString(m_CurrectPoint.getLatitude());
            CurrectPoint.AppendChild(Latitude2);

            XmlElement Longitude2 = doc.CreateElement("Longitude");
            Longitude2.InnerText = Convert.ToString(m_CurrectPoint.getLongitude());
            CurrectPoint.AppendChild(Longitude2);

            XmlElement Altitude2 = doc.CreateElement("Altitude");
            Altitude2.InnerText = Convert.ToString(m_CurrectPoint.getAltitude());
            CurrectPoint.AppendChild(Altitude2);

            XmlElement North2 = doc.CreateElement("North");
            North2.InnerText = Convert.ToString(m_CurrectPoint.getNorth());
            CurrectPoint.AppendChild(North2);

            XmlElement East3 = doc.CreateElement("East");
            East3.InnerText = Convert.ToString(m_CurrectPoint.getEast());
            CurrectPoint.AppendChild(East3);

            XmlElement East4 = doc.CreateElement("Height");
            East4.InnerText = Convert.ToString(m_CurrectPoint.getHeight());
            CurrectPoint.AppendChild(East4);

            XmlElement PointType2 = doc.CreateElement("PointType");
            PointType2.InnerText = Convert.ToString((int)m_CurrectPoint.getPointType());
            CurrectPoint.AppendChild(PointType2);

            XmlElement CoordinateType2 = doc.CreateElement("CoordinateType");
            CoordinateType2.InnerText = Convert.ToString(m_CurrectPoint.getCoordinateType());
            CurrectPoint.AppendChild(CoordinateType2);

            XmlElement GPSID2 = doc.CreateElement("GPSID");
            GPSID2.InnerText = Convert.ToString(m_CurrectPoint.getGPSID());
            CurrectPoint.AppendChild(GPSID2);

            // The station record is written after both points, but LoadConfig matches by name, so
            // the order here does not matter.
            XmlElement Base = doc.CreateElement("Base");
            CorrectCoordinate.AppendChild(Base);

            XmlElement Base_ID = doc.CreateElement("Base_ID");
            Base_ID.InnerText = Convert.ToString(mRefStationData.id);
            Base.AppendChild(Base_ID);

            XmlElement Base_Latitude = doc.CreateElement("Base_Latitude");
            Base_Latitude.InnerText = Convert.ToString(mRefStationData.latitude);
            Base.AppendChild(Base_Latitude);

            XmlElement Base_Longitude = doc.CreateElement("Base_Longitude");
            Base_Longitude.InnerText = Convert.ToString(mRefStationData.longitude);
            Base.AppendChild(Base_Longitude);

            XmlElement Base_Altitude = doc.CreateElement("Base_Altitude");
            Base_Altitude.InnerText = Convert.ToString(mRefStationData.altitude);
            Base.AppendChild(Base_Altitude);

            // The refresh pair goes under its own parent element, with names prefixed "Refresh" so
            // it is not mixed up with the main pair on load.
            XmlElement RefreshCorrectCoordinate = doc.CreateElement("RefreshCorrectCoordinate");
            solution.AppendChild(RefreshCorrectCoordinate);

            XmlElement RefreshOriginalPoint = doc.CreateElement("RefreshOriginalPoint");
            RefreshCorrectCoordinate.AppendChild(RefreshOriginalPoint);

            XmlElement Name3 = doc.CreateElement("Name");
            Name3.InnerText = m_RefreshOriginalPoint.getNAME();
            RefreshOriginalPoint.AppendChild(Name3);

            XmlElement Latitude3 = doc.CreateElement("Latitude");
            Latitude3.InnerText = Convert.ToString(m_RefreshOriginalPoint.getLatitude());
            RefreshOriginalPoint.AppendChild(Latitude3);

            XmlElement Longitude3 = doc.CreateElement("Longitude");
            Longitude3.InnerText = Convert.ToString(m_RefreshOriginalPoint.getLongitude());
            RefreshOriginalPoint.AppendChild(Longitude3);

            XmlElement Altitude3 = doc.CreateElement("Altitude");
            Altitude3.InnerText = Convert.ToString(m_RefreshOriginalPoint.getAltitude());
            RefreshOriginalPoint.AppendChild(Altitude3);

            XmlElement North3 = doc.CreateElement("North");
            North3.InnerText = Convert.ToString(m_RefreshOriginalPoint.getNorth());
            RefreshOriginalPoint.AppendChild(North3);

            XmlElement East5 = doc.CreateElement("East");
            East5.InnerText = Convert.ToString(m_RefreshOriginalPoint.getEast());
            RefreshOriginalPoint.AppendChild(East5);

            XmlElement East6 = doc.CreateElement("Height");
            East6.InnerText = Convert.ToString(m_RefreshOriginalPoint.getHeight());
            RefreshOriginalPoint.AppendChild(East6);

            XmlElement PointType3 = doc.CreateElement("PointType");
            PointType3.InnerText = Convert.ToString((int)m_RefreshOriginalPoint.getPointType());
            RefreshOriginalPoint.AppendChild(PointType3);

            XmlElement CoordinateType3 = doc.CreateElement("CoordinateType");
            CoordinateType3.InnerText = Convert.ToString(m_RefreshOriginalPoint.getCoordinateType());
            RefreshOriginalPoint.AppendChild(CoordinateType3);

            XmlElement GPSID3 = doc.CreateElement("GPSID");
            GPSID3.InnerText = Convert.ToString(m_RefreshOriginalPoint.getGPSID());
            RefreshOriginalPoint.AppendChild(GPSID3);

            XmlElement RefreshCurrectPoint = doc.CreateElement("RefreshCurrectPoint");
            RefreshCorrectCoordinate.AppendChild(RefreshCurrectPoint);

            XmlElement Name4 = doc.CreateElement("Name");
            Name4.InnerText = m_RefreshCurrectPoint.getNAME();
            RefreshCurrectPoint.AppendChild(Name4);

            XmlElement Latitude4 = doc.CreateElement("Latitude");
            Latitude4.InnerText = Convert.ToString(m_RefreshCurrectPoint.getLatitude());
            RefreshCurrectPoint.AppendChild(Latitude4);

            XmlElement Longitude4 = doc.CreateElement("Longitude");
            Longitude4.InnerText = Convert.ToString(m_RefreshCurrectPoint.getLongitude());
            RefreshCurrectPoint.AppendChild(Longitude4);

            XmlElement Altitude4 = doc.CreateElement("Altitude");
            Altitude4.InnerText = Convert.ToString(m_RefreshCurrectPoint.getAltitude());
            RefreshCurrectPoint.AppendChild(Altitude4);

            XmlElement North4 = doc.CreateElement("North");
            North4.InnerText = Convert.ToString(m_RefreshCurrectPoint.getNorth());
            RefreshCurrectPoint.AppendChild(North4);

            XmlElement East7 = doc.CreateElement("East");
            East7.InnerText = Convert.ToString(m_RefreshCurrectPoint.getEast());
            RefreshCurrectPoint.AppendChild(East7);

            XmlElement East8 = doc.CreateElement("Height");
            East8.InnerText = Convert.ToString(m_RefreshCurrectPoint.getHeight());
            RefreshCurrectPoint.AppendChild(East8);

            XmlElement PointType4 = doc.CreateElement("PointType");
            PointType4.InnerText = Convert.ToString((int)m_RefreshCurrectPoint.getPointType());
            RefreshCurrectPoint.AppendChild(PointType4);

            XmlElement CoordinateType4 = doc.CreateElement("CoordinateType");
            CoordinateType4.InnerText = Convert.ToString(m_RefreshCurrectPoint.getCoordinateType());
            RefreshCurrectPoint.AppendChild(CoordinateType4);

            XmlElement GPSID4 = doc.CreateElement("GPSID");
            GPSID4.InnerText = Convert.ToString(m_RefreshCurrectPoint.getGPSID());
            RefreshCurrectPoint.AppendChild(GPSID4);

            //保存到文件，如果发生异常，则返回false.
            CommonFunction.SaveXmlFile(doc, xmlPath);
        }
        catch (Exception exp)
        {
            // A failed write of the file is reported only through this false. Fields in memory
            // keep the values that were being saved.
            return false;
        }
        return true;
    }

    public void SaveCorrent_Parameter()
    {
        // Sends the main correction values, main point pair and station data to the project
        // database. It does not write the cfg file and does not include the refresh group.
        ProjectDbFileManage.getInstance().Add_Station_Corrent_Parameter(m_CorrectPar, m_OriginalPoint, m_CurrectPoint, mRefStationData);

    }
}
