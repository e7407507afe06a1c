/*
 * Loads the warning explanation table from a language-specific spreadsheet into a list of
 * WarningRecord objects when an instance is constructed. A missing file or any incomplete row
 * throws CustomException, so construction fails as a whole.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using Excel;
using System.Text;

namespace ServoDriverRS232
{
    public class WarningRecordDatabase
    {
        public List<WarningRecord> Database
        {
            get; private set;
        }

        public WarningRecordDatabase()
        {
            Database = new List<WarningRecord>();
            // The file name is passed through LanguageManager before being joined to the
            // StartupSettings.Standard folder, so the table depends on the active language.
            LoadInfo(Path.Combine(StartupSettings.Standard,LanguageManager.GetLangedExcelName("WarningExplanation.xlsx")));
        }

        private void LoadInfo(string fileNameInfo)
        {
            if (!File.Exists(fileNameInfo))
            {
                throw new CustomException(true, Properties.Resources.LogicParameterManager_MissingFile + fileNameInfo);
            }
            using (FileStream fs = new FileStream(fileNameInfo, FileMode.Open, FileAccess.Read))
            {
                IExcelDataReader excelDataReader = ExcelReaderFactory.CreateOpenXmlReader(fs);
                // The Read call before the loop discards one row, so the loop begins with the row
                // after it.
                excelDataReader.IsFirstRowAsColumnNames = true;
                excelDataReader.Read();
                while (excelDataReader.Read())
                {
                    // Columns are read by position: 0 is the index, 1 the number, 2 the name, 3
                    // the cause and 4 the handling text.
                    string Num1 = excelDataReader.GetString(0);
                    string Num2 = excelDataReader.GetString(1);
                    string Desp = excelDataReader.GetString(2);
                    string Cause = excelDataReader.GetString(3);
                    string Process = excelDataReader.GetString(4);

                    // Every one of the five cells must be non-empty. A single blank cell,
                    // including one in a trailing empty row, aborts the load with CustomException.
                    // Records added before that row stay in Database.
                    if (!string.IsNullOrEmpty(Num1) && !string.IsNullOrEmpty(Num2) && !string.IsNullOrEmpty(Desp) && !string.IsNullOrEmpty(Cause) && !string.IsNullOrEmpty(Process))
                    {

                        WarningRecord record = new WarningRecord();
                        // int.Parse throws if the index cell is not an integer. WarningManagement
                        // looks up records by this Index value.
                        record.Index = int.Parse(Num1);
                        record.Number = Num2;
                        record.Name = Desp;
                        record.ErrorCause = Cause;
                        record.Process = Process;
                        Database.Add(record);
                    }
                    else
                    {
                        throw new CustomException(true, Properties.Resources.LogicParameterManager_LoadFileFailure + fileNameInfo);
                    }
                }
            }
        }

    }
}
