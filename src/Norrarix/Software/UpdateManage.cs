/*
 * Checks a remote server for a newer build of this application, then downloads and unpacks an
 * update package. checkUpdate starts a worker thread that fetches a version document, parses it
 * into a table, records the server version and share link in ConfigSystem, and uses
 * existNewVersion to decide whether to show the update dialog. Automatic checks stay silent on
 * failure or when already current, and they honour the ignored version and the update-check
 * setting; manual checks report every outcome. DownloadUrlFile writes to a temp file, reports
 * progress through FormUINotify and can be cancelled by stopDownload.
 */
using Norrarix.Common;
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using geo.basic.widget;
using System.IO.Compression;
using VelvaLin;

namespace Norrarix.Software
{
    class UpdateManage
    {
        /// <summary>
        /// True for automatic checks started with bAuto; it selects silent behaviour and the ignore
        /// rules in existNewVersion.
        /// </summary>
        private bool isInitUpdate = false;
        /// <summary>
        /// Created on the first GetInstance call and shared afterwards.
        /// </summary>
        private static UpdateManage mUpdateManage = null;
        private bool bChecking = false;
        private bool bDownloading = false;

        public static UpdateManage GetInstance()
        {
            if (mUpdateManage == null)
            {
                mUpdateManage = new UpdateManage();
            }
            return mUpdateManage;
        }

        /// <summary>
        /// A check already in progress makes this return without effect; the check itself runs on a
        /// new thread so the caller is not blocked.
        /// </summary>
        public void checkUpdate(bool bAuto)
        {
            if (bChecking)
            {
                return;
            }
            isInitUpdate = bAuto;
            try
            {
                Thread transTreadFunc = new Thread(new ParameterizedThreadStart(threadCheckVersion));
                transTreadFunc.Start(this);
            }
            catch (Exception)
            {

            }
        }

        private void CheckVersion()
        {
            bChecking = true;

            string appName = AppFinalUtil.getAppID().getAppIDName();
            string serverVersionUrl = "http://update-server.example:2032/" + appName + "/version.xml";
            Hashtable ht = null;
            try
            {
                HttpWebRequest result = (HttpWebRequest)WebRequest.Create(serverVersionUrl);
                HttpWebResponse response = (HttpWebResponse)result.GetResponse();
                long nLen = response.ContentLength;
                Stream stream = response.GetResponseStream();
                if (stream != null)
                {
                    // The parsed table is keyed by element name; versionName, shareUrl, size,
                    // name, url and auto are read below.
                    ht = ParseXmlService.parseXml(stream);
                    stream.Close();
                }
            }
            catch (Exception)
            {
                ht = null;
            }
            if (ht != null)
            {
                ConfigSystem.getInstance().setSoftwareAppURL((string)ht["shareUrl"]);
                string strNewVersion = (string)ht["versionName"];
                // The config is saved only when the server version differs from the stored one.
                if(strNewVersion != null && !strNewVersion.Equals( ConfigSystem.getInstance().getServerSoftwareVersion() ))
                {
                    ConfigSystem.getInstance().setServerSoftwareVersion(strNewVersion);
                    ConfigSystem.getInstance().SaveConfig();
                }
                if (ht["auto"] != null)
                {
                    int bAutoUpdate = CommonFunction.parseInt((string)ht["auto"]);
                }
                // A missing versionName makes existNewVersion return false, so the check ends as
                // current.
                if (existNewVersion(AppFinalUtil.getAppVersion(), strNewVersion))
                {
                    OnFineNewVersion((string)ht["size"],
                            strNewVersion,
                            (string)ht["name"],
                            (string)ht["url"]);
                }
                else
                {
                    OnCheckFinish();
                }
            }
            else
            {
                // Both an unreachable server and an unparsable document arrive here.
                OnConnectFailed();
            }

            bChecking = false;
        }

