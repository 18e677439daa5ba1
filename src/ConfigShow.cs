/*
 * Keeps one shared set of display settings: four view values (a content mode, a type, a code
 * string and a last-point count) and eight flags for whether each point category is shown. They
 * are saved to and loaded from DisplayConfig.cfg under the program-wide config path. The XML is
 * laid out as HEAD > View_Config with Ver, Display and EnablePoint sections. getInstance only
 * creates the object, and the getters and setters change memory only. Callers run LoadConfig to
 * read the file and SaveConfig to write it.
 */
using System;
using System.Xml;
using Norrarix.Common;

public class ConfigShow
{
    private static ConfigShow mConfig;



    /// <summary>
    /// All eight flags start true, and initConfig never touches them. So a LoadConfig that finds no
    /// file, or no EnablePoint section, leaves them at their current values.
    /// </summary>
    private bool bEnableAssistantPoint = true;

    private bool bEnableSurveyPoint = true;

    private bool bEnableControlPoint = true;

    private bool bEnableInputPoint = true;

    private bool bEnableCalculatePoint = true;

    private bool bEnableStakeoutPoint = true;

    private bool bEnableScreenPoint = true;

    private bool bEnableBasePoint = true;

    /// <summary>
    /// getContent and setContent read and write this field, and it is saved under the Content
    /// element. It starts at 0 and mnType starts at 2, matching initConfig.
    /// </summary>
    private int mnMode;
    private int mnType = 2;
    private string mstrCode = "";
    private int mnLastPtCount = 100;

    public static ConfigShow getInstance()
    {
        if (mConfig == null)
        {
            mConfig = new ConfigShow();
        }
        return mConfig;
    }

    /// <summary>
    /// Restores the four view values to their field defaults but leaves all eight enable flags
    /// unchanged. LoadConfig calls it before reading anything.
    /// </summary>
    public void initConfig()
    {
        mnMode = 0;
        mnType = 2;
        mstrCode = "";
        mnLastPtCount = 100;
    }

    //setter
    public void setContent(int Content)
    {
        mnMode = Content;
    }
    public void setType(int Type)
    {
        mnType = Type;
    }
    public void setCode(string Code)
    {
        mstrCode = Code;
    }
    public void setLastPtCount(int LastPtCount)
    {
        mnLastPtCount = LastPtCount;
    }

    //getter
    public int getContent()
    {
        return mnMode;
    }
    public int getType()
    {
        return mnType;
    }
    public string getCode()
    {
        return mstrCode;
    }
    public int getLastPtCount()
    {
        return mnLastPtCount;
    }


    //是否显示辅助点
    public bool isEnableAssistantPoint()
    {
        return bEnableAssistantPoint;
    }

    public void setEnableAssistantPoint(bool bEnable)
    {
        bEnableAssistantPoint = bEnable;
    }


    //是否显示碎部点
    public bool isEnableSurveyPoint()
    {
        return bEnableSurveyPoint;
    }
    public void setEnableSurveyPoint(bool bEnable)
    {
        bEnableSurveyPoint = bEnable;
    }

    //是否显示控制点
    public bool isEnableControlPoint()
    {
        return bEnableControlPoint;
    }
    public void setEnableControlPoint(bool bEnable)
    {
        bEnableControlPoint = bEnable;
    }


    //是否显示已知点
    public bool isEnableInputPoint()
    {
        return bEnableInputPoint;
    }
    public void setEnableInputPoint(bool bEnable)
    {
        bEnableInputPoint = bEnable;
    }

    //是否显示计算点
    public bool isEnableCalculatePoint()
    {
        return bEnableCalculatePoint;
    }
    public void setEnableCalculatePoint(bool bEnable)
    {
        bEnableCalculatePoint = bEnable;
    }


    //是否显示放样点
    public bool isEnableStakeoutPoint()
    {
        return bEnableStakeoutPoint;
    }
    public void setEnableStakeoutPoint(bool bEnable)
    {
        bEnableStakeoutPoint = bEnable;
    }


    //是否显示屏幕点
    public bool isEnableScreenPoint()
    {
        return bEnableScreenPoint;
    }
    public void setEnableScreenPoint(bool bEnable)
    {
        bEnableScreenPoint = bEnable;
    }

    //是否显示基准点
    public bool isEnableBasePoint()
    {
        return bEnableBasePoint;
    }
    public void setEnableBasePoint(bool bEnable)
    {
        bEnableBasePoint = bEnable;
    }

