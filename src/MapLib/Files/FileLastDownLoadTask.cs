/*
 * Restores the saved progress of an unfinished tile download from a text file into Taskinfo. The
 * constructor runs ReadConfig, which reads the whole file and hands the text to Parse. Parse picks
 * out lines tagged "TaskLastDownLoadSave", the format TaskDownLoad.ToString writes, and maps their
 * comma-separated fields by position. The constructor drops the result, so a missing or unreadable
 * file leaves Taskinfo as an empty TaskDownLoad.
 */
using System;
using System.IO;

namespace MapLib.Files
{
    /// <summary>
    /// 上次未导出任务
    /// </summary>
    public class FileLastDownLoadTask
    {
        public FileLastDownLoadTask(string fileName)
        {
            ReadConfig(fileName);
        }
        /// <summary>
        /// 任务信息
        /// </summary>
        public TaskDownLoad Taskinfo = new TaskDownLoad();

        #region 配置信息
        /// <summary>
        /// Returns false when the file is absent or an IOException occurs; other exception types
        /// are not caught and reach the caller.
        /// </summary>
        public bool ReadConfig(string fileName)
        {
            StreamReader tempStreamReader = null;

            try
            {
                if (!File.Exists(fileName))
                {
                    return false;
                }

                tempStreamReader = new StreamReader(fileName);

                //收到tdp字符串
                string receiveString = tempStreamReader.ReadToEnd();

                // The reader is closed and nulled once the text is in memory, so the finally block
                // only closes it when ReadToEnd threw.
                tempStreamReader.Close();
                tempStreamReader = null;

                if (receiveString == null)
                {
                    return false;
                }

                // 发送数据到Parse进行解析
                return Parse(receiveString);
            }
            catch (IOException e)
            {
                return false;
            }
            finally
            {
                if (tempStreamReader != null)
                {
                    tempStreamReader.Close();
                    tempStreamReader = null;
                }
            }
        }


        /// <summary> 
        /// 解析接收到的TDP数据 
        /// </summary> 
        /// <param name="receiveString">解析的tdp数据</param> 
        /// <returns>是否解析到数据</returns> 
        public bool Parse(string receiveString)
        {
            bool bResult = false;
            char[] charSeparator = new char[] { '\r', '\n' };
            // Splitting on '\r' and '\n' separately leaves an empty entry between each CR and LF;
            // such entries match no tag and are skipped.
            string[] stringPara = receiveString.Split(charSeparator);
            foreach (string s in stringPara)
            {
                // A bad number or date throws here and is swallowed, leaving Taskinfo and the
                // result unchanged; a later valid line still overwrites.
                try
                {
                    if (s.StartsWith("TaskLastDownLoadSave"))    //TaskInfo
                        {
                            string[] temp = s.Split(',');
                            // Field 0 is the tag itself and becomes TaskName; fields 2 to 8 are
                            // Now_Floor_Data_Length, OneFloor_number, OneFloor_PictureData,
                            // Stream_Length, zoom, x, y. Nine-field lines lack CompletedNum and
                            // get 0.
                            if (temp.Length == 9)
                            {
                                Taskinfo = new TaskDownLoad(temp[0], DateTime.Parse(temp[1]), int.Parse(temp[7]), int.Parse(temp[8]), int.Parse(temp[6]),
                                    long.Parse(temp[4]), long.Parse(temp[5]), int.Parse(temp[3]), long.Parse(temp[2]), 0);
                                bResult = true;
                            }
                            else if (temp.Length == 10)
                            {
                                Taskinfo = new TaskDownLoad(temp[0], DateTime.Parse(temp[1]), int.Parse(temp[7]), int.Parse(temp[8]), int.Parse(temp[6]),
                                    long.Parse(temp[4]), long.Parse(temp[5]), int.Parse(temp[3]), long.Parse(temp[2]), int.Parse(temp[9]));
                                bResult = true;
                            }
                            else
                            {
                                // Any other field count resets Taskinfo and stops reading at once,
                                // even if an earlier line had parsed.
                                Taskinfo = new TaskDownLoad();
                                return false;
                            }

                        }
                    }
                catch (Exception exc)
                {
                }
            }

            return bResult;
        }
        #endregion
    }
}
