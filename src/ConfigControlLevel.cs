/*
 * Keeps one shared set of control-network level parameters in memory and stores it as XML in the
 * current project's config directory. getInstance creates the instance on first use but reads no
 * file, so callers must run LoadConfig to pick up saved values. The get and set methods touch
 * memory only. SaveConfig writes HEAD > Config, holding a Ver element and a ControlLevelParam
 * element with one child per field. LoadConfig reads those same children back by name. Exceptions
 * raised inside either method's try block come back as false.
 */
using System;
using System.Xml;
using Norrarix.Common;

public class ConfigControlLevel
{
    private static ConfigControlLevel mConfig;
    /// <summary>
    /// Starts as a default-constructed value. LoadConfig replaces it with a new one before parsing,
    /// so a load that finds no file leaves defaults here.
    /// </summary>
    private VelvaLin.tagControlLevelParameter mControlLevelParameter = new VelvaLin.tagControlLevelParameter();              //控制网等级参数

	public static ConfigControlLevel getInstance()
    {
        if (mConfig == null)
        {
            mConfig = new ConfigControlLevel();
        }
        return mConfig;
    }

    /// <summary>
    /// Copies the ten persisted fields from parameter one at a time onto the held value instead of
    /// keeping parameter itself. A field added to the parameter type must also be added here, in
    /// SaveConfig and in LoadConfig to survive a save and load.
    /// </summary>
    public void setControlLevelParameter(VelvaLin.tagControlLevelParameter parameter)
    {
        mControlLevelParameter.strName = parameter.strName;
        mControlLevelParameter.dFixedError = parameter.dFixedError;
        mControlLevelParameter.dRelativelyError = parameter.dRelativelyError;
        mControlLevelParameter.dAverageLength = parameter.dAverageLength;
        mControlLevelParameter.dHorizontalComponentError = parameter.dHorizontalComponentError;
        mControlLevelParameter.dVerticalComponentError = parameter.dVerticalComponentError;
        mControlLevelParameter.dWeakestBaselineProportionalError = parameter.dWeakestBaselineProportionalError;
        mControlLevelParameter.nMeasurementSpecification = parameter.nMeasurementSpecification;
        mControlLevelParameter.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent = parameter.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent;
        mControlLevelParameter.dSynchronizerRing_RelativeClosureErrorofTotalLength = parameter.dSynchronizerRing_RelativeClosureErrorofTotalLength;
    }
    public VelvaLin.tagControlLevelParameter getControlLevelParameter()
    {
        return mControlLevelParameter;
    }

