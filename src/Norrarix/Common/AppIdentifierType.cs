using System;
using System.Drawing;

namespace Norrarix.Common
{
    public enum eAppIdentifierType
    {
        APP_TYPE_VELVALIN,  //GNSS静态后处理软件
    }

    /// <summary>
    /// Which program this build is: its name, its ID on the update server, its project folder, the
    /// feedback mailbox and its logo.
    /// </summary>
    public class AppIdentifierType
    {
        private eAppIdentifierType mAppType = eAppIdentifierType.APP_TYPE_VELVALIN;

        public AppIdentifierType(eAppIdentifierType appType)
        {
            mAppType = appType;
        }

        /// <summary>
        /// 当前编译的软件类型.
        /// </summary>
        public static AppIdentifierType getCurAppType()
        {
            return new AppIdentifierType(eAppIdentifierType.APP_TYPE_VELVALIN);
        }

        public eAppIdentifierType getAppType()
        {
            return mAppType;
        }

        /// <summary>
        /// 软件名称, also the name of the exe that an update starts again.
        /// </summary>
        public string getAppName()
        {
            switch (mAppType)
            {
                case eAppIdentifierType.APP_TYPE_VELVALIN:
                default:
                    return "VelvaLin";
            }
        }

        /// <summary>
        /// 软件标识, the folder of this program on the update server.
        /// </summary>
        public string getAppIDName()
        {
            switch (mAppType)
            {
                case eAppIdentifierType.APP_TYPE_VELVALIN:
                default:
                    return "VelvaLin";
            }
        }

        /// <summary>
        /// 默认工程目录, put after a drive root such as "D:\".
        /// </summary>
        public string getAppDirectory()
        {
            switch (mAppType)
            {
                case eAppIdentifierType.APP_TYPE_VELVALIN:
                default:
                    return "VelvaLinProject";
            }
        }

        /// <summary>
        /// 反馈与异常报告邮箱.
        /// </summary>
        public string getFeedbackEmail()
        {
            switch (mAppType)
            {
                case eAppIdentifierType.APP_TYPE_VELVALIN:
                default:
                    return "feedback@mailer.example";
            }
        }

        /// <summary>
        /// 软件图标 from res\drawable\app_logo.png; a blank image stands in while the file is absent.
        /// </summary>
        public Image getLogoId()
        {
            Image image = LanguageManage.getResImage("app_logo.png");
            if (image == null)
            {
                image = new Bitmap(32, 32);
            }
            return image;
        }
    }
}