        protected static void threadCheckVersion(Object pObject)
        {
            UpdateManage updateCheck = (UpdateManage)pObject;
            updateCheck.CheckVersion();
        }

        /// <summary>
        /// Manual checks reduce to a plain version comparison; automatic ones first require the
        /// update-check setting and skip the version recorded as ignored.
        /// </summary>
        bool existNewVersion(string strCurVersion, string strServerVersion)
        {
            if (strServerVersion == null)
            {
                return false;
            }

            if (isInitUpdate)
            {
                if (!ConfigSystem.getInstance().isCheckSoftwareUpdate())
                {
                    return false;
                }
            }

            // 这个版本是否已经被忽略
            string ignoreVersion = ConfigSystem.getInstance().getIgnoreUpdateVersion();
            // A newer version that differs from the ignored one clears the ignore setting, so
            // later releases are offered again.
            if (isInitUpdate && !ignoreVersion.Equals(""))
            {
                if (strServerVersion.Equals(ignoreVersion))
                {
                    return false;
                }
                else
                {
                    if(isVersionLatest(strCurVersion, strServerVersion))
                    {
                        ConfigSystem.getInstance().setIgnoreUpdateVersion("");
                        ConfigSystem.getInstance().SaveConfig();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return isVersionLatest(strCurVersion, strServerVersion);
        }

        private bool isVersionLatest(string verOld, string verNew)
        {
            CParseString pOld = new CParseString();
            CParseString pNew = new CParseString();
            pOld.split(verOld, '.');
            pNew.split(verNew, '.');

            if (pOld.getValueInt(0) < pNew.getValueInt(0))
            {
                return true;
            }
            else if (pOld.getValueInt(0) > pNew.getValueInt(0))
            {
                return false;
            }
            else if (pOld.getValueInt(1) < pNew.getValueInt(1))
            {
                return true;
            }
            else if (pOld.getValueInt(1) > pNew.getValueInt(1))
            {
                return false;
            }
            else
            {
                int newPatch = pNew.getValueInt(2);
                if (newPatch > 20000000)
                {
                    newPatch -= 20000000;
                }
                if (pOld.getValueInt(2) < newPatch)
                {
                    return true;
                }
                else if (pOld.getValueInt(2) > newPatch)
                {
                    return false;
                }
                else if (pOld.getValueInt(3) < pNew.getValueInt(3))
                {
                    return true;
                }
            }

            return false;
        }

        private void OnConnectFailed()
        {
            if (!isInitUpdate)
            {
                GeoTopMessageBox.Show(LanguageManage.getString("string_connect_server_failed"),
                    MessageBoxButtons.AbortRetryIgnore);
            }
        }

        /// <summary>
        /// Runs on the check thread and blocks it until the update dialog closes.
        /// </summary>
        private void OnFineNewVersion(string strSize, string strVersion, string strAppName, string strAppURL)
        {
            FormPanelProgramUpdate updateProgram = new FormPanelProgramUpdate(strVersion, strSize , strAppName,strAppURL);
            GeoSemiDialogForm dlg = new GeoSemiDialogForm(updateProgram);
            // An OK result stores this version as ignored, so automatic checks stop offering it
            // until a higher one appears.
            if( System.Windows.Forms.DialogResult.OK ==  dlg.ShowDialog())
            {
                ConfigSystem.getInstance().setIgnoreUpdateVersion(strVersion);
                ConfigSystem.getInstance().SaveConfig();
            }
            // Clears the download flag when the dialog closes, which ends any download loop still
            // running.
            stopDownload();
        }

        private void OnCheckFinish()
        {
            if (!isInitUpdate)
            {
                GeoTopMessageBox.Show(LanguageManage.getString("string_already_new_version"),
                    MessageBoxButtons.OK);
            }
        }



        /// <summary>
        /// A second call while a download runs returns at once. The file is written to the target
        /// path plus .temp and is moved into place only once complete.
        /// </summary>
        public void DownloadUrlFile(string strUrlFile, string strLocalPathName)
        {
            if (bDownloading)
            {
                return;
            }

            bDownloading = true;

            long nLen = 0;
            Stream urlStream = null;
            try
            {
                HttpWebRequest result = (HttpWebRequest)WebRequest.Create(strUrlFile);
                HttpWebResponse response = (HttpWebResponse)result.GetResponse();
                nLen = response.ContentLength;
                urlStream = response.GetResponseStream();                                
            }
            catch (Exception)
            {
                urlStream = null;
            }
            if (urlStream == null)
            {
                bDownloading = false;
                // Progress reports take a success flag and a percent; false with 0 signals
                // failure.
                FormUINotify.getInstance().eventMessageUpdateProgressPrompt(false, 0);
                return;
            }

            Stream outFuleStream = null;
            long nDowned = 0;
            bool bComplete = false;
            try
            {
                try
                {
                    // Removes a temp file left by an earlier attempt; a missing file is not an
                    // error.
                    File.Delete(strLocalPathName + ".temp");
                }
                catch (Exception)
                {

                }
                FormUINotify.getInstance().eventMessageUpdateProgressPrompt(true, 0);
                long nOldProgress = 0;
                outFuleStream = new FileStream(strLocalPathName + ".temp", FileMode.Create);
                byte[] buffer = new byte[1024];
                int bytes = urlStream.Read(buffer, 0, buffer.Length);
                // stopDownload clears bDownloading, which stops the loop after the current chunk
                // and leaves bytes above zero, so bComplete ends false.
                while (bytes > 0 && bDownloading)
                {
                    nDowned += bytes;
                    outFuleStream.Write(buffer, 0, bytes);
                    // Percent is bytes so far over ContentLength, so 512000 of 2048000 bytes gives
                    // 25. Reports go out only when the value changes, and 100 is held back until
                    // extraction succeeds.
                    long nProgress = (nDowned * 100) / nLen;
                    if (nOldProgress != nProgress)
                    {
                        if (nProgress != 100)
                        {
                            nOldProgress = nProgress;
                            FormUINotify.getInstance().eventMessageUpdateProgressPrompt(true, (int)nOldProgress);
                        }
                    }
                    bytes = urlStream.Read(buffer, 0, buffer.Length);
                }
                bComplete = bytes == 0;
            }
            catch (Exception)
            {
            }

            try
            {
                urlStream.Close();
                outFuleStream.Close();
            }
            catch (Exception)
            {

            }

            try
            {
                // Success needs the stream to end normally and at least ContentLength bytes
                // received; only then is the old file replaced.
                if (bComplete && nDowned >= nLen)
                {
                    File.Delete(strLocalPathName);
                    File.Move(strLocalPathName + ".temp", strLocalPathName);

                    try
                    {
                        // Extracts into the directory part of the target path, cut at its last
                        // backslash. A file that is not a valid archive raises
                        // InvalidDataException and reports failure, while other extraction errors
                        // are ignored and still report 100.
                        ZipFile.ExtractToDirectory(strLocalPathName, strLocalPathName.Substring(0, strLocalPathName.LastIndexOf('\\')));
                    }
                    catch (InvalidDataException)
                    {
                        bComplete = false;
                    }
                    catch (Exception)
                    {
                    }
                    FormUINotify.getInstance().eventMessageUpdateProgressPrompt(bComplete, bComplete ? 100 : 0);
                }
                else
                {
                    // On failure or cancel, the partial temp file is removed and failure is
                    // reported.
                    File.Delete(strLocalPathName + ".temp");
                    FormUINotify.getInstance().eventMessageUpdateProgressPrompt(false, 0);
                }
            }
            catch (Exception)
            {
            }

            // Cleared on every path once the stream has opened, so a new download can start.
            bDownloading = false;
        }

        public bool isDownloading()
        {
            return bDownloading;
        }


        public void stopDownload()
        {
            bDownloading = false;
        }
    }

}
