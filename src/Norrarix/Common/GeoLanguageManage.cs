/*
 * Looks up user-interface strings and images by key for the current language, falls back to a
 * default set, and records new keys with their default text in the default strings file.
 * LanguageXmlStrings mirrors one resources XML file of named string elements in an in-memory table
 * and writes every change back to disk. LanguageManage holds two of them, one for the configured
 * locale and one for the default folder, and loads both lazily on the first getString call.
 * initLanguage registers default strings, has each form panel register its own, then merges the
 * default file into the current locale's file. AutoSizeFormClass records a form's control bounds
 * once and later rescales them to the form's new size.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;

using System.Windows.Forms;

using System.Drawing;

using System.IO;



using System.Drawing.Imaging;
using Norrarix.Common;
using System.Drawing.Drawing2D;


using Norrarix.CoordSystem;
using VelvaLin;
using geo.basic.widget;
namespace Norrarix.Common
{
    /// <summary>
    /// Wraps one strings file. openXmlFile must run first: until then set does nothing and get
    /// returns null for every key.
    /// </summary>
    class LanguageXmlStrings
    {
        private XmlDocument mXmlDocument;

        public bool openXmlFile(string strFilePath)
        {
            // A repeat call for the current path keeps the loaded document and table as they are,
            // so changes made on disk since then are not picked up.
            if (mstrFilePath.Equals(strFilePath))
            {
                return true;
            }
            mXmlDocument = new XmlDocument();
            // With no resolver, the load fetches no external DTDs or entities.
            mXmlDocument.XmlResolver = null;
            if (System.IO.File.Exists(strFilePath))
            {
                mXmlDocument.Load(strFilePath);
            }
            else
            {
                // A missing file yields an empty document holding only the declaration and the
                // resources root; it stays in memory until the first set saves it.
                XmlDeclaration xmldecl;
                xmldecl = mXmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
                mXmlDocument.AppendChild(xmldecl);
                XmlNode root = mXmlDocument.CreateElement("resources");
                mXmlDocument.AppendChild(root);
            }
            mstrFilePath = strFilePath;
            mValueHashMap.Clear();
            XmlNodeList nodeList = mXmlDocument.SelectNodes("/resources/string");
            if (nodeList != null)
            {
                foreach (XmlNode node in nodeList)
                {
                    // Hashtable.Add throws if two string elements share a name, so names must be
                    // unique within the file.
                    mValueHashMap.Add(node.Attributes["name"].Value, node.InnerText);
                }
            }

            return true;
        }
        public string get(string strKey)
        {
            // The Hashtable indexer gives null for an absent key, and callers treat that as
            // missing.
            return (string)mValueHashMap[strKey];
        }
        public void set(string strKey, string strValue)
        {
            if (mXmlDocument == null)
            {
                return;
            }
            XmlNodeList nodeList = mXmlDocument.SelectNodes("/resources/string");
            if (nodeList != null)
            {
                // Updates the first matching element in place, or else appends a new one; either
                // way the whole document is saved to the path it was loaded from, so each call
                // writes the file.
                foreach (XmlNode node in nodeList)
                {
                    if (node.Attributes["name"].Value.Equals(strKey))
                    {
                        node.InnerText = strValue;
                        mValueHashMap[strKey] = strValue;
                        mXmlDocument.Save(mstrFilePath);
                        return;
                    }

                }
            }

            XmlNode root = mXmlDocument.SelectSingleNode("resources");
            XmlElement addElement = mXmlDocument.CreateElement("string");
            addElement.SetAttribute("name", strKey);
            addElement.InnerText = strValue;
            root.AppendChild(addElement);
            mValueHashMap.Add(strKey, strValue);
            mXmlDocument.Save(mstrFilePath);
        }
        /// <summary>
        /// Merges this document's strings into another file: entries already in the target keep
        /// their text, and only names the target lacks are appended. For a target holding a and b
        /// and a source holding b and c, the result holds a, the target's b, and c.
        /// </summary>
        public void saveAsXmlFile(string strFilePath)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            if (System.IO.File.Exists(strFilePath))
            {
                document.Load(strFilePath);
            }
            else
            {
                XmlDeclaration xmldecl;
                xmldecl = document.CreateXmlDeclaration("1.0", "utf-8", null);
                document.AppendChild(xmldecl);
                XmlNode root = document.CreateElement("resources");
                document.AppendChild(root);
            }

            XmlNodeList nodeList = mXmlDocument.SelectNodes("/resources/string");
            if (nodeList != null)
            {
                foreach (XmlNode node in nodeList)
                {
                    string strKey = node.Attributes["name"].Value;
                    string strValue = node.InnerText;
                    bool bAdd = true;
                    // The target is searched again for every source entry, so the cost grows with
                    // the product of the two entry counts.
                    XmlNodeList nodeListLocal = document.SelectNodes("/resources/string");
                    if (nodeListLocal != null)
                    {
                        foreach (XmlNode localNode in nodeListLocal)
                        {
                            if (localNode.Attributes["name"].Value.Equals(strKey))
                            {
                                bAdd = false;
                                break;

                            }
                        }
                    }
                    if (bAdd)
                    {
                        XmlNode root = document.SelectSingleNode("resources");
                        XmlElement addElement = document.CreateElement("string");
                        addElement.SetAttribute("name", strKey);
                        addElement.InnerText = strValue;
                        root.AppendChild(addElement);
                    }
                }
            }
            document.Save(strFilePath);

        }

        private string mstrFilePath="";
        private Hashtable mValueHashMap = new Hashtable();
    }

    public class LanguageManage
    {
        public static void loadXmlLanguage()
        {
            // The locale manager also serves as the loaded flag that getString tests, so it is
            // created only here.
            if (mXmlStringsManager == null)
            {
                mXmlStringsManager = new LanguageXmlStrings();
            }
            string strFileName = string.Format("{0}\\res\\values-{1}\\strings.xml",
                System.AppDomain.CurrentDomain.BaseDirectory,
                ConfigSystem.getInstance().getLanguageType().getLanguageLocale());
            // If the language setting has changed, a new call loads the new locale file because
            // its path differs; an unchanged path is skipped by openXmlFile.
            mXmlStringsManager.openXmlFile(strFileName);

            strFileName = string.Format("{0}\\res\\values\\strings.xml",
                System.AppDomain.CurrentDomain.BaseDirectory);
            mXmlDefaultStringsManager.openXmlFile(strFileName);
        }
        public static Image getResImage(String strResFile)
        {
            // The cache key includes the locale, so the same file name is cached once per
            // language.
            string strKey = string.Format("{0}_{1}", ConfigSystem.getInstance().getLanguageType().getLanguageLocale(), strResFile);
            Image image = (Image)mImageHashMap[strKey];
            if (image != null)
            {
                return image;
            }

            string strFilePath = string.Format("{0}\\res\\drawable-{1}\\{2}", System.AppDomain.CurrentDomain.BaseDirectory,
                ConfigSystem.getInstance().getLanguageType().getLanguageLocale(),
                strResFile);
            // Falls back from the locale's drawable folder to the shared one, and returns null
            // when neither folder has the file.
            if (!System.IO.File.Exists(strFilePath))
            {
                strFilePath = string.Format("{0}\\res\\drawable\\{1}", System.AppDomain.CurrentDomain.BaseDirectory, strResFile);
            }

            if (!System.IO.File.Exists(strFilePath))
            {
                return null;
            }

            // Read through the runtime's file layer, as File.Exists above: Image.FromFile hands
            // the path to GDI+ unchanged, and on a host whose paths take '/' (Mono with
            // MONO_IOMAP=all) GDI+ finds no file at the '\' path and reports OutOfMemory. The
            // image keeps its memory stream for as long as it lives; the file is not held open.
            image = Image.FromStream(new MemoryStream(File.ReadAllBytes(strFilePath)));
            // Every later caller receives this same cached instance, so callers share the image
            // rather than own it.
            mImageHashMap.Add(strKey, image);
            return image;
        }
        /// <summary>
        /// Disposes each cached image but leaves its entry in the table, so a later getResImage for
        /// the same key returns the disposed object.
        /// </summary>
        public static void DisposeAllImage()
        {
            foreach (DictionaryEntry temp in mImageHashMap)
            {
                Image image = (Image)temp.Value;
                image.Dispose();
            }
        }
        /// <summary>
        /// Fills the strings file as a side effect. When neither the locale file nor the default
        /// file has a non-empty value, strDefaultValue is returned and also written into the
        /// default strings file. If only the locale file lacks the key, the default file's value
        /// wins over strDefaultValue and nothing is written.
        /// </summary>
        public static string getString(string strKey, string strDefaultValue)
        {
            if (mXmlStringsManager == null)
            {
                loadXmlLanguage();
            }
            string strValue = getString(strKey);
            if (strValue == null || strValue == "")
            {
                strValue = strDefaultValue;
                mXmlDefaultStringsManager.set(strKey, strDefaultValue);
            }
            return strValue;
        }

        /// <summary>
        /// Tries the locale file first, then the default file when the locale value is null or
        /// empty; a key absent from both yields an empty string, never null.
        /// </summary>
        public static string getString(string strKey)
        {
            if (mXmlStringsManager == null)
            {
                loadXmlLanguage();
            }

            string strValue = mXmlStringsManager.get(strKey);
            if (strValue == null || strValue == "")
            {
                strValue = mXmlDefaultStringsManager.get(strKey);
                if (strValue == null)
                {
                    strValue = "";
                }
            }

            return strValue;
            
        }


        /// <summary>
        /// Creates the locale folder when needed and merges the default strings into it.
        /// Translations already there are kept, and only new keys arrive with their default text.
        /// </summary>
        public static void exportLanguage(eLanguageType lanauageType)
        {
            string strLanguagePath = string.Format("{0}\\res\\values-{1}", System.AppDomain.CurrentDomain.BaseDirectory,
                (new LanguageType(lanauageType)).getLanguageLocale());
            if (!System.IO.Directory.Exists(strLanguagePath))
            {
                System.IO.Directory.CreateDirectory(strLanguagePath);
            }
            mXmlDefaultStringsManager.saveAsXmlFile(strLanguagePath + "\\strings.xml");
        }

        /// <summary>
        /// Each getString call with a default registers that key in the default file if it is new.
        /// The forms are built only so that their initLanguageString can register their own keys,
        /// and the objects are then dropped. All registration has to finish before the final
        /// exportLanguage, which copies the collected defaults into the current language's file.
        /// </summary>
        public static void initLanguage()
        {
            LanguageManage.getString("button_prompt", "提示");
            LanguageManage.getString("button_ok", "确定");
            LanguageManage.getString("button_cancle", "取消");
            LanguageManage.getString("button_close", "关闭");
            LanguageManage.getString("button_exit", "退出");

            LanguageManage.getString("button_next", "下一步");
            LanguageManage.getString("button_finish", "完成");

            LanguageManage.getString("button_select_none", "全不选");
            LanguageManage.getString("button_select_all", "全选");
            LanguageManage.getString("button_add", "添加");
            LanguageManage.getString("button_edit", "编辑");
            LanguageManage.getString("button_input", "输入");
            LanguageManage.getString("button_import", "导入");
            LanguageManage.getString("button_export", "导出");
            LanguageManage.getString("button_save_as", "另存为");
            // This second registration of button_export finds the key already present and writes
            // nothing.
            LanguageManage.getString("button_export", "导出");
            LanguageManage.getString("button_select", "选择");
            LanguageManage.getString("button_delete", "删除");
            LanguageManage.getString("button_setting", "设置");
            LanguageManage.getString("button_min", "最小化");
            LanguageManage.getString("button_max", "最大化");
            LanguageManage.getString("button_restore", "还原");
            LanguageManage.getString("button_hide", "隐藏");
            LanguageManage.getString("button_shrink", "收起");
            LanguageManage.getString("button_expand", "展开");
            LanguageManage.getString("button_zoom_all", "全图显示");
            LanguageManage.getString("button_option", "选项");
            LanguageManage.getString("button_calculate", "计算");

            LanguageManage.getString("string_auto", "自动");
            LanguageManage.getString("string_over_limit", "超限");
            LanguageManage.getString("string_qualified", "合格");
            LanguageManage.getString("string_unqualified", "不合格");
            LanguageManage.getString("string_yes", "是");
            LanguageManage.getString("string_no", "否");
            LanguageManage.getString("string_none", "无");
            LanguageManage.getString("string_unsolved", "未解算");
            LanguageManage.getString("string_solving", "解算中");
            LanguageManage.getString("string_unkown", "未知");
            LanguageManage.getString("string_succeed", "成功");
            LanguageManage.getString("string_failed", "失败");
            LanguageManage.getString("string_use", "是否使用");
            LanguageManage.getString("string_use_defalut", "自定义");
            LanguageManage.getString("string_fixed_error", "固定误差(mm)");

            LanguageManage.getString("string_not_limited", "不限制");
            LanguageManage.getString("string_data_input", "数据导入");
            LanguageManage.getString("string_read_loading", "读取中..");

            LanguageManage.getString("string_north", "北坐标");
            LanguageManage.getString("string_east", "东坐标");
            LanguageManage.getString("string_height", "高程");
            LanguageManage.getString("string_latitude", "纬度");
            LanguageManage.getString("string_longitude", "经度");
            LanguageManage.getString("string_altitude", "大地高");

            LanguageManage.getString("string_X", "空间X");
            LanguageManage.getString("string_Y", "空间Y");
            LanguageManage.getString("string_Z", "空间Z");

            LanguageManage.getString("string_prompt_select_item", "请选中编辑数据！");
            LanguageManage.getString("string_prompt_select_delete", "是否确认删除选中数据？");


            LanguageManage.getString("string_font_installation_error", "请以管理员身份运行完成字体安装！");

            LanguageManage.getString("string_open_or_create_project", "请先打开或新建一个项目！");

            MainMenuType.initLanguageString();

            new FromVelvaLinMain().initLanguageString();

            


            new FormPanelProjectMain().initLanguageString();
            new FormPanelProjectNew().initLanguageString();
            new FormPanelProjectList().initLanguageString();
            new FormPanelControlLevelSetting().initLanguageString();
            new FormPanelCoordSystemSetting().initLanguageString();

            new FormPanelProjectInfoBasic(true).initLanguageString();
            new FormPanelProjectInfoControlLevel().initLanguageString();

            new FormPanelSolutionMain().initLanguageString();
            new FormPanelSolutionData().initLanguageString();

            new FormAntennaDetailInfo().initLanguageString();

            new FormPanelAdjustmentReport().initLanguageString();
            new FormPanelAntennaDetailInfo().initLanguageString();
            new FormPanelBaseLineDataList().initLanguageString();
            new FormPanelColsedRingList().initLanguageString();
            new FormPanelEditDataItem().initLanguageString();
            new FormPanelEditDataItemAntenna().initLanguageString();
            new FormPanelEditDataItemCoord().initLanguageString();          
            new FormPanelEphemerisDataList().initLanguageString();
            new FormPanelMarkControlPoint(false).initLanguageString();
            new FormPanelMarkControlPointList().initLanguageString();
            new FormPanelNetAdjustOption().initLanguageString();
            new FormPanelObserveDataList().initLanguageString();
            new FormPanelRepetitionBaseLineList().initLanguageString();
            new FormPanelSatelliteQuality().initLanguageString();
            new FormPanelStaticOption().initLanguageString();
            new FormPanelResultExport().initLanguageString();
            new FormPanelProjectInfoCoordSystem().initLanguageString();
            new FormPanelCoordSystemEllipsoidParam().initLanguageString();
            new FormPanelCoordSystemProjectParam().initLanguageString();
            new FormPanelCoordSystemSevenParam().initLanguageString();
            new FormPanelCoordSystemFourParam().initLanguageString();
            new FormPanelCoordSystemHeightFittingParam().initLanguageString();
            new FormPanelCoordSystemVerticalBalancingParam().initLanguageString();
            new FormPanelCoordSystemGeoidParam().initLanguageString();
            new FormPanelCoordSystemGridParam().initLanguageString();
            new FormPanelCoordSystemCorrectParam().initLanguageString();
            new FormPanelTransformParameter().initLanguageString();
            new FormPanelTransformParameterDataList(null).initLanguageString();
            new FormPanelTransformParameterItem().initLanguageString();
            new FormPanelTransformParameterOption().initLanguageString();
            new FormPanelTransformParameterReport().initLanguageString();
            new FormPanelOptionsGeneralSetting().initLanguageString();
            new FormPanelProgramRegister().initLanguageString();
            new FormPanelProgramFeedback().initLanguageString();
            new FormPanelProgramOptions().initLanguageString();
            new FormPanelProgramUpdate().initLanguageString();
            exportLanguage(ConfigSystem.getInstance().getLanguageType().getLanguageType());
        }

        /// <summary>
        /// Images are keyed by locale and file name and shared by all callers; entries are added
        /// here but never removed.
        /// </summary>
        private static Hashtable mImageHashMap = new Hashtable();
         
        private static LanguageXmlStrings mXmlStringsManager = null;
        /// <summary>
        /// Created up front, unlike the locale manager, because getString with a default may call
        /// set on it; set does nothing until loadXmlLanguage has opened its file.
        /// </summary>
        private static LanguageXmlStrings mXmlDefaultStringsManager = new LanguageXmlStrings();
    }

    /// <summary>
    /// Scales a form's direct child controls in proportion to how much the form's size has changed,
    /// using the bounds captured by controllInitializeSize.
    /// </summary>
    class AutoSizeFormClass
    {
        //声明结构,只记坐标和大小

        public struct controlRect
        {

            public int Left;

            public int Top;

            public int Width;

            public int Height;

        }
        //声明List,记录各个控件的控制

        public List<controlRect> oldCtrl;

        /// <summary>
        /// Entry 0 holds the form's own bounds and entry k holds the k-th control in Controls
        /// order; controls nested inside other controls are not recorded.
        /// </summary>
        public void controllInitializeSize(Form mForm)
        {

            //记录窗体和控件初始坐标和大小

            oldCtrl = new List<controlRect>();

            //添加窗体自身到List第0个

            controlRect cR;

            cR.Left = mForm.Left;

            cR.Top = mForm.Top;

            cR.Width = mForm.Width;

            cR.Height = mForm.Height;

            oldCtrl.Add(cR);

            //获取窗体中控件 并添加到List

            foreach (Control con in mForm.Controls)
            {

                controlRect objCtrl;

                objCtrl.Left = con.Left;

                objCtrl.Top = con.Top;

                objCtrl.Width = con.Width;

                objCtrl.Height = con.Height;

                oldCtrl.Add(objCtrl);

            }

        }

        /// <summary>
        /// Scales from the recorded bounds rather than the current ones, so rounding doesn't build
        /// up over repeated resizes. For a form recorded 800 wide and now 1000 wide, wScale is
        /// 1.25, and a control recorded at Left 40 and Width 200 moves to 50 with width 250.
        /// </summary>
        public void controlAutoSize(Form mForm)
        {
            //没有添加控件 返回

            if (oldCtrl == null || oldCtrl.Count <= 0) return;
            //计算比例

            float wScale = (float)mForm.Width / (float)(oldCtrl[0].Width);

            float hScale = (float)mForm.Height / (float)(oldCtrl[0].Height);


            //声明变量

            int ctrLeft, ctrTop, ctrWidth, ctrHeight;

            //重新定义大小

            int ctrNo = 1;

            // Controls are matched with entries by position, so the collection must keep the order
            // it had when recorded and gain no members; an extra control makes oldCtrl[ctrNo] run
            // past the list and throw.
            foreach (Control con in mForm.Controls)
            {

                ctrLeft = oldCtrl[ctrNo].Left;

                ctrTop = oldCtrl[ctrNo].Top;

                ctrWidth = oldCtrl[ctrNo].Width;

                ctrHeight = oldCtrl[ctrNo].Height;


                // The cast truncates, so a scaled 41.25 becomes 41.
                con.Left = (int)(ctrLeft * wScale);

                con.Top = (int)(ctrTop * hScale);

                con.Width = (int)(ctrWidth * wScale);

                con.Height = (int)(ctrHeight * hScale);

                ctrNo++;

            }
        }
    }
}
