/*
 * Keeps the rover and base antenna settings in an XML file named AntennaConfig.cfg under the
 * program config path, and reads them back. The inherited fields mdMeasureHeight, mMeasureType and
 * mAntennaInfo hold the rover antenna, m_BaseAntenna holds the base antenna, and strDeviceSerial
 * ties the rover antenna info to one device. LoadConfig first resets everything through initConfig
 * and then fills it from the View_Config element. SaveConfig writes the same element names that
 * LoadConfig looks for, so a rename in one method must be made in the other.
 */
using System;

using System.Xml;
using System.IO;

public class ConfigAntenna : RoverAntennaPar
{

    public ConfigAntenna()
        : base()
    {
    }


    private static ConfigAntenna mConfig = null;

	private string strDeviceSerial = "";

    /// <summary>
    /// Base antenna settings. They are kept apart from the inherited fields, which describe the
    /// rover.
    /// </summary>
    private RoverAntennaPar m_BaseAntenna = new RoverAntennaPar();

    //初始化
    private void initConfig() {
        // Resets the rover to Pole mode with zero height and no antenna info. The base gets an
        // empty antenna info object and Upright mode, so SaveConfig can read its info after any
        // load that reached this point.
        mMeasureType = EAntennaMeasureType.Pole;
        this.strDeviceSerial = "";
        this.mdMeasureHeight = 0;
        this.mAntennaInfo = null;

        this.m_BaseAntenna = new RoverAntennaPar();
        this.m_BaseAntenna.setAntennaInfo(new tagDeviceInfoAntenna());
        this.m_BaseAntenna.setType(EAntennaMeasureType.Upright);
    }

    public void setDeviceSerial(string strSerial) {
        // A null or empty serial is ignored, and the current serial and antenna info stay as they
        // are.
        if (string.IsNullOrEmpty(strSerial))
        {
            return;
        }

        // The comparison is case-sensitive. Only a different serial drops the rover antenna info,
        // because that info belongs to the previous device; the same serial keeps it.
        if (!strSerial.Equals(strDeviceSerial))
        {
            setAntennaInfo(null);
            strDeviceSerial = strSerial;
        }
    }

    public RoverAntennaPar getBaseAntenna() {
        return this.m_BaseAntenna;
    }


