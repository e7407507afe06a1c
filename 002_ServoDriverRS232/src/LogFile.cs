/*
 * Supplies the directory, file-name prefix and full file path that LogManager uses to write its
 * daily log. It creates the directory on first use.
 */
using System;
using System.IO;

namespace ServoDriverRS232
{
    public class LogFile
    {
        #region Private fields
        string logPath = string.Empty;
        string logFilePrefix = string.Empty;
        string fileName;
        #endregion

        #region Public attributes
        /// <summary>
        /// 获取文件路径
        /// </summary>
        public string LogPath
        {
            get
            {
                // The first read builds BaseDirectory + "Log/" and creates that folder if it is
                // missing. It then caches the result in the field, so later reads skip the disk
                // check.
                if (logPath == string.Empty)
                {
                    string logPath = AppDomain.CurrentDomain.BaseDirectory + @"Log/";
                    if (!Directory.Exists(logPath))
                    {
                        Directory.CreateDirectory(logPath);
                    }
                    this.logPath = logPath;
                }
                return this.logPath;
            }
        }

        public string LogFilePrefix
        {
            get { return logFilePrefix; }
            set { logFilePrefix = value; }
        }

        /// <summary>
        /// 文件名+后缀
        /// </summary>
        public string FileName
        {
            // LogManager sets this to the full path (directory, prefix, date and ".Log"), not only
            // the name and extension.
            get { return fileName; }
            set { fileName = value; }
        }
        #endregion
    }
}
