/*
 * Keeps one shared set of map-conversion settings (a version string, a centre coordinate and a
 * scale) and saves and loads them as XML in the current project's config directory. getInstance
 * builds the instance on demand with defaults: an empty version, a new xyhCoord and scale 0.8.
 * resetConfig swaps in a fresh default instance. LoadConfig lays values from MapConvert.cfg over
 * whatever the instance already holds. SaveConfig writes HEAD > MapConfig containing Ver, StartCor
 * and Scale.
 */
using System;
using System.Xml;
using Norrarix.Common;

public class ConfigMapConvert
{
    private static ConfigMapConvert mConfig;

    private string strVer = "";
    private xyhCoord CenterCoord = new xyhCoord();
    private double dScale = 0.8;

    public static ConfigMapConvert getInstance()
    {
        if (mConfig == null)
        {
            mConfig = new ConfigMapConvert();
        }
        return mConfig;
    }
    /// <summary>
    /// Drops the current instance and builds a new one at once, so later getInstance calls see
    /// defaults. References obtained earlier still point to the old object.
    /// </summary>
    public static void resetConfig()
    {
        mConfig = null;
        getInstance();
    }
    public string getVer()
    {
        return strVer;
    }
    public void setVer(string ver)
    {
        strVer = ver;
    }
    public xyhCoord getCenterCoord()
    {
        return CenterCoord;
    }
    public void setCenterCoord(xyhCoord centerCoord)
    {
        CenterCoord = centerCoord;
    }
    public double getScale()
    {
        return dScale;
    }
    public void setScale(double scale)
    {
        dScale = scale;
    }

    /// <summary>
    /// Fields are not reset before reading, so any element absent from the file keeps its current
    /// value. The root's first child must be MapConfig, or nothing is read and true is returned.
    /// </summary>
    public bool LoadConfig()//加载配置
    {
        string path = ProjectManage.GetInstance().getProjectConfigDirectory() + "/MapConvert.cfg";
        if (!System.IO.File.Exists(path))
            return false;

        try
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);

            XmlNode root = doc.DocumentElement.FirstChild;

            if (root != null && root.Name == ("MapConfig"))
            {
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node != null)
                    {
                        string name = node.Name;

                        if (name == ("StartCor"))
                        {
                            // Coorx, Coory and Coorh are looked up by name. If one is missing, the
                            // indexer returns null and the InnerText read throws, so LoadConfig
                            // returns false with the earlier fields already assigned.
                            CenterCoord.dx = CommonFunction.parseDouble(node["Coorx"].InnerText);
                            CenterCoord.dy = CommonFunction.parseDouble(node["Coory"].InnerText);
                            CenterCoord.dh = CommonFunction.parseDouble(node["Coorh"].InnerText);

                            continue;
                        }
                        else if (name == ("Ver"))
                        {
                            strVer = node.InnerText;

                            continue;
                        }
                        else if (name == ("Scale"))
                        {
                            dScale = CommonFunction.parseDouble((node.InnerText));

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
        string path = ProjectManage.GetInstance().getProjectConfigDirectory() + "/MapConvert.cfg";
        if (System.IO.File.Exists(path))
        {
            System.IO.File.Delete(path);
        }

        // Only IOException is caught below. Any other exception thrown while building or saving
        // the document reaches the caller instead of becoming false.
        try
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("HEAD");
            doc.AppendChild(root);

            XmlElement head = doc.CreateElement("MapConfig");
            root.AppendChild(head);

            /////////版本////////
            XmlElement subHead;
            subHead = doc.CreateElement("Ver");
            subHead.InnerText = strVer;
            head.AppendChild(subHead);



            XmlElement points = doc.CreateElement("StartCor");
            head.AppendChild(points);

            subHead = doc.CreateElement("Coorx");
            // Convert.ToString formats with the current culture, and LoadConfig reads the values
            // back through CommonFunction.parseDouble.
            subHead.InnerText = Convert.ToString(CenterCoord.dx);
            points.AppendChild(subHead);

            subHead = doc.CreateElement("Coory");
            subHead.InnerText = Convert.ToString(CenterCoord.dy);
            points.AppendChild(subHead);

            subHead = doc.CreateElement("Coorh");
            subHead.InnerText = Convert.ToString(CenterCoord.dh);
            points.AppendChild(subHead);


            XmlElement sScale = doc.CreateElement("Scale");
            sScale.InnerText = Convert.ToString(dScale);
            head.AppendChild(sScale);



            doc.Save(path);
        }
        catch (System.IO.IOException e)
        {
            return false;
        }

        return true;
    }
}
