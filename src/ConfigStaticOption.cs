/*
 * Keeps one shared set of static processing options and stores it as XML in
 * StaticOption_Config.cfg under the program config path. getInstance creates the instance on first
 * use and loads the file at once. Callers then see the stored values, or defaults overlaid with
 * whatever was read before a load error. setProcessOption copies a caller's values into the shared
 * object and saves straight away. LoadConfig and SaveConfig use the same element names under a
 * StaticOption element, so a new option field must be handled in setProcessOption, LoadConfig and
 * SaveConfig to survive a restart.
 */
using System.Xml;
using Norrarix.Common;

public class ConfigStaticOption
{
    /// <summary>
    /// Null until the first getInstance call, and after that the same object for the rest of the
    /// process.
    /// </summary>
    private static ConfigStaticOption mConfig;

    /// <summary>
    /// LoadConfig replaces this object with a fresh one, so a reference taken from getProcessOption
    /// before a reload no longer reflects the loaded values.
    /// </summary>
    private Static_ProcessOption processOption = new Static_ProcessOption();
    public static ConfigStaticOption getInstance()
    {
        if (mConfig == null)
        {
            // The instance is created and loaded before it is stored and returned. Later calls
            // return it even if this load returned false.
            mConfig = new ConfigStaticOption();
            mConfig.LoadConfig();
        }
        return mConfig;
    }

    public Static_ProcessOption getProcessOption()
    {
        // Returns the live shared object, not a copy, so changes made through it are seen by every
        // caller but reach the file only when SaveConfig runs.
        return processOption;
    }
    public void setProcessOption(Static_ProcessOption option)
    {
        // Values are copied field by field into the existing object instead of replacing it, so
        // references already handed out stay current. A null option throws at once. A null
        // option.SatelliteSystem throws after the first seven fields are copied, and nothing is
        // saved.
        processOption.SolveMode = option.SolveMode;
        processOption.EleCutOff = option.EleCutOff;
        processOption.interval = option.interval;
        processOption.LeastEpoches = option.LeastEpoches;
        processOption.LimitedRatio = option.LimitedRatio;
        processOption.LimitedRms = option.LimitedRms;
        processOption.EphType = option.EphType;

        processOption.SatelliteSystem.bIsUseGPS = option.SatelliteSystem.bIsUseGPS;
        processOption.SatelliteSystem.bIsUseBDS = option.SatelliteSystem.bIsUseBDS;
        processOption.SatelliteSystem.bIsUseGalileo = option.SatelliteSystem.bIsUseGalileo;
        processOption.SatelliteSystem.bIsUseGlonass = option.SatelliteSystem.bIsUseGlonass;

        processOption.TropModel = option.TropModel;
        processOption.IonModel = option.IonModel;

        processOption.LcModeDistance = option.LcModeDistance;

        processOption.RefGPSSat = option.RefGPSSat;
        processOption.RefGLOSat = option.RefGLOSat;
        processOption.RefCMPSat = option.RefCMPSat;
        processOption.RefGALSat = option.RefGALSat;
        processOption.PeriodTime = option.PeriodTime;

        processOption.dWeather_AirPressure = option.dWeather_AirPressure;
        processOption.dWeather_Temperature = option.dWeather_Temperature;
        processOption.dWeather_RelativeHumidity = option.dWeather_RelativeHumidity;

        // SaveConfig's result is ignored, so on a failed write the in-memory values are updated
        // while the file is unchanged or gone.
        SaveConfig();
    }

