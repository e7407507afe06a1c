/*
 * Loads the alarm catalogue, one entry per Major/Minor code pair with a name, reason and remedy,
 * from a language-specific Excel workbook into the shared static Database list. Initialize clears
 * the list, has LoadXLSX parse the workbook and copies the parsed entries in. Any failure is
 * logged at Warning level and leaves the list empty. The XML Load and Save helpers read and write
 * the same List<AlarmDetails> shape with XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using Excel;

namespace ServoDriverRS232
{
    /// <summary>
    /// 报警细节资料库，用于初始化报警资料库。
    /// </summary>
    public static class AlarmDetailsDatabase
    {
        #region "模块变量"
        /// <summary>
        /// 报警细节列表
        /// </summary>
        public static List<AlarmDetails> Database = new List<AlarmDetails>();
        #endregion

        #region "方法"
        /// <summary>
        /// 根据报警Excel文件初始化报警资料库。
        /// </summary>
        /// <param name="databaseFileName">资料库文件名。</param>
        public static void Initialize(string databaseFileName)
        {
            try
            {
                // Cleared before loading, so a missing or malformed workbook leaves the catalogue
                // empty rather than holding old entries. No partial result is kept either, because
                // LoadXLSX returns its list only after every row has been read.
                Database.Clear();

                // The workbook path is built from StartupSettings.Standard and the language
                // manager's name for AlarmMessage.xlsx.
                List<AlarmDetails> modelCollection = LoadXLSX(Path.Combine(StartupSettings.Standard, LanguageManager.GetLangedExcelName("AlarmMessage.xlsx")));
                foreach (AlarmDetails model in modelCollection)
                {
                    Database.Add(model);
                }
            }
            catch (Exception ex)
            {
                // Catches the CustomException that LoadXLSX throws for a missing file or a bad
                // row, and number parse errors as well, so Initialize itself does not throw.
                LogManager.WriteLog(LogLevel.Warning, "AlarmManagement.Initialize", Properties.Resources.ParametricContrastResultsForm_LoadFile + "AlarmMessage.xlsx" + ex.Message);
            }
        }

        /// <summary>
        /// 根据报警xml文件内容加载报警细节资料数组。
        /// </summary>
        /// <param name="databaseFileName">Xml文件路径</param>
        /// <returns>报警细节数组。</returns>
        private static List<AlarmDetails> Load(string databaseFileName)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(List<AlarmDetails>));
                using (FileStream fs = new FileStream(databaseFileName, FileMode.Open))
                {
                    // A read or deserialize error, or a root that is not a List<AlarmDetails>,
                    // yields null rather than an exception.
                    return xs.Deserialize(fs) as List<AlarmDetails>;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// 保存报警细节到Xml文件。
        /// </summary>
        /// <param name="databaseFileName">要保存到的Xml文件路径。</param>
        /// <param name="modelCollection">报警细节数组</param>
        private static void Save(string databaseFileName, List<AlarmDetails> modelCollection)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(List<AlarmDetails>));
                // FileMode.Create overwrites an existing file. Errors are swallowed, so the caller
                // gets no sign that the save failed.
                using (FileStream fs = new FileStream(databaseFileName, FileMode.Create))
                {
                    xs.Serialize(fs, modelCollection);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 从Excel读取报警细节资料
        /// </summary>
        /// <param name="fileName">Excel文件名</param>
        /// <returns>报警细节资料</returns>
        private static List<AlarmDetails> LoadXLSX(string fileName)
        {
            // A missing file is reported as a CustomException, which Initialize logs.
            if (!File.Exists(fileName))
            {
                throw new CustomException(true, Properties.Resources.LogicParameterManager_MissingFile + fileName);
            }

            List<AlarmDetails> list = new List<AlarmDetails>();
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(fs);
                excelReader.IsFirstRowAsColumnNames = true;
                AlarmDetails alarmDetails = null;
                // The row from this first Read is discarded without being parsed; data rows start
                // with the next Read.
                excelReader.Read();
                while (excelReader.Read())
                {
                    // Columns are fixed by position: 0 Major, 1 Minor, 2 Name, 3 Reason, 4 Solve.
                    string strMajor = excelReader.GetString(0);
                    string strMinor = excelReader.GetString(1);
                    string strName = excelReader.GetString(2);
                    string strReason = excelReader.GetString(3);
                    string strSolve = excelReader.GetString(4);
                    // A row with Major, Minor and Name all present starts a new entry. int.Parse
                    // throws FormatException for a non-numeric code, which also ends the load.
                    if (!string.IsNullOrEmpty(strMajor) && !string.IsNullOrEmpty(strMinor) && !string.IsNullOrEmpty(strName))
                    {
                        alarmDetails = new AlarmDetails();
                        alarmDetails.Major = int.Parse(strMajor);
                        alarmDetails.Minor = int.Parse(strMinor);
                        alarmDetails.Name = strName;
                        alarmDetails.Reason = strReason;
                        alarmDetails.Solve = strSolve;
                        list.Add(alarmDetails);
                    }
                    else if (string.IsNullOrEmpty(strMajor) && string.IsNullOrEmpty(strMinor) && string.IsNullOrEmpty(strName))
                    {
                        // A row with Major, Minor and Name all empty continues the previous entry.
                        // For example, rows (1, 2, Overcurrent, A, X) then (empty, empty, empty,
                        // B, empty) give Reason "A" + newline + "B" and leave Solve as "X". A
                        // fully blank row appends nothing.
                        if (!string.IsNullOrEmpty(strReason))
                        {
                            alarmDetails.Reason = alarmDetails.Reason + Environment.NewLine + strReason;
                        }
                        if (!string.IsNullOrEmpty(strSolve))
                        {
                            alarmDetails.Solve = alarmDetails.Solve + Environment.NewLine + strSolve;
                        }
                    }
                    else
                    {
                        // Any other mix, such as a code without a name, aborts the whole load.
                        throw new CustomException(true, Properties.Resources.LogicParameterManager_LoadFileFailure + fileName);
                    }
                }
            }
            return list;
        }
        #endregion
    }
}
