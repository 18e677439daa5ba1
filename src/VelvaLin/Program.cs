/*
 * Application entry point and process-wide setup. It installs a bundled font, creates the resource
 * and log folders, checks registration and runs the main window. Exceptions on the UI thread and
 * in the AppDomain all go to one handler, which logs them, emails a crash report with machine
 * details to the app's feedback address and restarts the app. startUpdateSoftware applies a
 * downloaded update zip by extracting it into a .update folder and launching a generated batch
 * file that copies it over the install directory.
 */
using System.IO.Compression;
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;

namespace VelvaLin
{
    static class Program
    {
        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        private static extern int WriteProfileString(string lpszSection, string lpszKeyName, string lpszString);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, uint Msg, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern int AddFontResource(string lpFileName);

 
        private static bool installFont()
        {
            // Copies webfont.ttf from the app folder into the Windows fonts folder under a fixed
            // file name. It then registers the font, sends a message through SendMessage and
            // records the font in the profile's fonts section. All of this is skipped when that
            // file already exists, so an existing file is never replaced.
            string fontDir = System.Environment.GetEnvironmentVariable("windir") + @"\fonts\";
            string fontFileName = "AlibabaPuHuiTiH.ttf";
            string fontName = "AlibabaPuHuiTiH";
            string fontFileFullPath = fontDir + fontFileName;
            if (!System.IO.File.Exists(fontFileFullPath))
            {
                try
                {
                    System.IO.File.Copy(AppDomain.CurrentDomain.BaseDirectory + "webfont.ttf", fontFileFullPath);
                    Program.AddFontResource(fontFileFullPath);
                    Program.SendMessage(0xffff, 0x001d, 0, 0);
                    Program.WriteProfileString("fonts", fontName + "(TrueType)", fontFileName);
                }
                catch (System.Exception)
                {
                    // The button the user picks is not read; any exception makes installFont
                    // return false, and Main then exits.
                    GeoMessageBox.Show(LanguageManage.getString("string_font_installation_error"), System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>        
        [STAThread]
        static void Main()
        {
            // Startup stops here when the font could not be installed, before any folders are
            // created or handlers are registered.
            if (!installFont())
            {
                return;
            }

            // The resource folders are created under the executable's base directory.
            CommonFunction.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + @"\res");
            CommonFunction.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + @"\res\values");
            try
            {
                // CatchException sends UI-thread exceptions to Application_ThreadException instead
                // of the default dialog, and the AppDomain handler covers other threads. Both are
                // registered before Application.Run.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);    //UI线程——捕获异常
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // When the registration check fails, the app exits without logging or showing the
                // main window.
                if (!RegisterManage.getInstance().succeed())
                    return;

                CommonFunction.CreateDirectory(StringFunction.format("{0}log", AppDomain.CurrentDomain.BaseDirectory));
                CommonFunction.log(eLogType.TYPE_NULL, "Start Program：V", AppFinalUtil.getAppVersion());
                RegisterManage.getInstance().autoGetRegisterCode(false);
                Application.Run(new FromVelvaLinMain());
            }
            catch (System.Exception ex)
            {
                // Exceptions that escape startup or Application.Run go through the same
                // report-and-restart path as the handlers.
                logExceptionDebug(ex.ToString());
            }
        }

        #region 捕获异常
        /// <summary>
        /// Builds and sends a crash report. Each hardware value is fetched by getSerialNumber from
        /// a WMI class and property name. The OS and video lines have their own try, so a failure
        /// there drops only those lines. Video RAM is converted from bytes to MB, so 2147483648
        /// becomes 2048.
        /// </summary>
        static void logExceptionDebug(String strMessage)
        {
            CommonFunction.log(eLogType.TYPE_NULL, AppFinalUtil.getAppVersion(), "Program error:", strMessage);
            String mailSubject = StringFunction.format("CrashException({0})", RegisterManage.getInstance().getDeviceID());
            String mailContent = "";
            mailContent += StringFunction.format("AppID:{0}\r\n", AppFinalUtil.getAppID().getAppIDName());
            mailContent += StringFunction.format("Language:{0}\r\n", AppFinalUtil.getLanguageLocale());
            mailContent += "\r\n";
            mailContent += StringFunction.format("设备ID:{0}\r\n", RegisterManage.getInstance().getDeviceID());
            mailContent += StringFunction.format("软件版本:V{0}\r\n", AppFinalUtil.getAppVersion());
            mailContent += "\r\n";
            mailContent += StringFunction.format("CPUID:{0}\r\n", AppFinalUtil.getSerialNumber("Win32_Processor", "ProcessorId"));
            mailContent += StringFunction.format("BIOSID:{0}\r\n", AppFinalUtil.getSerialNumber("Win32_BIOS", "SerialNumber"));
            mailContent += StringFunction.format("DiskID:{0}\r\n", AppFinalUtil.getSerialNumber("Win32_PhysicalMedia", "SerialNumber"));
            mailContent += StringFunction.format("BoardID:{0}\r\n", AppFinalUtil.getSerialNumber("Win32_BaseBoard", "SerialNumber"));
            mailContent += StringFunction.format("MAC:{0}\r\n", AppFinalUtil.getSerialNumber("Win32_NetworkAdapter WHERE ((MACAddress Is Not NULL) AND (Manufacturer <> 'Microsoft'))", "MACAddress"));
            mailContent += StringFunction.format("CPU:{0}\r\n", AppFinalUtil.getSerialNumber("Win32_Processor", "Name"));
            mailContent += StringFunction.format("内存:{0}\r\n", AppFinalUtil.getPhisicalMemory());
            mailContent += StringFunction.format("分辨率:{0}*{1}\r\n", AppFinalUtil.getSerialNumber("Win32_DesktopMonitor", "ScreenWidth"), AppFinalUtil.getSerialNumber("Win32_DesktopMonitor", "ScreenHeight"));
            try
            {
                mailContent += StringFunction.format("操作系统:{0}\r\n", AppFinalUtil.getSerialNumber("Win32_OperatingSystem", "Name").Split('|')[0].Replace("Microsoft", ""));
                mailContent += StringFunction.format("显卡:{0}--{1}MB\r\n", AppFinalUtil.getSerialNumber("Win32_VideoController", "VideoProcessor"), CommonFunction.parseDouble(AppFinalUtil.getSerialNumber("Win32_VideoController", "AdapterRAM")) / 1024 / 1024);
            }
            catch
            {

            }

            mailContent += StringFunction.format("安装目录:{0}\r\n", AppDomain.CurrentDomain.BaseDirectory);
            // Drive root comes from the first character of the base directory, so D:\app\ gives
            // D:\. Free and total bytes are shifted right by 20 to get MiB, so 10737418240 >> 20 =
            // 10240.
            String strPartition = AppDomain.CurrentDomain.BaseDirectory.Substring(0, 1) + @":\";
            DriveInfo[] drivers = DriveInfo.GetDrives();
            foreach (DriveInfo d in drivers)
            {
                if (d.Name == strPartition)
                {
                    mailContent += StringFunction.format("availMem/totalMem:{0}M/{1}M\r\n", d.TotalFreeSpace >> 20, d.TotalSize >> 20);
                    break;
                }
            }
            mailContent += "\r\n";
            mailContent += strMessage;
            // After sending, it waits 500 ms and restarts, so every reported crash relaunches the
            // app.
            EmailMessageManage.SendGeoEmail(AppFinalUtil.getAppID().getFeedbackEmail(), mailSubject, mailContent);
            Thread.Sleep(500);
            Application.Restart();
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            logExceptionDebug(GetExceptionMessage(e.Exception, e.ToString()));
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            logExceptionDebug(GetExceptionMessage(e.ExceptionObject as Exception, e.ToString()));
        }

        private static string GetExceptionMessage(Exception ex, String backStr)
        {
            string returnStr = "";
            if (ex != null)
            {
                returnStr += String.Format("Exception Type: {0}\r\n", ex.GetType().Name);
                returnStr += String.Format("Exception Message: {0}\r\n", ex.Message);
                returnStr += String.Format("Exception StackTrace: {0}\r\n", ex.StackTrace);
                returnStr += String.Format("Exception TargetSite: {0}\r\n", ex.TargetSite);
            }
            else
            {
                returnStr = backStr;
            }
            return returnStr;
        }
        #endregion
        
        /// <summary>程序更新</summary>
        public static string strAppNewZipFile = "";
        /// <summary>
        /// 重启软件完成更新
        /// </summary>
        public static void startUpdateSoftware(bool bStartApp)
        {
            // Does nothing until strAppNewZipFile has been set to the path of an update zip.
            if (strAppNewZipFile.Length <= 0)
                return;

            String strAppPath = AppDomain.CurrentDomain.BaseDirectory;
            // 删除软件运行期间创建的更新文件夹
            String strUpdatePath = strAppPath + "\\.update";
            try
            {
                // Any earlier .update folder is replaced by a fresh extraction; if any step
                // throws, the update is abandoned before the batch file is written.
                CommonFunction.DeleteDirectory(strUpdatePath);
                CommonFunction.CreateDirectory(strUpdatePath);
                ZipFile.ExtractToDirectory(strAppNewZipFile, strUpdatePath);
            }
            catch (Exception)
            {
                return;
            }

            //创建一批处理文件
            FileStream fs1 = new FileStream(String.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, "update.bat"), FileMode.Create);
            // The script copies .update recursively over the install folder, overwriting hidden
            // and read-only files and carrying on after errors. It then removes .update,
            // optionally starts the executable named after the app, and deletes itself. All its
            // paths are relative to the working directory.
            StreamWriter sw = new StreamWriter(fs1, Encoding.GetEncoding("GB2312"));
            sw.Write("xcopy .\\.update . /s /e /y /c /h /r \r\n");
            sw.Write(String.Format("rd .\\.update /s /q \r\n"));
            if (bStartApp)
                sw.Write(String.Format("start \"\" \"{0}.exe\"\r\n", AppFinalUtil.getAppID().getAppName()));
            sw.Write("del .\\update.bat\r\n");
            sw.Close();
            fs1.Close();

            // The batch file starts on a separate thread after a 500 ms pause.
            Thread td = new Thread(new ParameterizedThreadStart(runStartBat));
            Object strExe = "update.bat";
            Thread.Sleep(500);
            td.Start(strExe);
        }

        private static void runStartBat(Object obj)
        {
            try
            {
                Process prPro = new Process();
                // The working directory must be the base directory, because the batch file's
                // relative paths assume it; a failure to start the process is swallowed.
                prPro.StartInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
                prPro.StartInfo.FileName = obj as string;
                prPro.Start();
            }
            catch (Exception)
            {
            }
        }
    }
}