    public bool LoadConfig()
    {
        // Resetting first means every element absent from the file keeps its default, and a
        // missing file leaves only defaults.
        processOption = new Static_ProcessOption();
        string path = ProjectManage.GetInstance().getProgramConfigPath() + "/StaticOption_Config.cfg";
        if (!System.IO.File.Exists(path))
        {
            // The caller still ends up with default values in processOption.
            return false;
        }

        try
        {
            System.Xml.XmlDocument m = new System.Xml.XmlDocument();
            m.Load(path);

            // Only the root's first child is examined, and only when it is named StaticOption. The
            // root's own name is never checked. Any other first child, such as a comment, skips
            // every value but still returns true.
            System.Xml.XmlNode nodeWork = m.DocumentElement.FirstChild;
            if (nodeWork != null && nodeWork.Name == "StaticOption")
            {
                // Element order does not matter, unknown names are ignored, and a repeated name
                // keeps the value of its last occurrence.
                foreach (System.Xml.XmlNode node in nodeWork.ChildNodes)
                {
                    if (node == null) continue;

                    string strName = node.Name;

                    if (strName == "SolveMode")
                    {
                        // Each value is parsed from the element's inner text with the
                        // CommonFunction int or double helper that matches the field's type.
                        processOption.SolveMode = CommonFunction.parseInt(node.InnerText);
                    }
                    else if (strName == "EleCutOff")
                    {
                        processOption.EleCutOff = CommonFunction.parseDouble(node.InnerText);
                    }
                    else if (strName == "interval")
                    {
                        processOption.interval = CommonFunction.parseInt(node.InnerText);
                    }
                    else if (strName == "LeastEpoches")
                    {
                        processOption.LeastEpoches = CommonFunction.parseInt(node.InnerText);
                    }
                    else if (strName == "LimitedRatio")
                    {
                        processOption.LimitedRatio = CommonFunction.parseDouble(node.InnerText);
                    }
                    else if (strName == "LimitedRms")
                    {
                        processOption.LimitedRms = CommonFunction.parseDouble(node.InnerText);
                    }
                    else if (strName == "EphType")
                    {
                        processOption.EphType = CommonFunction.parseInt(node.InnerText);
                    }
                    else if (strName == "UseGPS")
                    {
                        // A flag is true only when the text parses to exactly 1, so 0, 2 or any
                        // other number gives false, which matches the 1 or 0 that SaveConfig
                        // writes.
                        processOption.SatelliteSystem.bIsUseGPS = (1 == CommonFunction.parseInt(node.InnerText));
                    }
                    else if (strName == "UseBDS")
                    {
                        processOption.SatelliteSystem.bIsUseBDS = (1 == CommonFunction.parseInt(node.InnerText));
                    }
                    else if (strName == "UseGalileo")
                    {
                        processOption.SatelliteSystem.bIsUseGalileo = (1 == CommonFunction.parseInt(node.InnerText));
                    }
                    else if (strName == "UseGlonass")
                    {
                        processOption.SatelliteSystem.bIsUseGlonass = (1 == CommonFunction.parseInt(node.InnerText));
                    }
                    else if (strName == "TropModel")
                    {
                        processOption.TropModel = CommonFunction.parseInt(node.InnerText);
                    }
                    else if (strName == "IonModel")
                    {
                        processOption.IonModel = CommonFunction.parseInt(node.InnerText);
                    }
                    else if (strName == "LcModeDistance")
                    {
                        processOption.LcModeDistance = CommonFunction.parseDouble(node.InnerText);
                    }
                    else if (strName == "RefGPSSat")
                    {
                        processOption.RefGPSSat = CommonFunction.parseInt(node.InnerText);
                    }
                    else if (strName == "RefGLOSat")
                    {
                        processOption.RefGLOSat = CommonFunction.parseInt(node.InnerText);
                    }
                    else if (strName == "RefCMPSat")
                    {
                        processOption.RefCMPSat = CommonFunction.parseInt(node.InnerText);
                    }
                    else if (strName == "RefGALSat")
                    {
                        processOption.RefGALSat = CommonFunction.parseInt(node.InnerText);
                    }
                    else if (strName == "PeriodTime")
                    {
                        processOption.PeriodTime = CommonFunction.parseDouble(node.InnerText);
                    }
                    else if (strName == "Weather_AirPressure")
                    {
                        processOption.dWeather_AirPressure = CommonFunction.parseDouble(node.InnerText);
                    }
                    else if (strName == "Weather_Temperature")
                    {
                        processOption.dWeather_Temperature = CommonFunction.parseDouble(node.InnerText);
                    }
                    else if (strName == "Weather_RelativeHumidity")
                    {
                        processOption.dWeather_RelativeHumidity = CommonFunction.parseDouble(node.InnerText);
                    }

                }
            }

        }
        catch (System.Exception e)
        {
            // Any exception ends the load with false, and values parsed before the error stay in
            // processOption.
            return false;
        }
        return true;
    }

