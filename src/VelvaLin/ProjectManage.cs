/*
 * Manages projects through one shared instance: GetInstance creates it and loads the
 * recent-project list from forProject.dat in the program's Config folder. createProject and
 * openProject close whatever is open, then write or read the project's .GSW settings through the
 * ProjectConfig base and open the SQLite data file under the project's Data folder. They also
 * reload points and coordinate settings, then move the project to the front of the recent list and
 * rewrite that file. The data-file methods need an open project and swap the database under it.
 * Paths are joined with '\', and toProgramPath adapts them on hosts whose separator is '/'.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Norrarix.Common;

namespace VelvaLin
{
    // 项目属性
    public struct tagProjectItem
    {
        public string strProjectName;						// 项目名称，不包含路径和后缀
        public string strProjectPathName;					// 项目文件名和路径，以*.GSW结尾
        public string strLastTime;							// 最后一次打开项目的时间

        /// <summary>
        /// Drops the last two backslash-separated parts, so "D:\Projects\Job1\Job1.GSW" gives
        /// "D:\Projects", the folder that holds the project folders. A backslash at index 0 does
        /// not count, so a path with none after its first character gives an empty string, and
        /// "D:\Job1.GSW" gives "D:".
        /// </summary>
        public string getProjectPath()
        {
            string strPath = "";
            if (strProjectPathName.LastIndexOf('\\') > 0)
            {
                strPath = strProjectPathName.Substring(0, strProjectPathName.LastIndexOf('\\'));
                if (strPath.LastIndexOf('\\') > 0)
                {
                    strPath = strPath.Substring(0, strPath.LastIndexOf('\\'));
                }
            }
            return strPath;
        }
    }

    public class ProjectManage : ProjectConfig
    {
        /// <summary>
        /// Created by the first GetInstance call, which also runs initializeSurpad, so every later
        /// caller finds the recent list already loaded.
        /// </summary>
        private static ProjectManage mProjectManage = null;

        private bool misOpenProject = false;
        /// <summary>
        /// The root that holds project folders; empty until getProgramProjectPath picks a default,
        /// then replaced by the root of each project that is created or opened.
        /// </summary>
        private string mstrProjectPath = "";								// 项目文件目录，改目录下可以存放多个项目
        /// <summary>
        /// Most recent first: index 0 is what loadLastProject opens, and saveLastProjectName writes
        /// the entries in this order.
        /// </summary>
        private List<tagProjectItem> mProjectItemList = new List<tagProjectItem>();		// 项目文件信息

        public static ProjectManage GetInstance()
        {
            if (mProjectManage == null)
            {
                mProjectManage = new ProjectManage();
                mProjectManage.initializeSurpad();
            }

            return mProjectManage;
        }

        // 初始化设置
        private void initializeSurpad()
        {
            // Also sets the default project root; the Config folder has to exist before
            // forProject.dat can be read or written there.
            mstrProjectPath = getProgramProjectPath();
            IoFileManage.createDirectory(getProgramConfigPath());
            IoFileManage.createDirectory(getProgramDebugPath());

            mProjectItemList.Clear();

            string strFile = getProgramConfigPath() + "\\forProject.dat";
            string[] strLineArray = null;
            try
            {
                // A missing file or folder throws FileNotFoundException or
                // DirectoryNotFoundException, both IOExceptions, so a first run leaves the list
                // empty; exceptions of other types, such as UnauthorizedAccessException, are not
                // caught here.
                strLineArray = File.ReadAllLines(strFile, System.Text.Encoding.GetEncoding("GB2312"));
            }
            catch (IOException)
            {
            }
            if (strLineArray != null)
            {
                tagProjectItem structProjectItem;
                CParseString tempParseString = new CParseString();
                foreach (string strLine in strLineArray)
                {
                    structProjectItem = new tagProjectItem();
                    // Each line is split on ',' into name, full .GSW path and last-open time; the
                    // name and path are written with their commas escaped.
                    tempParseString.split(strLine, ',');
                    structProjectItem.strProjectName = tempParseString.getValueText(0);
                    structProjectItem.strProjectPathName = tempParseString.getValueText(1);
                    // The time column is read raw with getValueString because saveLastProjectName
                    // writes it without toValueText.
                    structProjectItem.strLastTime = tempParseString.getValueString(2);
                    mProjectItemList.Add(structProjectItem);
                }
            }
            return;
        }

        // 载入最后打开的项目
        public bool loadLastProject()
        {
            // Only entry 0 is tried; if its .GSW file is gone, openProject fails and false is
            // returned without trying the older entries.
            if (mProjectItemList.Count <= 0)
            {
                return false;
            }
            return openProject(mProjectItemList[0].strProjectPathName);
        }

        // 获得当前项目路径
        public string getProjectPath()
        {
            return mstrProjectPath;
        }

        // 创建一个新项目，strRemark，strCreateDate格式为2012-08-19 15:34:34
        public bool createProject(string strProjectPath, string strProjectName,
            CoordSystemType systemType, string strOperator,
            string strInstrument, string strRemark, string strCreateTime)
        {
            strProjectPath = toProgramPath(strProjectPath);
            // An existing folder with this name makes the call fail before anything is closed or
            // written.
            if (System.IO.Directory.Exists(strProjectPath + "\\" + strProjectName))
            {
                return false;
            }

            IoFileManage.createDirectory(strProjectPath + "\\" + strProjectName);

            // From here on the previous project is closed, so a failure at SaveConfig leaves no
            // project open.
            closeProject();

            setProjectName(strProjectName);
            setOperator(strOperator);
            setInstrument(strInstrument);
            setRemark(strRemark);
            setCreateTime(strCreateTime);
            setDateFileName(strProjectName + ".PD");
            setUseCoordSystemType(systemType);

            // A new project starts with its coordinate-system parameters unencrypted and every
            // RTCM input empty.
            setCoordinateSystemParEncrypt(false);
            setRtcmInputEllipsoid("");
            setRtcmInputProjectPar("");
            setRtcmInputSevenPar("");
            setRtcmInputFourPar("");
            setRtcmInputHeightFitting("");
            setRtcmInputVerticalPar("");
            setRtcmInputCorrectPar("");
            setRtcmInputGeoidPar("");

            // The settings file sits in a folder named after the project: root "D:\Projects" and
            // name "Job1" give "D:\Projects\Job1\Job1.GSW".
            string strProjectPathNameFile = strProjectPath + "\\" + strProjectName + "\\" + strProjectName + ".GSW";
            if (!SaveConfig(strProjectPathNameFile))
            {
                return false;
            }

            // The root is taken only after the save succeeds. getProjectDirectory and the Data,
            // Config and Log paths below are built from the root and the project name, so those
            // calls must stay after this line.
            mstrProjectPath = strProjectPath;

            VelvaLin.FormUINotify.getInstance().eventGetProjectNameUpdate();

            // 更新下坐标系统
            // SQLite makes the file but not its folder, so Data must exist first.
            IoFileManage.createDirectory(getProjectDataDirectory());
            ProjectDbFileManage.getInstance().createSQLiteDB(getProjectDataDirectory() + "\\" + getDateFileName());
            PointLibraryManage.getInstance().loadAllPoint();

            // The .SP path is set before loading so that, when no coordinate file exists there
            // yet, Save writes one at that path.
            ProjectCoordSystem.getInstance().SetConfigPath(getProjectDirectory() + "\\" + strProjectName + ".SP");
            if (!ProjectCoordSystem.getInstance().LoadConfig(getProjectDirectory() + "\\" + strProjectName + ".SP"))
            {
                ProjectCoordSystem.getInstance().Save();
            }

            VelvaLin.ObserveDataFileManage.getInstance().loadConfig();
            ConfigControlLevel.getInstance().LoadConfig();

            // 创建对应的工作目录
            IoFileManage.createDirectory(getProjectDataDirectory());
            IoFileManage.createDirectory(getProjectConfigDirectory());
            IoFileManage.createDirectory(getProjectLogDirectory());

            DateTime datetime = DateTime.Now;
            tagProjectItem structProjectItem;
            structProjectItem = new tagProjectItem();
            structProjectItem.strProjectName = strProjectName;
            structProjectItem.strProjectPathName = strProjectPathNameFile;
            // Zero-padded as year-month-day hour:minute:second, with four digits for the year.
            structProjectItem.strLastTime = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                datetime.Year, datetime.Month, datetime.Day,
                datetime.Hour, datetime.Minute, datetime.Second);
            // Both branches put the new entry at index 0; unlike openProject, no older entry with
            // the same path is removed first.
            if (mProjectItemList.Count > 0)
            {
                mProjectItemList.Insert(0, structProjectItem);
            }
            else
            {
                mProjectItemList.Add(structProjectItem);
            }
            saveLastProjectName();

            misOpenProject = true;
            return true;
        }

        // 获得项目路径
        private string getProjectPathName(string strProjectName)
        {
            // Returns the full name of a .GSW file in the project folder under the current root,
            // with the extension matched regardless of case. It gives an empty string when the
            // folder is missing or holds no such file. With several .GSW files, which one is found
            // depends on the order GetFiles returns, and that order is not guaranteed.
            if (!System.IO.Directory.Exists(getProjectPath() + "\\" + strProjectName))
            {
                return "";
            }
            System.IO.DirectoryInfo tempDirectoryInfo = new System.IO.DirectoryInfo(getProjectPath() + "\\" + strProjectName);
            System.IO.FileInfo[] tempFileInfoArray = tempDirectoryInfo.GetFiles();
            for (int i = 0; i < tempFileInfoArray.Length; i++)
            {
                if (tempFileInfoArray[i].Extension.ToUpper().Equals(".GSW"))
                {
                    return tempFileInfoArray[i].FullName;
                }
            }
            return "";
        }

        // 打开一个项目
        public bool openProject(string strProjectNamePath)
        {
            strProjectNamePath = toProgramPath(strProjectNamePath);
            // Requires a backslash after the first character; '/' is only replaced after this
            // test, so a path written with '/' alone is rejected here, unless toProgramPath took it
            // from a host whose paths start at '/'.
            if (strProjectNamePath.Length == 0 || strProjectNamePath.IndexOf('\\') <= 0)
            {
                return false;
            }

            strProjectNamePath = toProgramPath(strProjectNamePath.Replace('/', '\\'));
            // strPathName is the project folder: "D:\Projects\Job1\Job1.GSW" gives
            // "D:\Projects\Job1".
            string strPathName = strProjectNamePath.Substring(0, strProjectNamePath.LastIndexOf('\\'));
            strPathName = strPathName.TrimEnd(new char[] { '\\' });

            // The folder path must still contain a backslash past index 0 so that the root and the
            // project name can be split at it below.
            if (!System.IO.File.Exists(strProjectNamePath) || strPathName.IndexOf('\\') <= 0)
            {
                return false;
            }

            // Closing clears the name fields before LoadConfig refills them from the file; if
            // loading fails, nothing is left open.
            closeProject();
            if (!LoadConfig(strProjectNamePath))
            {
                return false;
            }
            // Root and name come from the folder path, not the .GSW file name: "D:\Projects\Job1"
            // gives root "D:\Projects" and name "Job1", replacing any name the settings file held.
            mstrProjectPath = strPathName.Substring(0, strPathName.LastIndexOf('\\'));
            string strProjectName = strPathName.Substring(strPathName.LastIndexOf('\\') + 1);
            setProjectName(strProjectName);

            // A settings file without a data file name gets the project name plus ".PD", the same
            // name createProject uses.
            if (getDateFileName().Length == 0)
            {
                setDateFileName(strProjectName + ".PD");
            }

            VelvaLin.FormUINotify.getInstance().eventGetProjectNameUpdate();

            // 打开对应的原数据库
            IoFileManage.createDirectory(getProjectDataDirectory());
            string strRawDataFileName = getProjectDataDirectory() + "\\" + getDateFileName();
            ProjectDbFileManage.getInstance().openSQLiteDB(strRawDataFileName);
            PointLibraryManage.getInstance().loadAllPoint();

            // Re-applies the stored encryption flag, which also saves the settings and loads the
            // .EP or .SP coordinate file.
            setUseEncrypt(isCoordinateSystemParEncrypt());
            ObserveDataFileManage.getInstance().loadConfig();
            ConfigControlLevel.getInstance().LoadConfig();
            // Calls ProjectCoordSystem directly, so the type read from the file is passed on
            // without another save.
            ProjectCoordSystem.getInstance().setUseCoordSystemType(getUseCoordSystemType());

            // 创建对应的工作目录
            IoFileManage.createDirectory(getProjectConfigDirectory());
            IoFileManage.createDirectory(getProjectLogDirectory());

            DateTime datetime = DateTime.Now;
            tagProjectItem structProjectItem;
            structProjectItem = new tagProjectItem();
            structProjectItem.strProjectName = strProjectName;
            structProjectItem.strProjectPathName = strProjectNamePath;
            structProjectItem.strLastTime = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                datetime.Year, datetime.Month, datetime.Day,
                datetime.Hour, datetime.Minute, datetime.Second);
            // Removing any entry with the same path (a case-sensitive comparison) before inserting
            // moves a reopened project to the top instead of listing it twice.
            deleteProjectItem(strProjectNamePath);
            if (mProjectItemList.Count > 0)
            {
                mProjectItemList.Insert(0, structProjectItem);
            }
            else
            {
                mProjectItemList.Add(structProjectItem);
            }
            saveLastProjectName();

            misOpenProject = true;
            return true;
        }

        // 设置系统是否使用加密坐标系统
        public void setUseEncrypt(bool bEncrypt)
        {
            setCoordinateSystemParEncrypt(bEncrypt);

            // The flag is saved to the .GSW before the matching coordinate file is loaded: project
            // Job1 under D:\Projects loads D:\Projects\Job1\Job1.EP when encrypted and Job1.SP
            // otherwise.
            Save();

            if (bEncrypt)
            {
                ProjectCoordSystem.getInstance().LoadConfig(getProjectDirectory() + "\\" + getProjectName() + ".EP");
            }
            else
            {
                ProjectCoordSystem.getInstance().LoadConfig(getProjectDirectory() + "\\" + getProjectName() + ".SP");
            }
        }

        // 设置系统使用的坐标系统
        public new void setUseCoordSystemType(CoordSystemType nType)
        {
            // Because this hides the base method with new, only calls made through a ProjectManage
            // reference save and update ProjectCoordSystem; a call through a ProjectConfig
            // reference runs only the base version.
            base.setUseCoordSystemType(nType);

            Save();

            ProjectCoordSystem.getInstance().setUseCoordSystemType(nType);
        }

        // 输入加密串，如果解析出错返回false，如果未加密或加密串正确则返回true;
        public bool InputPassword(string strPassword)
        {
            return ProjectCoordSystem.getInstance().inputPassword(strPassword);
        }

        // 新建一个项目文件
        public bool CreateFile(string strFileName)
        {
            if (!isOpenProject())
            {
                return false;
            }
            // The .PD extension is added here, and the result must not exactly match, case
            // included, any name that getDataFileList returns.
            strFileName += ".PD";

            List<string> strDateFileList = ProjectManage.GetInstance().getDataFileList();
            for (int i = 0; i < strDateFileList.Count; i++)
            {
                if (strFileName.Equals(strDateFileList[i]))
                {
                    return false;
                }
            }

            // The current database is closed before the file name changes; Save then records the
            // new file in the project settings, so openProject opens it next time.
            ProjectDbFileManage.getInstance().closeSQLiteDB();
            setDateFileName(strFileName);
            ProjectDbFileManage.getInstance().createSQLiteDB(getProjectDataDirectory() + "\\" + getDateFileName());
            PointLibraryManage.getInstance().loadAllPoint();
            Save();

            return true;
        }

        // 打开一个项目文件
        public bool OpenFile(string strFileName)
        {
            if (!isOpenProject())
            {
                return false;
            }

            // Unlike CreateFile, the name is used as given, with no extension added and no check
            // that the file exists.
            ProjectDbFileManage.getInstance().closeSQLiteDB();
            setDateFileName(strFileName);
            ProjectDbFileManage.getInstance().openSQLiteDB(getProjectDataDirectory() + "\\" + getDateFileName());
            PointLibraryManage.getInstance().loadAllPoint();
            Save();

            return true;
        }

        // 删除一个项目文件
        public bool DeleteFile(string strFileName)
        {
            if (!isOpenProject())
            {
                return false;
            }

            // Built with '/', which Windows also accepts as a separator; any exception from
            // File.Delete reaches the caller.
            string strFilePath = getProjectDataDirectory() + "/" + strFileName;
            if (!System.IO.File.Exists(strFilePath))
            {
                return false;
            }

            System.IO.File.Delete(strFilePath);
            return true;
        }

        // 获得项目中所有数据文件名
        public List<string> getDataFileList()
        {
            List<string> strNameList = new List<string>();
            if (!isOpenProject())
            {
                return strNameList;
            }

            string[] nameArray = IoFileManage.getChildFilesFormFolder(getProjectDataDirectory(), "PD");
            // A null folder listing gives an empty list, the same result as when no project is
            // open.
            if (nameArray == null)
            {
                return strNameList;
            }
            for (int i = 0; i < nameArray.Length; i++)
            {
                strNameList.Add(nameArray[i]);
            }

            return strNameList;
        }

        // 获得项目中所有数据文件名, 不包含当前文件
        public List<string> getDataFileListWithOutNowIsOpen()
        {
            List<string> strNameList = new List<string>();
            if (!isOpenProject())
            {
                return strNameList;
            }

            string[] nameArray = IoFileManage.getChildFilesFormFolder(getProjectDataDirectory(), "PD");
            if (nameArray == null)
            {
                return strNameList;
            }
            for (int i = 0; i < nameArray.Length; i++)
            {
                string str = nameArray[i];
                // An exact, case-sensitive match against the current data file name.
                if (!str.Equals(getDateFileName()))
                {
                    strNameList.Add(str);
                }
            }

            return strNameList;
        }

        // 获得默认文件名
        public string getDefaultFileName()
        {
            if (!isOpenProject())
            {
                return "";
            }

            string[] nameArray = IoFileManage.getChildFilesFormFolder(getProjectDataDirectory(), "PD");
            if (nameArray == null || nameArray.Length == 0)
            {
                return "";
            }

            string strName = "";
            string strNameMax = "";
            for (int i = 0; i < nameArray.Length; i++)
            {
                strName = nameArray[i];
                // Only the text after the last dot is removed, so "a.b.PD" gives "a.b"; a name
                // that starts with a dot is kept whole.
                if (strName.IndexOf('.') > 0)
                {
                    strName = strName.Substring(0, strName.LastIndexOf('.'));
                }
                // The largest name is picked by culture-sensitive string order, so of "Job1_9" and
                // "Job1_10" the maximum is "Job1_9".
                if (strName.CompareTo(strNameMax) > 0)
                {
                    strNameMax = strName;
                }
            }

            // A name with '_' past index 0 goes to StringFunction.getNextName; any other name gets
            // "_1", so "Job1" becomes "Job1_1".
            if (strNameMax.IndexOf('_') > 0)
            {		// 如果含有_ 
                strNameMax = StringFunction.getNextName(strNameMax);
            }
            else
            {
                strNameMax = strNameMax + "_1";
            }

            return strNameMax;
        }


        // 保存配置文件
        public void Save()
        {
            // Finds the .GSW file on disk in the project folder each time instead of keeping its
            // path.
            string strPathName = getProjectPathName(getProjectName());
            SaveConfig(strPathName);
        }

        // 关闭数据文件
        public void closeProject()
        {
            // Only the database, the open flag and these six fields are reset; the project root,
            // coordinate settings and recent list are kept.
            ProjectDbFileManage.getInstance().closeSQLiteDB();
            misOpenProject = false;
            setProjectName("");
            setOperator("");
            setInstrument("");
            setRemark("");
            setCreateTime("");
            setDateFileName("");
        }

        // 是否已经打开项目
        public bool isOpenProject()
        {
            return misOpenProject;
        }

        // 获得最近的项目列表
        public List<tagProjectItem> getProjectList()
        {
            // Returns the live list, so a caller's changes to it are written out by the next
            // saveLastProjectName.
            return mProjectItemList;
        }

        // 删除一个项目文件
        public void deleteProjectItem(string strProjectNamePath)
        {
            // Walking backwards keeps RemoveAt from skipping the entry after a removed one; the
            // file is rewritten after each removal and left untouched when nothing matches.
            for (int i = mProjectItemList.Count - 1; i >= 0; i--)
            {
                if (mProjectItemList[i].strProjectPathName.CompareTo(strProjectNamePath) == 0)
                {
                    mProjectItemList.RemoveAt(i);
                    saveLastProjectName();
                }
            }
        }

        // 得到项目工作目录
        public string getProjectDirectory()
        {
            // With root D:\Projects and name Job1 this is D:\Projects\Job1, the parent of the
            // Data, Config and Log folders.
            return mstrProjectPath + "\\" + getProjectName();
        }

        // 得到项目数据目录
        public string getProjectDataDirectory()
        {
            return getProjectDirectory() + "\\Data";
        }

        // 得到项目配置目录
        public string getProjectConfigDirectory()
        {
            return getProjectDirectory() + "\\Config";
        }

        // 得到项目日志目录
        public string getProjectLogDirectory()
        {
            return getProjectDirectory() + "\\Log";
        }

        // 得到程序项目的总路径
        public string getProgramProjectPath()
        {
            // The first call fixes the default root, and later calls return whatever root is
            // stored, including one set by createProject or openProject.
            if (mstrProjectPath.Length <= 0 && System.IO.Path.DirectorySeparatorChar == '/')
            {
                // A host without drive letters keeps the projects under the user's home folder.
                mstrProjectPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/" + AppFinalUtil.getAppID().getAppDirectory();
            }
            if (mstrProjectPath.Length <= 0)
            {
                // Drives are tried from index 1, so the first drive listed is skipped; the first
                // drive whose free space can be read is used, and if none can be read, index 0 is
                // taken. With C:\ and D:\ both ready the root is D:\ followed by the app
                // directory, and with only C:\ the loop does not run and C:\ is used.
                System.IO.DriveInfo[] driveInfoArray = System.IO.DriveInfo.GetDrives();
                if (driveInfoArray != null && driveInfoArray.Length > 0)
                {
                    int i;
                    for (i = 1; i < driveInfoArray.Length; i++)
                    {
                        try
                        {
                            // Reading TotalFreeSpace serves only as a probe: it throws for a drive
                            // that is not ready, such as an empty card slot, and the loop moves on
                            // to the next drive.
                            long unused = driveInfoArray[i].TotalFreeSpace;
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        break;

                    }
                    if (i >= driveInfoArray.Length)
                    {
                        i = 0;
                    }
                    mstrProjectPath = string.Format(@"{0}{1}", driveInfoArray[i], AppFinalUtil.getAppID().getAppDirectory());
                }
            }

            return mstrProjectPath;
        }

        // 得到程序配置文件程序目录
        public string getProgramConfigPath()
        {
            // Program-wide folders hang off the executable's base directory, not the project root,
            // so all projects share them.
            return AppDomain.CurrentDomain.BaseDirectory + "\\Config";
        }

        // 得到程序调试目录
        public string getProgramDebugPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory + "\\Debug";
        }

        // 得到安装目录
        public string getProgramInstallationPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory + "\\Installation";
        }

        // 得到Helf地址
        public string getProgramHelpPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory + "\\Help";
        }


        /// <summary>
        /// The paths here are cut at '\'. A path from a host whose paths start at '/' (a file dialog
        /// under Mono gives "/home/u/Job1/Job1.GSW") keeps its leading '/' and takes '\' after it,
        /// "/home\u\Job1\Job1.GSW", so a created project and the same one opened later match in the
        /// recent list; a root written '\' there becomes '/' again. Any other path is returned
        /// unchanged.
        /// </summary>
        public static string toProgramPath(string strPath)
        {
            if (System.IO.Path.DirectorySeparatorChar != '/' || !(strPath.StartsWith("/") || strPath.StartsWith("\\")))
            {
                return strPath;
            }
            return "/" + strPath.Substring(1).Replace('/', '\\');
        }

        // 保存最近打开的项目名称
        private void saveLastProjectName()
        {
            // FileMode.Create empties any existing file, so the whole list is written each time,
            // one line per entry in list order. Name and path are escaped with toValueText and the
            // time is written as is, which matches how initializeSurpad reads them back.
            System.IO.FileStream file = new System.IO.FileStream(getProgramConfigPath() + "\\forProject.dat", FileMode.Create);
            System.IO.StreamWriter sw = new StreamWriter(file, System.Text.Encoding.GetEncoding("GB2312"));
            tagProjectItem structProjectItem;
            for (int i = 0; i < mProjectItemList.Count; i++)
            {
                structProjectItem = mProjectItemList[i];
                sw.Write("{0},{1},{2}\r\n", CParseString.toValueText(structProjectItem.strProjectName), CParseString.toValueText(structProjectItem.strProjectPathName),
                    structProjectItem.strLastTime);
            }
            sw.Close();
            file.Close();
        }
    }
}
