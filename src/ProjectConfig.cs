/*
 * Holds one project's settings, mostly as strings with a few typed values, and moves them to and
 * from an XML file. The file has a WORK root with HEAD, WorkOption and DataOption sections.
 * SaveConfig writes the fields into those sections, and LoadConfig reads them back by element
 * name, so the names in both methods must stay in step. Between a load and a save, callers use the
 * get/set pairs. Apart from the encryption flag, LoadConfig leaves a field unchanged when its
 * section is absent from the file.
 */
using System;
using System.Xml;

public class ProjectConfig
{
    private string strVer = "";
    private string strProjectName = "";
    private string strOperator = "";
    private string strInstrument = "";
    private string strRemark = "";
    private string strCreateTime = "";
    private string strZone = "";
    private string strArithmeticType = "";
    private string strStakeouotPlaySound = "";

    private string strRtcmInputEllipsoid = "";
    private string strRtcmInputProjectPar = "";
    private string strRtcmInputSevenPar = "";
    private string strRtcmInputFourPar = "";
    private string strRtcmInputHeightFitting = "";
    private string strRtcmInputVerticalPar = "";
    private string strRtcmInputCorrectPar = "";
    private string strRtcmInputGeoidPar = "";
    /// <summary>
    /// The RTCM values are optional on load. They become empty text when their element is missing,
    /// rather than failing the load.
    /// </summary>
    private string strRtcmPassword = "";

    private string strDateFileName = "";
    private string strMode = "";
    private string strModeSub = "";
    private string strDictionaryFileName = "";

    public string getVer()
    {
        return strVer;
    }

    public void setVer(string strVer)
    {
        this.strVer = strVer;
    }

    public string getProjectName()
    {
        return strProjectName;
    }

    public void setProjectName(string strProjectName)
    {
        this.strProjectName = strProjectName;
    }

    public string getOperator()
    {
        return strOperator;
    }

    public void setOperator(string strOperator)
    {
        this.strOperator = strOperator;
    }

    public string getInstrument()
    {
        return strInstrument;
    }

    public void setInstrument(string strInstrument)
    {
        this.strInstrument = strInstrument;
    }

    public string getRemark()
    {
        return strRemark;
    }

    public void setRemark(string strRemark)
    {
        this.strRemark = strRemark;
    }

    public string getCreateTime()
    {
        return strCreateTime;
    }

    public void setCreateTime(string strCreateTime)
    {
        this.strCreateTime = strCreateTime;
    }

    public string getZone()
    {
        return strZone;
    }

    public void setZone(string strZone)
    {
        this.strZone = strZone;
    }

    public string getArithmeticType()
    {
        return strArithmeticType;
    }

    public void setArithmeticType(string strArithmeticType)
    {
        this.strArithmeticType = strArithmeticType;
    }

    public string getStakeouotPlaySound()
    {
        return strStakeouotPlaySound;
    }

    public void setStakeouotPlaySound(string strStakeouotPlaySound)
    {
        this.strStakeouotPlaySound = strStakeouotPlaySound;
    }

    /// <summary>
    /// Stays at this default until a loaded WorkOption section supplies FileAngleFormatType.
    /// </summary>
    private eAngleFormatType angleFormatType = eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT;
    public eAngleFormatType getAngleFormatType()
    {
        return angleFormatType;
    }

    public void setAngleFormatType(eAngleFormatType formatType)
    {
        angleFormatType = formatType;
    }

    private bool bCoordinateSystemParEncrypt;
    public bool isCoordinateSystemParEncrypt()
    {
        return bCoordinateSystemParEncrypt;
    }

    public void setCoordinateSystemParEncrypt(bool bEncrypt)
    {
        bCoordinateSystemParEncrypt = bEncrypt;
    }

    /// <summary>
    /// LoadConfig sets this to SYSTEM_TYPE_LOCAL and does not read the saved UseCoordSystemType
    /// element. Only setUseCoordSystemType changes it after a load.
    /// </summary>
    private CoordSystemType nUseCoordSystemType;
    public CoordSystemType getUseCoordSystemType()
    {
        return nUseCoordSystemType;
    }

    public void setUseCoordSystemType(CoordSystemType nType)
    {
        nUseCoordSystemType = nType;
    }

    public string getRtcmInputEllipsoid()
    {
        return strRtcmInputEllipsoid;
    }

    public void setRtcmInputEllipsoid(string strRtcmInputEllipsoid)
    {
        this.strRtcmInputEllipsoid = strRtcmInputEllipsoid;
    }

    public string getRtcmInputProjectPar()
    {
        return strRtcmInputProjectPar;
    }

    public void setRtcmInputProjectPar(string strRtcmInputProjectPar)
    {
        this.strRtcmInputProjectPar = strRtcmInputProjectPar;
    }

    public string getRtcmInputSevenPar()
    {
        return strRtcmInputSevenPar;
    }

    public void setRtcmInputSevenPar(string strRtcmInputSevenPar)
    {
        this.strRtcmInputSevenPar = strRtcmInputSevenPar;
    }

