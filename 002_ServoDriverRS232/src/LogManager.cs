/*
 * Keeps one daily log file in the log directory, numbers its records with a shared counter and
 * parses them back. The static constructor runs before any member is used: it opens or creates
 * today's file, restores MaxID from that file's last record, and then prunes older log files.
 * WriteLog appends one "##"-marked, comma-joined line per record and advances MaxID. ReadLog turns
 * those marked lines back into Log objects.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace ServoDriverRS232
{
    public class LogManager
    {
        private static LogFile logFile;

        static LogManager()
        {
            logFile = new LogFile();
            logFile.LogFilePrefix = "System";
            // The path is LogPath + "System" + the date as yyyyMMdd + ".Log". FileName is set only
            // here, so a process that runs past midnight keeps appending to the file named at
            // start-up.
            if (!File.Exists(logFile.LogPath + logFile.LogFilePrefix + DateTime.Now.ToString("yyyyMMdd") + ".Log"))//檔案不存在
            {
                try
                {
                    // A new file holds no records, so numbering starts again from 1.
                    MaxID = 0;
                    using (File.Create(logFile.LogPath + logFile.LogFilePrefix + DateTime.Now.ToString("yyyyMMdd") + ".Log")) { }
                    logFile.FileName = logFile.LogPath + logFile.LogFilePrefix + DateTime.Now.ToString("yyyyMMdd") + ".Log";
                }
                catch (Exception e)
                {
                    // The rethrown exception is flagged so it is not shown to the user, does not
                    // exit the app and is not logged again.
                    throw new CustomException(e.Message) { ShowToUser = false, AppExit = false, LogAdd = false };
                }
            }
            else
            {
                logFile.FileName = logFile.LogPath + logFile.LogFilePrefix + DateTime.Now.ToString("yyyyMMdd") + ".Log";
                ReadMaxID();
            }

            //删除多余的日志文件
            {
                DirectoryInfo dyInfo = new DirectoryInfo(logFile.LogPath);
                FileInfo[] allFile = dyInfo.GetFiles();

                // Exchange sort by creation time, newest first, so indices 0 to 4 hold the five
                // newest files in the directory.
                for (int i = 0; i < allFile.Length - 1; i++)
                {
                    for (int j = i + 1; j < allFile.Length; j++)
                    {
                        if (allFile[j].CreationTime > allFile[i].CreationTime)
                        {
                            FileInfo tempFile = allFile[i];
                            allFile[i] = allFile[j];
                            allFile[j] = tempFile;
                        }
                    }
                }
                // Each file after the fifth is deleted if its extension is ".log" in any letter
                // case. Files with other extensions still count toward the five kept.
                for (int i = 5; i < allFile.Length; i++)
                {
                    string extension = Path.GetExtension(allFile[i].Name).ToLower();
                    if (string.Compare(extension, ".log") == 0)
                    {
                        allFile[i].Delete();
                    }
                }
            }
               
        }

        #region 公有触发类事件及属性与方法
        /// <summary>
        /// 写日记记录
        /// </summary>
        /// <param name="l">日志记录</param>
        public static void WriteLog(Log l)
        {
            // Locks on the FileName string instance, which every writer shares because it is
            // assigned only in the static constructor.
            lock (logFile.FileName)
            {
                // MaxID follows the record just written, so an ID passed in by a caller, even a
                // lower one, sets the next number.
                MaxID = l.ID;
                using (StreamWriter sw = File.AppendText(logFile.FileName))
                {
                    // Each record is preceded by a blank line. ReadLog skips that line because it
                    // lacks the "##" marker.
                    sw.WriteLine();
                    // Fields are joined with ", " and split on ',' when read, so a comma inside
                    // the module breaks the read-back.
                    sw.WriteLine("##" + l.ID+ ", " + l.Level + ", " + l.GenerateTime + ", " + l.ModelName + ", " + l.MessageContent);
                    sw.Close();
                }
            }
        }
        public static void WriteLog(LogLevel level, String modelName, String message)
        {
            // The new record is numbered one past the last ID written.
            WriteLog(new Log(MaxID+1,level, DateTime.Now, modelName, message));
        }

        /// <summary>
        /// 读取日志
        /// </summary>
        public static List<Log> ReadLog(string file)
        {
            // A missing file gives null, not an empty list.
            if (!File.Exists(file)) { return null; }
            try
            {
                List<Log> listLog = new List<Log>();
                FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                using (StreamReader sReader = new StreamReader(fileStream, Encoding.UTF8))
                {
                    //读取每一行
                    string strLine = string.Empty;
                    while (!sReader.EndOfStream)
                    {
                        strLine = sReader.ReadLine();
                        // Only lines starting with "##" and at least five characters long are
                        // parsed as records.
                        if (strLine.Length >= 5 && string.Compare(strLine.Substring(0, 2),"##")==0)
                        {
                            // The split is capped at five parts. For example, "##7, Error, t,
                            // Motor, a, b" gives "7", " Error", " t", " Motor" and " a, b", so
                            // commas in the message stay in it and the leading spaces stay on the
                            // name and the message.
                            string[] strParams = strLine.Substring(2,strLine.Length-2).Split(new char[] { ',' }, 5);//每行可能包含多个字段
                            Log tmpLog=new Log();
                            tmpLog.ID = Convert.ToInt32(strParams[0]);
                            tmpLog.Level = (LogLevel)Enum.Parse(typeof(LogLevel), strParams[1]);
                            // The time is written with DateTime's default ToString and read with
                            // Convert.ToDateTime, so both sides depend on the current culture.
                            tmpLog.GenerateTime=Convert.ToDateTime(strParams[2]);
                            tmpLog.ModelName = strParams[3];
                            tmpLog.MessageContent = strParams[4];
                            listLog.Add(tmpLog);
                        }
                    }
                    sReader.Close();
                }
                fileStream.Close();
                fileStream.Dispose();
                return listLog;
            }
            catch (Exception)
            {                
                // A record that fails to parse discards the whole list and the method returns
                // null.
                return null;
            }
        }
        #endregion

        public static int MaxID
        {
            get;
            set;
        }

        /// <summary>
        /// 启动时读取ID的最大值
        /// </summary>
        public static void ReadMaxID()
        {
            try
            {
                List<Log> lst = ReadLog(logFile.FileName);
                if (lst != null) { 
                    // Takes the last record's ID, since records are appended in order. An empty
                    // list makes the index throw; the empty catch swallows it and MaxID keeps its
                    // previous value.
                    MaxID=lst[lst.Count-1].ID;
                   
                }
                else
                {
                    MaxID = 0;
                }
            }
            catch 
            { 
            }
        }
    }
}
