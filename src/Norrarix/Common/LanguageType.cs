/*
 * Holds one language choice and maps it to a locale code and a display title. English and Chinese
 * map to fixed values. Auto, and any unlisted enum value, derives the locale from the current
 * thread culture, keeping it only if a matching res\values-<locale> folder exists under the
 * application base directory, and otherwise narrowing it or falling back to English.
 */
using System;

namespace Norrarix.Common
{
    /// <summary>
    /// Language type.
    /// </summary>
    public class LanguageType
    {
        /// <summary>
        /// The Chinese default is always overwritten, because the only constructor assigns the
        /// field.
        /// </summary>
        private eLanguageType mLanguageType = eLanguageType.LANGUAGE_TYPE_CHINESE;

        /// <summary>
        /// 语系遍历类型属性.
        /// </summary>
        public LanguageType(eLanguageType formatType)
        {
            mLanguageType = formatType;
        }

        /// <summary>
        /// 语系获取类型.
        /// </summary>
        /// <returns>语系类型.</returns>
        public eLanguageType getLanguageType()
        {
            return mLanguageType;
        }

        /// <summary>
        /// 语系定语
        /// </summary>
        /// <returns>语系定位 zh ，en.</returns>
        public string getLanguageLocale()
        {
            switch (mLanguageType)
            {
                case eLanguageType.LANGUAGE_TYPE_ENGLISH:
                    return "en";
                case eLanguageType.LANGUAGE_TYPE_CHINESE:
                    return "zh";
                case eLanguageType.LANGUAGE_TYPE_AUTO:
                default:
                    // Example: for culture "zh-CN", if res\values-zh-CN is missing, "zh" is tried;
                    // if res\values-zh is also missing, the result is "en". If the full-culture
                    // folder exists, the name is returned unchanged.
                    string locale = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
                    if (!System.IO.Directory.Exists(string.Format("{0}\\res\\values-{1}", AppDomain.CurrentDomain.BaseDirectory, locale)))
                    {
                        // Requiring a dash past position 0 sends names with no dash, such as "fr"
                        // without a folder, straight to "en".
                        if (locale.IndexOf('-') > 0)
                        {
                            locale = locale.Substring(0, locale.IndexOf('-'));
                            if (!System.IO.Directory.Exists(string.Format("{0}\\res\\values-{1}", AppDomain.CurrentDomain.BaseDirectory, locale)))
                            {
                                locale = "en";//默认改成英文,不然后面获取数据会出问题，其他语言的国家还要到了同语系的库里面拿数据
                            }
                        }
                        else
                        {
                            locale = "en";//默认改成英文,不然后面获取数据会出问题，其他语言的国家还要到了同语系的库里面拿数据
                        }
                    }
                    return locale;
            }
        }

        /// <summary>
        /// 获取语系标题.
        /// </summary>
        /// <returns>标题.</returns>
        public string getTitle()
        {
            switch (mLanguageType)
            {
                case eLanguageType.LANGUAGE_TYPE_ENGLISH:
                    return "English";
                case eLanguageType.LANGUAGE_TYPE_CHINESE:
                    return "中文(简体)";
                case eLanguageType.LANGUAGE_TYPE_AUTO:
                default:
                    // The auto title comes from LanguageManage under the key string_auto, with
                    // "Auto" passed as the second argument.
                    return Norrarix.Common.LanguageManage.getString("string_auto","Auto");
            }
        }
    }
}
