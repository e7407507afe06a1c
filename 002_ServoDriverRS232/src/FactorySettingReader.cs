/*
 * Builds the in-memory parameter catalogue from one language-specific workbook under
 * StartupSettings.Standard. The workbook is opened three times, once each for its
 * ParameterCategory, ParameterValue and ParameterMessage sheets. All loading happens in the
 * constructor, so creating the reader throws a CustomException if the file is missing or a sheet
 * row breaks the expected layout. After entries and messages are loaded, each entry gets the text
 * of the first message with the same Assortment and No. A sheet that is absent from the workbook
 * yields an empty list rather than an error.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Excel;

namespace ServoDriverRS232
{
    public class FactorySettingReader
    {
        /// <summary>
        /// Filled once by the constructor, in sheet order; rows lacking any of the first four
        /// cells, or whose fourth cell is "0", are left out.
        /// </summary>
        public List<ParameterCategory> ParameterCategories { get; private set; }

        public List<ParameterEntry> ParameterEntries { get; private set; }

        public FactorySettingReader()
        {
            this.ParameterCategories = LoadParameterCategory(Path.Combine(StartupSettings.Standard, LanguageManager.GetLangedExcelName("Parameter.xlsx")));
            this.ParameterEntries = LoadParameterValueXLSX(Path.Combine(StartupSettings.Standard, LanguageManager.GetLangedExcelName("Parameter.xlsx")));

            // add message
            List<ParameterMessage> messages = LoadParameterMessageXLSX(Path.Combine(StartupSettings.Standard, LanguageManager.GetLangedExcelName("Parameter.xlsx")));
            // Matching needs both Assortment and No to agree; entries with no matching message get
            // string.Empty, so Message is not left null after construction.
            foreach(var pe in this.ParameterEntries)
            {
                var msg = messages.FirstOrDefault(d => d.Assortment == pe.Assortment && d.No == pe.No);
                pe.Message = null == msg ? string.Empty : msg.Message;
            }
        }

        /// <summary>
        /// Reads the ParameterCategory sheet into Index/Name/Collection records. The existence
        /// check sits outside the try, so a missing file reports MissingFile, while any later
        /// failure, including an int.Parse error on the first cell, is rethrown as LoadFileFailure.
        /// </summary>
        private List<ParameterCategory> LoadParameterCategory(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new CustomException(true, Properties.Resources.LogicParameterManager_MissingFile + fileName);
            }
            
            List<ParameterCategory> list = new List<ParameterCategory>();
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    IExcelDataReader reader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                    reader.IsFirstRowAsColumnNames = true;
                    // Steps through the workbook's sheets until one has the wanted name; running
                    // out of sheets returns the still-empty list.
                    while (reader.Name != "ParameterCategory")
                    {
                        if (!reader.NextResult())
                        {
                            return list;
                        }
                    }
                    // Consumes one row before the loop, so the sheet's first row is never turned
                    // into a category.
                    reader.Read();
                    while (reader.Read())
                    {
                        string val1 = reader.GetString(0);
                        string val2 = reader.GetString(1);
                        string val3 = reader.GetString(2);
                        string val4 = reader.GetString(3);
                        // The fourth cell acts only as a filter: empty or "0" drops the row, and
                        // any other value keeps it but is not stored.
                        if (string.IsNullOrEmpty(val1) || string.IsNullOrEmpty(val2) || string.IsNullOrEmpty(val3) || string.IsNullOrEmpty(val4) || val4 == "0")
                        {
                            continue;
                        }
                        ParameterCategory pc = new ParameterCategory();
                        pc.Index = int.Parse(val1);
                        pc.Name = val2;
                        pc.Collection = val3;
                        list.Add(pc);
                    }
                }
            }
            catch (Exception)
            {
                throw new CustomException(true, Properties.Resources.LogicParameterManager_LoadFileFailure + fileName);
            }
            return list;
        }

        /// <summary>
        /// 从参数存储文件中加载参数值
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>加载到的参数列表</returns>
        private List<ParameterEntry> LoadParameterValueXLSX(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new CustomException(true, Properties.Resources.LogicParameterManager_MissingFile + fileName);
            }

            // Unlike the category loader, nothing here is wrapped: a bad number in a row surfaces
            // as int.Parse's own exception, and an unknown input type name as Enum.Parse's
            // ArgumentException.
            List<ParameterEntry> list = new List<ParameterEntry>();
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                IExcelDataReader reader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                reader.IsFirstRowAsColumnNames = true;
                ParameterEntry pe = null;
                while (reader.Name != "ParameterValue")
                {
                    if (!reader.NextResult())
                    {
                        return list;
                    }
                }
                // Skips the sheet's first row, as the category loader does.
                reader.Read();
                while (reader.Read())
                {
                    string val0 = reader.GetString(0);
                    string val1 = reader.GetString(1);
                    string val2 = reader.GetString(2);
                    string val3 = reader.GetString(3);
                    string val4 = reader.GetString(4);
                    string val5 = reader.GetString(5);
                    string val6 = reader.GetString(6);
                    string val7 = reader.GetString(7);
                    string val8 = reader.GetString(8);
                    string val9 = reader.GetString(9);
                    string val10 = reader.GetString(10);
                    string val11 = reader.GetString(11);

                    List<string> inputs = new List<string>();
                    // Columns 12 to 39 hold up to 28 choice labels; blanks are dropped, so labels
                    // in columns 12, 14 and 15 become Inputs[0], [1] and [2].
                    for (int i = 0; i < 28; i++)
                    {
                        string v = reader.GetString(i + 12);
                        if (!string.IsNullOrEmpty(v))
                        {
                            inputs.Add(v);
                        }
                    }
                    // Columns 0 to 8 are required, and a row with any of them empty, even a fully
                    // blank row, aborts the whole load with LoadFileFailure instead of being
                    // skipped. Columns 9 to 11 are optional.
                    if (!string.IsNullOrEmpty(val0) && !string.IsNullOrEmpty(val1) && !string.IsNullOrEmpty(val2) && 
                        !string.IsNullOrEmpty(val4) && !string.IsNullOrEmpty(val3) && !string.IsNullOrEmpty(val5) && 
                        !string.IsNullOrEmpty(val6) && !string.IsNullOrEmpty(val7) && !string.IsNullOrEmpty(val8))
                    {
                        pe = new ParameterEntry();
                        pe.Assortment = int.Parse(val0);
                        pe.No = int.Parse(val1);
                        pe.ParameterName = val2;
                        // Column 4 feeds Min and column 3 feeds Max.
                        pe.Min = int.Parse(val4);
                        pe.Max = int.Parse(val3);
                        pe.Value = int.Parse(val5);
                        pe.Attribute = int.Parse(val6);
                        pe.Type = int.Parse(val7);
                        pe.InputType = (ParameterInputType)Enum.Parse(typeof(ParameterInputType), val8);
                        // SPIN entries take a step size from column 9 (default 1) and a
                        // decimal-places count from column 10 (default 0) and leave Inputs
                        // unassigned; other input types take the collected labels and ignore
                        // columns 9 and 10.
                        if (pe.InputType == ParameterInputType.SPIN)
                        {
                            pe.IncreaseValue = string.IsNullOrEmpty(val9) ? 1 : double.Parse(val9);
                            pe.Accuracy = string.IsNullOrEmpty(val10) ? 0 : int.Parse(val10);
                        }
                        else
                        {
                            pe.Inputs = inputs.ToArray();
                        }
                        pe.Unit = val11;
                        list.Add(pe);
                    }
                    else
                    {
                        throw new CustomException(true, Properties.Resources.LogicParameterManager_LoadFileFailure + fileName);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 从参数存储文件中加载参数信息
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>加载到的参数信息列表</returns>
        private static List<ParameterMessage> LoadParameterMessageXLSX(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new CustomException(true, Properties.Resources.LogicParameterManager_MissingFile + fileName);
            }

            // 读取XLSX文件
            List<ParameterMessage> list = new List<ParameterMessage>();
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                IExcelDataReader reader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                reader.IsFirstRowAsColumnNames = true;
                // Tracks the last message created so continuation rows can append to it; it stays
                // null until the first full row.
                ParameterMessage pm = null;
                while (reader.Name != "ParameterMessage")
                {
                    if (!reader.NextResult())
                    {
                        return list;
                    }
                }
                reader.Read();
                while (reader.Read())
                {
                    string val0 = reader.GetString(0);
                    string val1 = reader.GetString(1);
                    string val2 = reader.GetString(2);
                    string val3 = reader.GetString(3);
                    // A row with only column 3 filled continues the previous message on a new
                    // line: rows (1, 5, name, "Line A") then ("", "", "", "Line B") give one
                    // message "Line A" + Environment.NewLine + "Line B". Such a row before any
                    // full row falls through to the check below and fails.
                    if (string.IsNullOrEmpty(val0) && string.IsNullOrEmpty(val1) && string.IsNullOrEmpty(val2) && !string.IsNullOrEmpty(val3) && null != pm)
                    {
                        pm.Message = pm.Message + Environment.NewLine + val3;
                        continue;
                    }
                    // A row with all four cells starts a new message and becomes the target for
                    // later continuation rows.
                    if (!string.IsNullOrEmpty(val0) && !string.IsNullOrEmpty(val1) && !string.IsNullOrEmpty(val2) && !string.IsNullOrEmpty(val3))
                    {
                        pm = new ParameterMessage();
                        pm.Assortment = int.Parse(val0);
                        pm.No = int.Parse(val1);
                        pm.ParameterName = val2;
                        pm.Message = val3;
                        list.Add(pm);
                        continue;
                    }
                    // Remaining rows have an empty column 3 and are accepted only when columns 0
                    // to 2 are present and the name is one of the listed unused or internal-use
                    // labels; anything else, including a fully blank row, aborts with
                    // LoadFileFailure.
                    if (string.IsNullOrEmpty(val0) || string.IsNullOrEmpty(val1) || string.IsNullOrEmpty(val2) ||
                        !(val2 == "未使用" || val2 == "内部使用" || val2 == "內部使用" || val2 == "For internal use" 
                        || val2 == "Not used"))
                    {
                        throw new CustomException(true, Properties.Resources.LogicParameterManager_LoadFileFailure + fileName);
                    }
                }
            }
            return list;
        }


    }
}
