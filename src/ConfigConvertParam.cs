/*
 * Keeps one shared copy of the coordinate conversion options: conversion mode, seven- and
 * four-parameter modes, height-fitting mode and the two limits dLimitH and dLimitV. getInstance
 * creates it on first use with defaults and then overlays Convert.cfg, read from the program
 * config path rather than the project directory. setCalculateParameter changes the values only in
 * memory, and SaveConfig writes all six to the file.
 */
using System;
using System.Xml;
using Norrarix.Common;
using System.IO;

public class ConfigConvertParam : CoordinateSystem_ConvertCalculateParameter
{
    private static ConfigConvertParam mConfig = null;
    
    /// <summary>
    /// Creates the single instance on first use with the initConfig defaults, then reads
    /// Convert.cfg over them when it exists.
    /// </summary>
    public static ConfigConvertParam getInstance()
    {
        // The check-and-create runs once per process, so LoadConfig is called only on the first
        // access; later file changes need an explicit LoadConfig.
        if (mConfig == null)
        {
            mConfig = new ConfigConvertParam();
            mConfig.initConfig();
            mConfig.LoadConfig();
        }
        return mConfig;
    }
    
    public void initConfig()
    {
        // Only these three get defaults. The three mode fields keep whatever value the base class
        // gives them until a load or setCalculateParameter sets them.
        nHeightFittingMode = 3;
        dLimitH = 0.1;
        dLimitV = 0.1;
    }

    public void setCalculateParameter(CoordinateSystem_ConvertCalculateParameter parameter)
    {
        // Copies all six option fields but does not save, so SaveConfig must follow for the change
        // to reach Convert.cfg.
        nConvertMode = parameter.nConvertMode;
        nMode_SevenPar = parameter.nMode_SevenPar;
        nMode_FourPar = parameter.nMode_FourPar;

        nHeightFittingMode = parameter.nHeightFittingMode;
        dLimitH = parameter.dLimitH;
        dLimitV = parameter.dLimitV;
    }
    
    public Boolean SaveConfig()
    {
        string xmlPath = ProjectManage.GetInstance().getProgramConfigPath() + "/Convert.cfg";

        try
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(declaration);

            // Root HEAD with ConvertConfig as its first child, the same layout LoadConfig checks.
            XmlElement head = doc.CreateElement("HEAD");
            doc.AppendChild(head);
            XmlElement solution = doc.CreateElement("ConvertConfig");
            head.AppendChild(solution);

            XmlElement Ver = doc.CreateElement("Ver");
            Ver.InnerText = "1.0.1.1";
            solution.AppendChild(Ver);
            XmlElement Option = doc.CreateElement("Option");
            solution.AppendChild(Option);

            // All six values go into one Option element, using the same names LoadConfig reads.
            XmlElement ConvertMode = doc.CreateElement("ConvertMode");
            ConvertMode.InnerText = nConvertMode + "";
            Option.AppendChild(ConvertMode);

            XmlElement HeightFittingMode = doc.CreateElement("HeightFittingMode");
            HeightFittingMode.InnerText = nHeightFittingMode + "";
            Option.AppendChild(HeightFittingMode);

            XmlElement Mode_FourPar = doc.CreateElement("Mode_FourPar");
            Mode_FourPar.InnerText = nMode_FourPar + "";
            Option.AppendChild(Mode_FourPar);

            XmlElement Mode_SevenPar = doc.CreateElement("Mode_SevenPar");
            Mode_SevenPar.InnerText = nMode_SevenPar + "";
            Option.AppendChild(Mode_SevenPar);

            XmlElement LimitH = doc.CreateElement("LimitH");
            LimitH.InnerText = dLimitH + "";
            Option.AppendChild(LimitH);

            XmlElement LimitV = doc.CreateElement("LimitV");
            LimitV.InnerText = dLimitV + "";
            Option.AppendChild(LimitV);

            //保存到文件，如果发生异常，则返回false.
            CommonFunction.SaveXmlFile(doc, xmlPath);
        }
        catch (Exception exp)
        {
            // False means building or writing the file threw; the in-memory options are unchanged.
            return false;
        }
        return true;
    }
    
    //加载配置文件。
    public Boolean LoadConfig()
    {
        string xmlPath = ProjectManage.GetInstance().getProgramConfigPath() + "/Convert.cfg";

        //如果该文件不存在，那么直接返回。
        if (!File.Exists(xmlPath))
        {
            return false;
        }

        try
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);
            // If the first child is not ConvertConfig, nothing is read and true is still returned,
            // so the current values stay.
            XmlNode head = doc.DocumentElement.FirstChild;
            if (head != null && head.Name == "ConvertConfig")
            {
                foreach (XmlNode node in head.ChildNodes)
                {
                    if (node == null)  // XML 格式错误
                    {
                        continue;
                    }

                    string strName = node.Name;

                    if (strName == "Option")
                    {
                        // A missing child element throws here. Fields read before it keep their
                        // new values, and the catch returns false.
                        nConvertMode = CommonFunction.parseInt(node["ConvertMode"].InnerText);
                        nHeightFittingMode = CommonFunction.parseInt(node["HeightFittingMode"].InnerText);
                        nMode_SevenPar = CommonFunction.parseInt(node["Mode_SevenPar"].InnerText);
                        nMode_FourPar = CommonFunction.parseInt(node["Mode_FourPar"].InnerText);
                        dLimitH = CommonFunction.parseDouble(node["LimitH"].InnerText);
                        dLimitV = CommonFunction.parseDouble(node["LimitV"].InnerText);
                    }                    
                }
            }
        }
        catch (Exception ex)
        {
            return false;
        }
        return true;
    }
    
}