    /*保存配置信息*/
    public bool SaveConfig()
    {
        // Same path as in LoadConfig, so the two must change together.
        string path = ProjectManage.GetInstance().getProgramConfigPath() + "/StaticOption_Config.cfg";
        if (System.IO.File.Exists(path))
        {
            // The old file is deleted before the new document is built, so if a later step throws,
            // no config file remains and the next LoadConfig falls back to defaults.
            System.IO.File.Delete(path);
        }
        try
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

            System.Xml.XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);

            // LoadConfig ignores this root name and reads only its first child, which is the
            // StaticOption element appended next as the sole child.
            System.Xml.XmlElement rootEle = xmlDoc.CreateElement("WORK");
            xmlDoc.AppendChild(rootEle);

            System.Xml.XmlElement workEle = xmlDoc.CreateElement("StaticOption");
            rootEle.AppendChild(workEle);

            // One variable is reused for every element, and each element is created, filled and
            // appended before the next assignment.
            System.Xml.XmlElement element1;

            // Each element name here must equal the name compared in LoadConfig, for example
            // Weather_AirPressure is read back into dWeather_AirPressure.
            element1 = xmlDoc.CreateElement("SolveMode");
            element1.InnerText = StringFunction.valueOf(processOption.SolveMode);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("EleCutOff");
            element1.InnerText = StringFunction.valueOf(processOption.EleCutOff);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("interval");
            element1.InnerText = StringFunction.valueOf(processOption.interval);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("LeastEpoches");
            element1.InnerText = StringFunction.valueOf(processOption.LeastEpoches);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("LimitedRatio");
            element1.InnerText = StringFunction.valueOf(processOption.LimitedRatio);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("LimitedRms");
            element1.InnerText = StringFunction.valueOf(processOption.LimitedRms);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("EphType");
            element1.InnerText = StringFunction.valueOf(processOption.EphType);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("UseGPS");
            // Booleans are written as 1 or 0 to match the 1 == test used on load.
            element1.InnerText = processOption.SatelliteSystem.bIsUseGPS ? "1" : "0";
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("UseBDS");
            element1.InnerText = processOption.SatelliteSystem.bIsUseBDS ? "1" : "0";
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("UseGalileo");
            element1.InnerText = processOption.SatelliteSystem.bIsUseGalileo ? "1" : "0";
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("UseGlonass");
            element1.InnerText = processOption.SatelliteSystem.bIsUseGlonass ? "1" : "0";
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("TropModel");
            element1.InnerText = StringFunction.valueOf(processOption.TropModel);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("IonModel");
            element1.InnerText = StringFunction.valueOf(processOption.IonModel);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("LcModeDistance");
            element1.InnerText = StringFunction.valueOf(processOption.LcModeDistance);
            workEle.AppendChild(element1);

            element1 = xmlDoc.CreateElement("RefGPSSat");
            element1.InnerText = StringFunction.valueOf(processOption.RefGPSSat);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("RefGLOSat");
            element1.InnerText = StringFunction.valueOf(processOption.RefGLOSat);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("RefCMPSat");
            element1.InnerText = StringFunction.valueOf(processOption.RefCMPSat);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("RefGALSat");
            element1.InnerText = StringFunction.valueOf(processOption.RefGALSat);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("PeriodTime");
            element1.InnerText = StringFunction.valueOf(processOption.PeriodTime);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("Weather_AirPressure");
            element1.InnerText = StringFunction.valueOf(processOption.dWeather_AirPressure);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("Weather_Temperature");
            element1.InnerText = StringFunction.valueOf(processOption.dWeather_Temperature);
            workEle.AppendChild(element1);
            element1 = xmlDoc.CreateElement("Weather_RelativeHumidity");
            element1.InnerText = StringFunction.valueOf(processOption.dWeather_RelativeHumidity);
            workEle.AppendChild(element1);

            // The whole document is written in one call, using the UTF-8 declaration created
            // above.
            xmlDoc.Save(path);
        }
        catch (System.Exception e)
        {
            return false;
        }
        return true;
    }

}
