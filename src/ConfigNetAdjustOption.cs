/*
 * Keeps the network-adjustment processing options in one shared instance and stores them as XML
 * under the program-wide config path, not a project folder. The first getInstance call creates the
 * instance and immediately runs LoadConfig. setProcessOption copies five fields in and saves
 * straight away, so changes made through it reach the file without a separate SaveConfig call. The
 * file has a WORK root holding a NetAdjustOption group with one element per option.
 */
using System;
using System.Xml;
using Norrarix.Common;

public class ConfigNetAdjustOption
{
    private static ConfigNetAdjustOption mConfig;
    private Static_NetAdjustConfig processOption = new Static_NetAdjustConfig();

    public static ConfigNetAdjustOption getInstance()
    {
        if (mConfig == null)
        {
            mConfig = new ConfigNetAdjustOption();
            // The result is ignored, so if the file is missing or unreadable, the instance still
            // exists with whatever LoadConfig left in processOption.
            mConfig.LoadConfig();
        }
        return mConfig;
    }

    //getter
    public Static_NetAdjustConfig getProcessOption()
    {
        return processOption;
    }

    //setter
    public void setProcessOption(Static_NetAdjustConfig option)
    {
        // Only these five fields are copied and written. SaveConfig's result is discarded, so a
        // failed write is not reported to the caller even though the options in memory have
        // changed.
        processOption.NumOfIteration = option.NumOfIteration;
        processOption.FreeAjustType = option.FreeAjustType;
        processOption.HeightFitMod = option.HeightFitMod;
        processOption.SignificaceLevel = option.SignificaceLevel;
        processOption.BSStdLoef = option.BSStdLoef;
        SaveConfig();
    }

    public bool LoadConfig()//加载配置
    {
        // Reset to a new default value first, so an option missing from the file ends at its
        // default rather than at the previous value.
        processOption = new Static_NetAdjustConfig();
        string path = ProjectManage.GetInstance().getProgramConfigPath() + "/NetAdjust_Config.cfg";
        if (!System.IO.File.Exists(path))
            return false;


        try
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);

            // The document element's name is not checked. Its first child must be NetAdjustOption,
            // or nothing is read and true is returned.
            XmlNode root = doc.DocumentElement.FirstChild;

            if (root != null && root.Name == ("NetAdjustOption"))
            {
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node != null)
                    {
                        String name = node.Name;

                        // Options are matched by element name, so their order in the file does not
                        // matter and unknown elements are skipped. A repeated element overwrites
                        // the earlier one.
                        if (name == ("NumOfIteration"))
                        {
                            processOption.NumOfIteration = CommonFunction.parseInt(node.InnerText);

                            continue;
                        }

                        if (name == ("FreeAjustType"))
                        {
                            processOption.FreeAjustType = CommonFunction.parseInt(node.InnerText);

                            continue;
                        }

                        if (name == ("HeightFitMod"))
                        {
                            // HeightFitMod is stored as the enum's integer value. For example, "1"
                            // becomes (HFixEnum)1 here, and SaveConfig writes it back through an
                            // int cast.
                            processOption.HeightFitMod = (HFixEnum)CommonFunction.parseInt(node.InnerText);

                            continue;
                        }

                        if (name == ("SignificaceLevel"))
                        {
                            processOption.SignificaceLevel = CommonFunction.parseDouble(node.InnerText);

                            continue;
                        }

                        if (name == ("BSStdLoef"))
                        {
                            processOption.BSStdLoef = CommonFunction.parseDouble(node.InnerText);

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

    public bool SaveConfig()
    {
        // Unlike ConfigControlLevel and ConfigMapConvert, no existing file is deleted first; the
        // write is left to CommonFunction.SaveXmlFile.
        String path = ProjectManage.GetInstance().getProgramConfigPath() + "/NetAdjust_Config.cfg";

        try
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("WORK");
            doc.AppendChild(root);

            XmlElement group = doc.CreateElement("NetAdjustOption");
            root.AppendChild(group);

            XmlElement sub;
            sub = doc.CreateElement("NumOfIteration");
            sub.InnerText = StringFunction.valueOf(processOption.NumOfIteration);
            group.AppendChild(sub);

            sub = doc.CreateElement("FreeAjustType");
            sub.InnerText = StringFunction.valueOf(processOption.FreeAjustType);
            group.AppendChild(sub);

            sub = doc.CreateElement("HeightFitMod");
            sub.InnerText = StringFunction.valueOf((int)processOption.HeightFitMod);
            group.AppendChild(sub);

            sub = doc.CreateElement("SignificaceLevel");
            sub.InnerText = StringFunction.valueOf(processOption.SignificaceLevel);
            group.AppendChild(sub);

            sub = doc.CreateElement("BSStdLoef");
            sub.InnerText = StringFunction.valueOf(processOption.BSStdLoef);
            group.AppendChild(sub);

            CommonFunction.SaveXmlFile(doc, path);
        }
        catch (Exception e)
        {
            return false;
        }
        return true;
    }
}
