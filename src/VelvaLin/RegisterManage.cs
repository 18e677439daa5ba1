using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Norrarix.Common;

namespace VelvaLin
{
    /// <summary>
    /// Registration of this device. A registration code is confirmed only by the licence server
    /// named by the LicenceServer setting of VelvaLin.exe.config; nothing here checks a code by
    /// itself. An unreachable or refusing server leaves the program unregistered.
    /// Protocol (HTTP GET): register?device=ID&amp;code=CODE confirms a code, answering 200 with
    /// "OK,ID,yyyy-MM-dd" (the device and the last day of the licence); code?device=ID answers 200
    /// with the code issued to this device. Any other answer is a refusal, its text the prompt.
    /// </summary>
    class RegisterManage
    {
        private static RegisterManage mRegisterManage = null;
        private String mstrDeviceID = "";
        private bool mbRegistered = false;
        private DateTime mOverDate = DateTime.MinValue;

        public static RegisterManage getInstance()
        {
            if (mRegisterManage == null)
            {
                mRegisterManage = new RegisterManage();
            }
            return mRegisterManage;
        }

        /// <summary>
        /// The stored code is confirmed by the server. When that fails the registration dialog is
        /// shown, and the result is whether a code was confirmed there.
        /// </summary>
        public bool succeed()
        {
            String strCode = getRegisterCode();
            if (strCode.Length > 0 && checkRegisterCode(strCode, false))
            {
                return true;
            }
            GeoSemiDialogForm form = new GeoSemiDialogForm(new FormPanelProgramRegister());
            form.ShowDialog();
            return isRegistered();
        }

        public bool isRegistered()
        {
            return mbRegistered;
        }

        /// <summary>
        /// True while no confirmed licence exists or its last day has passed.
        /// </summary>
        public bool isRegOverDate()
        {
            return !mbRegistered || DateTime.Now.Date > mOverDate;
        }

        public DateTime getRegOverDate()
        {
            return mOverDate;
        }

        /// <summary>
        /// Asks the server, on a worker thread, for the code issued to this device and confirms
        /// it. The answer is announced through eventMessageGetRegisterPrompt; a failure only when
        /// bPrompt is set.
        /// </summary>
        public void autoGetRegisterCode(bool bPrompt)
        {
            Thread thread = new Thread(() =>
            {
                String strAnswer;
                if (requestServer(StringFunction.format("code?device={0}", Uri.EscapeDataString(getDeviceID())), out strAnswer))
                {
                    checkRegisterCode(strAnswer.Trim(), bPrompt);
                }
                else if (bPrompt)
                {
                    FormUINotify.getInstance().eventMessageGetRegisterPrompt(false, strAnswer);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Confirms a code with the server and keeps it when it is accepted. The server's answer is
        /// announced through eventMessageGetRegisterPrompt when bPrompt is set.
        /// </summary>
        public bool checkRegisterCode(String strCode, bool bPrompt)
        {
            String strAnswer;
            bool bSucceed = false;
            if (requestServer(StringFunction.format("register?device={0}&code={1}",
                Uri.EscapeDataString(getDeviceID()), Uri.EscapeDataString(strCode)), out strAnswer))
            {
                // 应答: OK,设备ID,到期日期
                String[] values = strAnswer.Trim().Split(',');
                DateTime overDate;
                bSucceed = values.Length == 3 && values[0] == "OK" && values[1] == getDeviceID() &&
                    DateTime.TryParseExact(values[2], "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out overDate) &&
                    overDate >= DateTime.Now.Date;
                if (bSucceed)
                {
                    mOverDate = DateTime.ParseExact(values[2], "yyyy-MM-dd", null);
                    mbRegistered = true;
                    saveRegisterCode(strCode);
                    strAnswer = LanguageManage.getString("string_register_succeed", "注册成功") + " " + values[2];
                }
                else
                {
                    strAnswer = LanguageManage.getString("string_register_failed", "注册失败");
                }
            }
            if (bPrompt || bSucceed)
            {
                FormUINotify.getInstance().eventMessageGetRegisterPrompt(bSucceed, strAnswer);
            }
            return bSucceed;
        }

        /// <summary>
        /// 设备ID: a digest of the processor, board and BIOS numbers and the machine name, shown as
        /// four groups of four characters.
        /// </summary>
        public String getDeviceID()
        {
            if (mstrDeviceID.Length <= 0)
            {
                String strHardware = AppFinalUtil.getSerialNumber("Win32_Processor", "ProcessorId") + "|" +
                    AppFinalUtil.getSerialNumber("Win32_BaseBoard", "SerialNumber") + "|" +
                    AppFinalUtil.getSerialNumber("Win32_BIOS", "SerialNumber") + "|" + Environment.MachineName;
                byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(strHardware));
                String strHex = BitConverter.ToString(hash).Replace("-", "");
                mstrDeviceID = StringFunction.format("{0}-{1}-{2}-{3}", strHex.Substring(0, 4), strHex.Substring(4, 4),
                    strHex.Substring(8, 4), strHex.Substring(12, 4));
            }
            return mstrDeviceID;
        }

        /// <summary>
        /// 注册服务器地址, from the LicenceServer setting; this machine when it is not set.
        /// </summary>
        public String getServerUrl()
        {
            String strUrl = ConfigurationManager.AppSettings["LicenceServer"];
            if (strUrl == null || strUrl.Length <= 0)
            {
                strUrl = "http://127.0.0.1:27080/";
            }
            return strUrl.EndsWith("/") ? strUrl : strUrl + "/";
        }

        /// <summary>
        /// True only for a 200 answer; strAnswer holds the answer's text, or a prompt when the
        /// server cannot be reached.
        /// </summary>
        private bool requestServer(String strQuery, out String strAnswer)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(getServerUrl() + strQuery);
                request.Timeout = 5000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    strAnswer = reader.ReadToEnd();
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException e)
            {
                strAnswer = LanguageManage.getString("string_register_server_error", "无法连接注册服务器");
                if (e.Response != null)
                {
                    using (StreamReader reader = new StreamReader(e.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        String strText = reader.ReadToEnd().Trim();
                        if (strText.Length > 0) strAnswer = strText;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                strAnswer = LanguageManage.getString("string_register_server_error", "无法连接注册服务器");
                return false;
            }
        }

        private String getRegisterFile()
        {
            return ProjectManage.GetInstance().getProgramConfigPath() + "\\register.dat";
        }

        /// <summary>
        /// The last code confirmed on this device, or "".
        /// </summary>
        public String getRegisterCode()
        {
            try
            {
                return File.ReadAllText(getRegisterFile()).Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }

        private void saveRegisterCode(String strCode)
        {
            try
            {
                File.WriteAllText(getRegisterFile(), strCode);
            }
            catch (Exception)
            {
            }
        }
    }
}