    public string getRtcmInputFourPar()
    {
        return strRtcmInputFourPar;
    }

    public void setRtcmInputFourPar(string strRtcmInputFourPar)
    {
        this.strRtcmInputFourPar = strRtcmInputFourPar;
    }

    public string getRtcmInputHeightFitting()
    {
        return strRtcmInputHeightFitting;
    }

    public void setRtcmInputHeightFitting(string strRtcmInputHeightFitting)
    {
        this.strRtcmInputHeightFitting = strRtcmInputHeightFitting;
    }

    public string getRtcmInputVerticalPar()
    {
        return strRtcmInputVerticalPar;
    }

    public void setRtcmInputVerticalPar(string strRtcmInputVerticalPar)
    {
        this.strRtcmInputVerticalPar = strRtcmInputVerticalPar;
    }

    public string getRtcmInputCorrectPar()
    {
        return strRtcmInputCorrectPar;
    }

    public void setRtcmInputCorrectPar(string strRtcmInputCorrectPar)
    {
        this.strRtcmInputCorrectPar = strRtcmInputCorrectPar;
    }

    public string getRtcmInputGeoidPar()
    {
        return strRtcmInputGeoidPar;
    }

    public void setRtcmInputGeoidPar(string strRtcmInputGeoidPar)
    {
        this.strRtcmInputGeoidPar = strRtcmInputGeoidPar;
    }

    public string getRtcmPassword()
    {
        return strRtcmPassword;
    }

    public void setRtcmPassword(string strRtcmPassword)
    {
        this.strRtcmPassword = strRtcmPassword;
    }


    public string getDateFileName()
    {
        return strDateFileName;
    }

    public void setDateFileName(string strDateFileName)
    {
        this.strDateFileName = strDateFileName;
    }

    public string getModeSub()
    {
        return strModeSub;
    }

    public void setModeSub(string strModeSub)
    {
        this.strModeSub = strModeSub;
    }


    public string getDictionaryFileName()
    {
        return strDictionaryFileName;
    }

    public void setDictionaryFileName(string strDictionaryFileName)
    {
        this.strDictionaryFileName = strDictionaryFileName;
    }

    /// <summary>
    /// Returns false when the file is missing or on any exception. Fields read before the exception
    /// keep their new values, so a failed load can leave the object partly updated. Every element
    /// named below, except the Rtcm ones, must be present, because a missing child makes the indexer return null and
    /// InnerText then throws. Unknown sections are ignored, and section order does not matter.
    /// </summary>
    public bool LoadConfig(string strPathName)
    {
        // A missing file returns false before any field is touched.
        if (!System.IO.File.Exists(strPathName))
        {
            return false;
        }

        // Cleared before parsing. A file with no WorkOption section, or one that fails before
        // reaching it, leaves the flag false.
        bCoordinateSystemParEncrypt = false;
        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities that the file refers to are not fetched
            // while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(strPathName);
            // 获取根节点
            foreach (XmlNode item in xmlDoc.DocumentElement.ChildNodes)
            {
                if (item != null)
                {
                    string strNodeName = item.Name;
                    // Sections are matched by exact, case-sensitive element name. Each section can
                    // appear in any order, and if a section appears twice the later one's values
                    // win.
                    if (strNodeName == "HEAD")
                    {
                        // The element indexer returns the first child with that name. Extra
                        // children or repeated names beyond the first are ignored.
                        strVer = item["Ver"].InnerText;
                        strProjectName = item["Name"].InnerText;
                        strOperator = item["Operator"].InnerText;
                        strInstrument = item["Instrument"].InnerText;
                        strRemark = item["Remark"].InnerText;
                        strCreateTime = item["CreateDateTime"].InnerText;
                    }
                    else if (strNodeName == "WorkOption")
                    {
                        strZone = item["Zone"].InnerText;
                        strArithmeticType = item["ArithmeticType"].InnerText;
                        // The parsed number is cast straight to the enum, so a value with no
                        // matching member is still stored as is.
                        angleFormatType = (eAngleFormatType)Norrarix.Common.CommonFunction.parseInt(item["FileAngleFormatType"].InnerText);
                        strStakeouotPlaySound = item["StakeoutPlaySound"].InnerText;
                        // Encryption is on only when the parsed value is 1. SaveConfig writes 1 or
                        // 0.
                        bCoordinateSystemParEncrypt = Norrarix.Common.CommonFunction.parseInt(item["CoordinateSystemParEncrypt"].InnerText) == 1;
                        // Always set to local here, whatever the file holds.
                        nUseCoordSystemType = CoordSystemType.SYSTEM_TYPE_LOCAL;
                        // Read through getChildText so that files without these children still
                        // load; those fields then become empty text.
                        strRtcmInputEllipsoid = getChildText(item, "RtcmInputEllipsoid");
                        strRtcmInputProjectPar = getChildText(item, "RtcmInputProjectPar");
                        strRtcmInputSevenPar = getChildText(item, "RtcmInputSevenPar");
                        strRtcmInputFourPar = getChildText(item, "RtcmInputFourPar");
                        strRtcmInputHeightFitting = getChildText(item, "RtcmInputHeightFitting");
                        strRtcmInputVerticalPar = getChildText(item, "RtcmInputVerticalPar");
                        strRtcmInputCorrectPar = getChildText(item, "RtcmInputCorrectPar");
                        strRtcmPassword = getChildText(item, "RtcmPassword");
                    }
                    else if (strNodeName == "DataOption")
                    {
                        // The DataFileName element feeds strDateFileName. All four children in
                        // this section are read with the plain indexer, so each one must exist.
                        strDateFileName = item["DataFileName"].InnerText;
                        strMode = item["Mode"].InnerText;
                        strModeSub = item["Mode_Sub"].InnerText;
                        strDictionaryFileName = item["DictionaryFileName"].InnerText;
                    }
                }
            }
        }
        catch (Exception)
        {
            // Any parse or missing-element error ends up here. Fields assigned before the failure
            // are not rolled back.
            return false;
        }

