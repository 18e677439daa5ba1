namespace VelvaLin
{
    using System.IO;
    using Norrarix.Common;

    /// <summary>
    /// File-system helpers for the project folders.
    /// </summary>
    public static class IoFileManage
    {
        /// <summary>
        /// Creates the folder and any missing parents; an existing folder is left as it is.
        /// </summary>
        public static void createDirectory(string strPath)
        {
            CommonFunction.CreateDirectory(strPath);
        }

        /// <summary>
        /// Names, without the folder, of the files in strFolder whose extension is strSuffix. For
        /// example, "PD" gives { "Job.PD", "Job_1.PD" }. A missing folder gives null.
        /// </summary>
        public static string[] getChildFilesFormFolder(string strFolder, string strSuffix)
        {
            if (!Directory.Exists(strFolder))
            {
                return null;
            }
            string[] files = Directory.GetFiles(strFolder, "*." + strSuffix);
            for (int i = 0; i < files.Length; i++)
            {
                files[i] = Path.GetFileName(files[i]);
            }
            return files;
        }
    }
}