    /// <summary>
    /// 加载配置
    /// </summary>
    /// <returns></returns>
    public bool LoadConfig()
    {
        string ConfigFile = ProjectManage.GetInstance().getProgramConfigPath() + "/AntennaConfig.cfg";

        // A missing file returns before initConfig runs, so the settings already in memory are
        // left unchanged.
        if (!File.Exists(ConfigFile))
        {
            return false;
        }

        initConfig();

        tagDeviceInfoAntenna tmpBase = new tagDeviceInfoAntenna();
        tagDeviceInfoAntenna tmpRover = new tagDeviceInfoAntenna();

        try
        {
            XmlDocument docu = new XmlDocument();
            // Only the first child of the root is read, and only when it is named View_Config. Any
            // other layout loads nothing and still returns true with the reset values.
            docu.Load(ConfigFile);
            //读取设置节点
            XmlNode xnl0 = docu.DocumentElement.FirstChild;
            if (xnl0 != null && xnl0.Name == "View_Config")
            {
                foreach (XmlNode node in xnl0.ChildNodes)
                {
                    if (node == null)
                    {
                        continue;
                    }
                    string type = node.Name;
                    if (type == "Antenna")
                    {
                        // If a named child element is missing, the indexer returns null and
                        // InnerText throws. The catch below then returns false, but fields already
                        // assigned keep their new values, and tmpBase and tmpRover are not
                        // applied.
                        this.mdMeasureHeight = Norrarix.Common.CommonFunction.parseDouble(node["MeasureHeight"].InnerText);
                        // Mode is stored as an integer and cast straight to the enum, so the cast
                        // accepts any number, including one with no named value.
                        this.mMeasureType = (EAntennaMeasureType)Norrarix.Common.CommonFunction.parseInt(node["Mode"].InnerText);
                    }
                    else if (type == "BaseAntenna")
                    {
                        this.m_BaseAntenna.setMeasureHeight(Norrarix.Common.CommonFunction.parseDouble(node["BaseMeasureHeight"].InnerText));
                        this.m_BaseAntenna.setType((EAntennaMeasureType)Norrarix.Common.CommonFunction.parseInt(node["BaseMode"].InnerText));

                        tmpBase.StrType = node["BaseAntennaType"].InnerText;
                        tmpBase.DR = Norrarix.Common.CommonFunction.parseDouble(node["BaseAntennaR"].InnerText);
                        tmpBase.DH = Norrarix.Common.CommonFunction.parseDouble(node["BaseAntennaH"].InnerText);
                        tmpBase.DHl1 = Norrarix.Common.CommonFunction.parseDouble(node["BaseAntennaHL1"].InnerText);
                        tmpBase.DHl2 = Norrarix.Common.CommonFunction.parseDouble(node["BaseAntennaHL2"].InnerText);

                    }
                    else if (type == "RoverAntenna")
                    {

                        this.strDeviceSerial = node["RoverDeviceSerial"].InnerText;

                        //配套杆高信息
                        tmpRover.StrType = node["RoverAntennaType"].InnerText;
                        tmpRover.DR = Norrarix.Common.CommonFunction.parseDouble(node["RoverAntennaR"].InnerText);
                        tmpRover.DH = Norrarix.Common.CommonFunction.parseDouble(node["RoverAntennaH"].InnerText);
                        tmpRover.DHl1 = Norrarix.Common.CommonFunction.parseDouble(node["RoverAntennaHL1"].InnerText);
                        tmpRover.DHl2 = Norrarix.Common.CommonFunction.parseDouble(node["RoverAntennaHL2"].InnerText);
                    }
                }
            }
        }
        catch (System.Exception)
        {
            return false;
        }
        // A base set to Pole with a height within 0.0001 of zero falls back to Upright. For
        // example, BaseMode Pole with BaseMeasureHeight 0 is loaded as Upright.
        if (m_BaseAntenna.getType() == EAntennaMeasureType.Pole && Math.Abs(m_BaseAntenna.getMeasureHeight()) < 0.0001)
        {
            m_BaseAntenna.setType(EAntennaMeasureType.Upright);
        }


        // The parsed base info is used only when it has a type string. Otherwise the empty info
        // set by initConfig stays in place.
        if (!string.IsNullOrEmpty(tmpBase.StrType))
        {
            m_BaseAntenna.setAntennaInfo(tmpBase);
        }
        //配套杆高信息
        if (!string.IsNullOrEmpty(tmpRover.StrType))
        {
            // Rover info is applied only when it has a type. Without a type, the serial is
            // cleared, so a serial is never kept without antenna info.
            this.mAntennaInfo = tmpRover;
        }
        else
        {
            this.strDeviceSerial = "";
        }

        return true;
    }