    public bool SaveConfig()
    {
        // Uses the program config path, so these settings are shared across projects. No file is
        // deleted beforehand, and the write goes through CommonFunction.SaveXmlFile.
        String path = ProjectManage.GetInstance().getProgramConfigPath() + "/DisplayConfig.cfg";

        try
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("HEAD");
            doc.AppendChild(root);

            XmlElement head = doc.CreateElement("View_Config");
            root.AppendChild(head);

            XmlElement subHead;
            subHead = doc.CreateElement("Ver");
            // The version text is fixed, and LoadConfig skips the Ver element entirely.
            subHead.InnerText = "1.0.1.1";
            head.AppendChild(subHead);



            XmlElement points = doc.CreateElement("Display");
            head.AppendChild(points);

            subHead = doc.CreateElement("Content");
            // Numbers become text through string concatenation, using the current culture's
            // default formatting. LoadConfig parses them back with CommonFunction.parseInt.
            subHead.InnerText = "" + getContent();
            points.AppendChild(subHead);

            subHead = doc.CreateElement("Type");
            subHead.InnerText = "" + getType();
            points.AppendChild(subHead);

            subHead = doc.CreateElement("Code");
            subHead.InnerText = (getCode());
            points.AppendChild(subHead);

            subHead = doc.CreateElement("LastPtCount");
            subHead.InnerText = "" + getLastPtCount();
            points.AppendChild(subHead);






            XmlElement enablePoint = doc.CreateElement("EnablePoint");
            head.AppendChild(enablePoint);

            subHead = doc.CreateElement("EnableAssistantPoint");
            // Each flag is written as "1" or "0".
            subHead.InnerText = bEnableAssistantPoint ? "1" : "0";
            enablePoint.AppendChild(subHead);

            subHead = doc.CreateElement("EnableSurveyPoint");
            subHead.InnerText = bEnableSurveyPoint ? "1" : "0";
            enablePoint.AppendChild(subHead);

            subHead = doc.CreateElement("EnableControlPoint");
            subHead.InnerText = bEnableControlPoint ? "1" : "0";
            enablePoint.AppendChild(subHead);


            subHead = doc.CreateElement("EnableInputPoint");
            subHead.InnerText = bEnableInputPoint ? "1" : "0";
            enablePoint.AppendChild(subHead);

            subHead = doc.CreateElement("EnableCalculatePoint");
            subHead.InnerText = bEnableCalculatePoint ? "1" : "0";
            enablePoint.AppendChild(subHead);

            subHead = doc.CreateElement("EnableStakeoutPoint");
            subHead.InnerText = bEnableStakeoutPoint ? "1" : "0";
            enablePoint.AppendChild(subHead);

            subHead = doc.CreateElement("EnableScreenPoint");
            subHead.InnerText = bEnableScreenPoint ? "1" : "0";
            enablePoint.AppendChild(subHead);

            subHead = doc.CreateElement("EnableBasePoint");
            subHead.InnerText = bEnableBasePoint ? "1" : "0";
            enablePoint.AppendChild(subHead);

            CommonFunction.SaveXmlFile(doc, path);
        }
        catch (Exception e)
        {
            return false;
        }

        return true;
    }

    public bool LoadConfig()//加载配置
    {
        // The four view values are reset before anything else, so a missing file returns false
        // with those defaults while the flags keep their current state.
        initConfig();
        string path = ProjectManage.GetInstance().getProgramConfigPath() + "/DisplayConfig.cfg";

        if (!System.IO.File.Exists(path))
            return false;


        try
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);

            // Only the document element's first child is examined, and it must be View_Config; the
            // root's own name is not compared. Display and EnablePoint may appear in either order,
            // and an absent section leaves its values as they were.
            XmlNode root = doc.DocumentElement.FirstChild;

            if (root != null && root.Name == ("View_Config"))
            {
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node != null)
                    {
                        String name = node.Name;

                        if (name == ("Display"))
                        {
                            // Display children are read by name through the setters. If one is
                            // missing, the indexer gives null and the InnerText access throws.
                            // LoadConfig then returns false, and the values set before the missing
                            // child are kept.
                            setContent(CommonFunction.parseInt(node["Content"].InnerText));
                            setType(CommonFunction.parseInt(node["Type"].InnerText));
                            setCode(node["Code"].InnerText);
                            setLastPtCount(CommonFunction.parseInt(node["LastPtCount"].InnerText));

                            continue;
                        }
                        else if (name == ("EnablePoint"))
                        {
                            // A flag is true only when its text parses to exactly 1. For example,
                            // "1" gives true, while "0" or "2" give false.
                            bEnableAssistantPoint = (CommonFunction.parseInt(node["EnableAssistantPoint"].InnerText) == 1);
                            bEnableSurveyPoint = (CommonFunction.parseInt(node["EnableSurveyPoint"].InnerText) == 1);
                            bEnableControlPoint = (CommonFunction.parseInt(node["EnableControlPoint"].InnerText) == 1);
                            bEnableInputPoint = (CommonFunction.parseInt(node["EnableInputPoint"].InnerText) == 1);
                            bEnableCalculatePoint = (CommonFunction.parseInt(node["EnableCalculatePoint"].InnerText) == 1);
                            bEnableStakeoutPoint = (CommonFunction.parseInt(node["EnableStakeoutPoint"].InnerText) == 1);
                            bEnableScreenPoint = (CommonFunction.parseInt(node["EnableScreenPoint"].InnerText) == 1);
                            bEnableBasePoint = (CommonFunction.parseInt(node["EnableBasePoint"].InnerText) == 1);

                            continue;
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            return false;
        }

        return true;
    }
}