    public bool SaveConfig()
    {
        // The file sits in the per-project config directory, so saved values follow the open
        // project. LoadConfig builds the same path.
        string path = ProjectManage.GetInstance().getProjectConfigDirectory() + "/ControlLevelConfig.cfg";

        if (System.IO.File.Exists(path))
        {
            System.IO.File.Delete(path);
        }

        try
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("HEAD");
            doc.AppendChild(root);

            XmlElement head = doc.CreateElement("Config");
            root.AppendChild(head);

            XmlElement subHead;
            subHead = doc.CreateElement("Ver");
            // The version text is fixed rather than taken from a field, and LoadConfig never reads
            // it.
            subHead.InnerText = "1.0.1.1";
            head.AppendChild(subHead);



            XmlElement points = doc.CreateElement("ControlLevelParam");
            head.AppendChild(points);

            subHead = doc.CreateElement("Name");
            subHead.InnerText = mControlLevelParameter.strName;
            points.AppendChild(subHead);

            subHead = doc.CreateElement("FixedError");
            // String concatenation turns each double into text with the current culture's default
            // formatting. LoadConfig turns it back through CommonFunction.parseDouble.
            subHead.InnerText = mControlLevelParameter.dFixedError + "";
            points.AppendChild(subHead);

            subHead = doc.CreateElement("RelativelyError");
            subHead.InnerText = mControlLevelParameter.dRelativelyError + "";
            points.AppendChild(subHead);

            subHead = doc.CreateElement("AverageLength");
            subHead.InnerText = mControlLevelParameter.dAverageLength + "";
            points.AppendChild(subHead);

            subHead = doc.CreateElement("HorizontalComponentError");
            subHead.InnerText = mControlLevelParameter.dHorizontalComponentError + "";
            points.AppendChild(subHead);

            subHead = doc.CreateElement("VerticalComponentError");
            subHead.InnerText = mControlLevelParameter.dVerticalComponentError + "";
            points.AppendChild(subHead);

            subHead = doc.CreateElement("WeakestBaselineProportionalError");
            subHead.InnerText = mControlLevelParameter.dWeakestBaselineProportionalError + "";
            points.AppendChild(subHead);

            subHead = doc.CreateElement("MeasurementSpecification");
            // The enum is stored as its integer value. For example, a value whose underlying
            // number is 2 is written as "2", and LoadConfig casts the parsed 2 back to
            // eSpecificationType.
            subHead.InnerText = ((int)mControlLevelParameter.nMeasurementSpecification) + "";
            points.AppendChild(subHead);

            subHead = doc.CreateElement("SynchronizerRing_RelativeClosureErrorofCoordinateComponent");
            subHead.InnerText = mControlLevelParameter.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent + "";
            points.AppendChild(subHead);

            subHead = doc.CreateElement("SynchronizerRing_RelativeClosureErrorofTotalLength");
            subHead.InnerText = mControlLevelParameter.dSynchronizerRing_RelativeClosureErrorofTotalLength + "";
            points.AppendChild(subHead);


            doc.Save(path);
        }
        catch (Exception e)
        {
            return false;
        }
        return true;
    }

    public bool LoadConfig()//加载配置
    {
        mControlLevelParameter = new VelvaLin.tagControlLevelParameter();
        string path = ProjectManage.GetInstance().getProjectConfigDirectory() + "/ControlLevelConfig.cfg";

        if (!System.IO.File.Exists(path))
        {
            return false;
        }


        try
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);

            // Only the document element's first child is examined, and it must be named Config;
            // the document element's own name is never compared. If that first child has another
            // name, nothing is read and the method still returns true.
            XmlNode root = doc.DocumentElement.FirstChild;

            if (root != null && root.Name == ("Config"))
            {
                foreach (XmlNode node in root.ChildNodes)
                {
                    // Only ControlLevelParam children are read, and Ver and any other sibling are
                    // skipped. If several ControlLevelParam elements appear, the last one's values
                    // remain.
                    if (node != null && node.Name == "ControlLevelParam")
                    {
                            // Each child is fetched by element name, so its order in the file does
                            // not matter. If a child is missing, the indexer yields null and the
                            // InnerText access throws. The catch then returns false, and the
                            // fields assigned before the missing one keep their new values.
                            mControlLevelParameter.strName = node["Name"].InnerText;
                            mControlLevelParameter.dFixedError = CommonFunction.parseDouble(node["FixedError"].InnerText);
                            mControlLevelParameter.dRelativelyError = CommonFunction.parseDouble(node["RelativelyError"].InnerText);
                            mControlLevelParameter.dAverageLength = CommonFunction.parseDouble(node["AverageLength"].InnerText);
                            mControlLevelParameter.dHorizontalComponentError = CommonFunction.parseDouble(node["HorizontalComponentError"].InnerText);
                            mControlLevelParameter.dVerticalComponentError = CommonFunction.parseDouble(node["VerticalComponentError"].InnerText);                  
                            mControlLevelParameter.dWeakestBaselineProportionalError = CommonFunction.parseDouble(node["WeakestBaselineProportionalError"].InnerText);
                            mControlLevelParameter.nMeasurementSpecification = (VelvaLin.eSpecificationType)CommonFunction.parseInt(node["MeasurementSpecification"].InnerText);
                            mControlLevelParameter.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent = CommonFunction.parseDouble(node["SynchronizerRing_RelativeClosureErrorofCoordinateComponent"].InnerText);
                            mControlLevelParameter.dSynchronizerRing_RelativeClosureErrorofTotalLength = CommonFunction.parseDouble(node["SynchronizerRing_RelativeClosureErrorofTotalLength"].InnerText);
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