    /// <summary>
    /// 保存配置
    /// </summary>
    /// <returns></returns>
    public bool SaveConfig()
    {
        // The whole file is rebuilt from the fields each time, so anything else in an existing
        // file is replaced.
        string ConfigFile = ProjectManage.GetInstance().getProgramConfigPath() + "/AntennaConfig.cfg";
        try
        {
            XmlDocument docu = new XmlDocument();
            XmlDeclaration dec = docu.CreateXmlDeclaration("1.0", "utf-8", null);
            docu.AppendChild(dec);
            XmlElement root = docu.CreateElement("HEAD");
            docu.AppendChild(root);
            //视图配置
            XmlElement viewconfig = docu.CreateElement("View_Config");
            root.AppendChild(viewconfig);
            XmlElement child = docu.CreateElement("Ver");
            // The version element is written, but LoadConfig never reads it.
            child.InnerText = "1.0.1.1";
            viewconfig.AppendChild(child);

            XmlElement wndconfig = docu.CreateElement("Antenna");
            viewconfig.AppendChild(wndconfig);

            child = docu.CreateElement("MeasureHeight");
            child.InnerText = Convert.ToString(this.mdMeasureHeight);
            wndconfig.AppendChild(child);

            child = docu.CreateElement("Mode");
            child.InnerText = Convert.ToString((int)this.mMeasureType);
            wndconfig.AppendChild(child);

            // AntennaHeight, and BaseAntennaHeight below, are written from the getters, but
            // LoadConfig does not read them back.
            child = docu.CreateElement("AntennaHeight");
            child.InnerText = Convert.ToString(getAntennaHeight());
            wndconfig.AppendChild(child);


            XmlElement baseconfig = docu.CreateElement("BaseAntenna");
            viewconfig.AppendChild(baseconfig);

            child = docu.CreateElement("BaseMeasureHeight");
            child.InnerText = Convert.ToString(this.m_BaseAntenna.getMeasureHeight());
            baseconfig.AppendChild(child);

            child = docu.CreateElement("BaseMode");
            child.InnerText = Convert.ToString((int)this.m_BaseAntenna.getType());
            baseconfig.AppendChild(child);

            child = docu.CreateElement("BaseAntennaHeight");
            child.InnerText = Convert.ToString(this.m_BaseAntenna.getAntennaHeight());
            baseconfig.AppendChild(child);

            //配套杆高信息
            tagDeviceInfoAntenna data = this.m_BaseAntenna.getAntennaInfo();
            child = docu.CreateElement("BaseAntennaType");
            child.InnerText = Convert.ToString(data.StrType);
            baseconfig.AppendChild(child);

            child = docu.CreateElement("BaseAntennaR");
            child.InnerText = Convert.ToString(data.DR);
            baseconfig.AppendChild(child);
            child = docu.CreateElement("BaseAntennaH");
            child.InnerText = Convert.ToString(data.DH);
            baseconfig.AppendChild(child);
            child = docu.CreateElement("BaseAntennaHL1");
            child.InnerText = Convert.ToString(data.DHl1);
            baseconfig.AppendChild(child);
            child = docu.CreateElement("BaseAntennaHL2");
            child.InnerText = Convert.ToString(data.DHl2);
            baseconfig.AppendChild(child);

            //配套杆高信息
            if (mAntennaInfo != null)
            {
                XmlElement roverconfig = docu.CreateElement("RoverAntenna");
                viewconfig.AppendChild(roverconfig);
                child = docu.CreateElement("RoverDeviceSerial");
                child.InnerText = Convert.ToString(strDeviceSerial);
                roverconfig.AppendChild(child);
                child = docu.CreateElement("RoverAntennaType");
                child.InnerText = Convert.ToString(mAntennaInfo.StrType);
                roverconfig.AppendChild(child);
                child = docu.CreateElement("RoverAntennaR");
                child.InnerText = Convert.ToString(mAntennaInfo.DR);
                roverconfig.AppendChild(child);
                child = docu.CreateElement("RoverAntennaH");
                child.InnerText = Convert.ToString(mAntennaInfo.DH);
                roverconfig.AppendChild(child);
                child = docu.CreateElement("RoverAntennaHL1");
                child.InnerText = Convert.ToString(mAntennaInfo.DHl1);
                roverconfig.AppendChild(child);
                child = docu.CreateElement("RoverAntennaHL2");
                child.InnerText = Convert.ToString(mAntennaInfo.DHl2);
                roverconfig.AppendChild(child);
            }

            // The file is written only after the whole document has been built. An exception from
            // this call also makes the method return false.
            Norrarix.Common.CommonFunction.SaveXmlFile(docu, ConfigFile);

        }
        catch (Exception)
        {
            return false;
        }
        return true;
    }

}
