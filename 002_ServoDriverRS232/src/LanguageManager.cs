/*
 * Holds process-wide settings used to pick localized files. The UI language is read lazily from a
 * one-line key=value ini file in the working directory, and other code sets the servo type and
 * driver name. GetLangedExcelName combines language and servo type into a spreadsheet file name.
 * It falls back to the given name when no matching file exists under StartupSettings.Standard.
 */
using System;
using System.IO;

namespace ServoDriverRS232
{
    public class LanguageManager
    {
        public LanguageManager() { }
        private static string language = null; //produce from a ini file,zh-CN or en
        public static string CurrentLanguage
        {
            get
            {
                // The file is read only while the cache is null or empty. After that the cached
                // value stays, so a later WriteLanguage does not change it within this process.
                if (string.IsNullOrEmpty(language))
                {
                    language = ReadLanguage();
                }
                return language;
            }
            private set
            {
                language = value;
            }
        }
        /// <summary>
        /// The default is "0P". Together with "zh-CN" this is the one combination for which
        /// GetLangedExcelName returns its input without any file check.
        /// </summary>
        private static string servoType = "0P";
        public static string CurrentServoType
        {
            get
            {
                return servoType;
            }
            set
            {
                servoType = value;
            }
        }
        private static string driverName = "";
        public static string ReadServoDriverName
        {
            get
            {
                return driverName;
            }
            set
            {
                driverName = value;
            }
        }

        /// <summary>
        /// get language by reading a file
        /// </summary>
        /// <returns></returns>
        public static string ReadLanguage()
        {
            string fileName = "melnonex.ini";
            try
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    // Only the first line counts; for example "lang=en" gives "en". A missing or
                    // empty file, or a first line without '=', throws here or at parts[1] and
                    // falls to the catch, which gives "zh-CN".
                    string line = sr.ReadLine();
                    string[] parts = line.Split('=');
                    if (parts.Length > 1 && string.IsNullOrEmpty(language)) { language = parts[1]; }
                    return parts[1];
                }
            }
            catch (Exception)
            {
                return "zh-CN";
            }
        }
        /// <summary>
        /// writedefault language into a file
        /// </summary>
        /// <param name="lang"></param>
        /// <returns></returns>
        public static bool WriteLanguage(string lang)
        {
            string fileName = "melnonex.ini";
            try
            {
                // Passing false overwrites the file, so afterwards it holds only this one lang=
                // line.
                using (StreamWriter sw = new StreamWriter(fileName, false))
                {
                    sw.WriteLine("lang=" + lang);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据语言和类型，获取相应的文件全路径
        /// </summary>
        /// <param name="fileName">程序自动产生的文件名</param>
        /// <returns></returns>
        public static string GetLangedExcelName(string fileName)
        {
            if (CurrentLanguage == "zh-CN" && CurrentServoType == "0P")
            {
                return fileName;
            }
            // Assumes a five-character extension such as ".xlsx". A name shorter than five
            // characters makes Substring throw.
            string coreName = fileName.Substring(0, fileName.Length - 5); //去掉扩展名.xlsx
            if (CurrentServoType == "M2") { coreName += "_M2"; }
            // Example: "Report.xlsx" with type "M2" and language "en" becomes
            // "Report_M2(en).xlsx"; with "zh-CN" and "M2" it becomes "Report_M2.xlsx".
            string langTheName = CurrentLanguage == "zh-CN" ? coreName + ".xlsx" : coreName + "(" + CurrentLanguage + ").xlsx";

            // Only the existence check uses the directory. The method returns the bare file name,
            // and it returns the input name unchanged when the localized file is absent.
            if (File.Exists(Path.Combine(StartupSettings.Standard, langTheName)))
            {
                return langTheName;
            }
            return fileName;
        }
    }
}