        return true;
    }

    private static string getChildText(XmlNode item, string strName)
    {
        // The indexer gives the first child element with that name, or null. Null is turned into
        // empty text, so a missing element never throws here.
        XmlElement child = item[strName];
        return child == null ? "" : child.InnerText;
    }

    public bool SaveConfig(string strPathName)
    {
        try
        {
            XmlDocument xmldoc = new XmlDocument();
            // The declaration is added before the root element, so it is the document's first
            // node.
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);

            // LoadConfig does not check the root name; it only walks the root's children.
            XmlElement root = xmldoc.CreateElement("WORK");
            xmldoc.AppendChild(root);

            // Element names here must match the ones LoadConfig indexes. Renaming one side only
            // makes loading return false, except for the Rtcm elements, which would just load as
            // empty text.
            XmlElement node1 = xmldoc.CreateElement("HEAD");
            root.AppendChild(node1);
            XmlElement node2 = xmldoc.CreateElement("Ver");
            node2.InnerText = strVer;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("Name");
            node2.InnerText = strProjectName;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("Operator");
            node2.InnerText = strOperator;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("Instrument");
            node2.InnerText = strInstrument;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("Remark");
            node2.InnerText = strRemark;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("CreateDateTime");
            node2.InnerText = strCreateTime;
            node1.AppendChild(node2);

            node1 = xmldoc.CreateElement("WorkOption");
            root.AppendChild(node1);
            node2 = xmldoc.CreateElement("Zone");
            node2.InnerText = strZone;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("ArithmeticType");
            node2.InnerText = strArithmeticType;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("FileAngleFormatType");
            // Enums are written as their integer values, which LoadConfig parses back with
            // parseInt and casts.
            node2.InnerText = Convert.ToString((int)angleFormatType);
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("StakeoutPlaySound");
            node2.InnerText = strStakeouotPlaySound;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("CoordinateSystemParEncrypt");
            // Written as 1 or 0 so that the load-side check for 1 restores the same flag.
            node2.InnerText = bCoordinateSystemParEncrypt ? "1" : "0";
            node1.AppendChild(node2);
            // Written out, but LoadConfig does not read this element back.
            node2 = xmldoc.CreateElement("UseCoordSystemType");
            node2.InnerText = Convert.ToString((int)nUseCoordSystemType);
            node1.AppendChild(node2);

            node2 = xmldoc.CreateElement("RtcmInputEllipsoid");
            node2.InnerText = strRtcmInputEllipsoid;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("RtcmInputProjectPar");
            node2.InnerText = strRtcmInputProjectPar;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("RtcmInputSevenPar");
            node2.InnerText = strRtcmInputSevenPar;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("RtcmInputFourPar");
            node2.InnerText = strRtcmInputFourPar;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("RtcmInputHeightFitting");
            node2.InnerText = strRtcmInputHeightFitting;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("RtcmInputVerticalPar");
            node2.InnerText = strRtcmInputVerticalPar;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("RtcmInputCorrectPar");
            node2.InnerText = strRtcmInputCorrectPar;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("RtcmPassword");
            node2.InnerText = strRtcmPassword;
            node1.AppendChild(node2);

            // Same element names that LoadConfig reads with the plain indexer, so all four must
            // keep being written for a later load to succeed.
            node1 = xmldoc.CreateElement("DataOption");
            root.AppendChild(node1);
            node2 = xmldoc.CreateElement("DataFileName");
            node2.InnerText = strDateFileName;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("Mode");
            node2.InnerText = strMode;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("Mode_Sub");
            node2.InnerText = strModeSub;
            node1.AppendChild(node2);
            node2 = xmldoc.CreateElement("DictionaryFileName");
            node2.InnerText = strDictionaryFileName;
            node1.AppendChild(node2);

            // The whole document is built in memory first, and only this call touches the file. An
            // exception while building therefore leaves the existing file alone.
            Norrarix.Common.CommonFunction.SaveXmlFile(xmldoc, strPathName);
        }
        catch (Exception)
        {
            // Any exception from building or writing turns into a false result.
            return false;
        }

        return true;
    }
}
