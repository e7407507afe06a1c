/*
 * Loads trial-run settings from a language-specific Excel workbook into four lists, once, through
 * a singleton whose private constructor calls the four loaders in turn. Each loader reopens the
 * same file, walks through the sheets until it finds its own by name, skips one row, then turns
 * every following row into a record. The two function loaders also link each record to the system
 * parameter whose name matches the row's name column, so the parameter manager must be usable
 * before this class is first touched. A missing file or a row without a number aborts loading with
 * a CustomException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Excel;

namespace ServoDriverRS232
{
    public class TestRunSettingReader
    {
        public List<ProjectData> ProjectDataItems { get; private set; }

        public List<FunctionData> FunctionDataItems { get; private set; }

        public List<StepProjectData> StepProjectDataItems { get; private set; }

        public List<StepFunctionData> StepFunctionDataItems { get; private set; }

        /// <summary>
        /// Created when the type is first initialised, so the workbook is read only once. An
        /// exception thrown while loading reaches the first caller as a
        /// TypeInitializationException, and the type stays unusable afterwards.
        /// </summary>
        private static readonly TestRunSettingReader instance = new TestRunSettingReader();

        public static TestRunSettingReader GetInstance()
        {
            return instance;
        }

        private TestRunSettingReader()
        {
            // The file name goes through the language manager, so each language can ship its own
            // workbook under the Standard folder.
            string filename = LanguageManager.GetLangedExcelName("TestRunParameter.xlsx");

            // All four loaders receive the same path and run in this order. A failure in any of
            // them stops the constructor before the later lists are assigned.
            ProjectDataItems = LoadProjectData(Path.Combine(StartupSettings.Standard, filename));
            FunctionDataItems = LoadFunctioniData(Path.Combine(StartupSettings.Standard, filename));
            StepProjectDataItems = LoadStepProjectData(Path.Combine(StartupSettings.Standard, filename));
            StepFunctionDataItems = LoadStepFunctionData(Path.Combine(StartupSettings.Standard, filename));
        }

        /// <summary>
        /// Reads the ProjectData sheet. It returns an empty list when the workbook has no sheet of
        /// that name. It throws when the file itself is missing, when a row lacks a sign, or,
        /// through int.Parse, when the sign is not an integer.
        /// </summary>
        private List<ProjectData> LoadProjectData(string fileName)
        {
            if(!File.Exists(fileName))
            {
                throw new CustomException(true, Properties.Resources.LogicParameterManager_MissingFile + fileName);
            }

            List<ProjectData> pro = new List<ProjectData>();

            // The file is opened read-only, and the stream is closed when the block ends,
            // including when a row throws.
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                //2007 or newer version
                IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                excelReader.IsFirstRowAsColumnNames = true;

                // Moves through the workbook's sheets one result set at a time. Running out of
                // sheets ends the load with whatever has been collected, which at this point is
                // still empty.
                while (excelReader.Name != "ProjectData")
                {
                    if (!excelReader.NextResult())
                    {
                        return pro;
                    }
                }
                // Consumes one row without reading it, so that row never becomes a record; the
                // loop below starts with the row after it.
                excelReader.Read();

                // Each remaining row yields one record in sheet order, and Read returning false
                // ends the sheet.
                while(excelReader.Read())
                {
                    string sign = excelReader.GetString((int)ProjectDataSchema.sign);
                    string name = excelReader.GetString((int)ProjectDataSchema.projectName);
                    string range = excelReader.GetString((int)ProjectDataSchema.rangeDescrip);
                    string valname = excelReader.GetString((int)ProjectDataSchema.valname);
                    string unit = excelReader.GetString((int)ProjectDataSchema.unit);

                    // A blank sign is treated as a broken file rather than skipped, so an empty
                    // row anywhere inside the sheet's used range stops the whole load.
                    if (!string.IsNullOrEmpty(sign))
                    {
                        ProjectData pd = new ProjectData();

                        // The sign column becomes the record number: a value such as "12" gives No
                        // 12, while "A1" throws a FormatException.
                        pd.No = int.Parse(sign);

                        pd.ProjectName = name;

                        pd.Range = range;

                        pd.Value = valname;
                        
                        pd.Unit = unit;

                        pro.Add(pd);
                    }
                    else
                    {
                        throw new CustomException(true, Properties.Resources.LogicParameterManager_LoadFileFailure + fileName);
                    }
                }
   
            }

            return pro;
        }

        /// <summary>
        /// Reads the FunctionData sheet the same way as the project loader and also resolves each
        /// row's related parameter.
        /// </summary>
        private List<FunctionData> LoadFunctioniData(string fileName)
        {
            if(!File.Exists(fileName))
            {
                throw new CustomException(true, Properties.Resources.LogicParameterManager_MissingFile + fileName);
            }

            List<FunctionData> fun = new List<FunctionData>();

            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                //2007 or newer version
                IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                excelReader.IsFirstRowAsColumnNames = true;

                // Uses the same sheet-search pattern as the project loader, so a workbook without
                // this sheet yields an empty list.
                while (excelReader.Name != "FunctionData")
                {
                    if (!excelReader.NextResult())
                    {
                        return fun;
                    }
                }
                excelReader.Read();

                while (excelReader.Read())
                {
                    string sign = excelReader.GetString((int)FunctionalDataSchema.sign);
                    string name = excelReader.GetString((int)FunctionalDataSchema.protectFunction);
                    string range = excelReader.GetString((int)FunctionalDataSchema.setRange);
                    string valname = excelReader.GetString((int)FunctionalDataSchema.valname);
                    string unit = excelReader.GetString((int)FunctionalDataSchema.unit);

                    if (!string.IsNullOrEmpty(sign))
                    {
                        FunctionData fd = new FunctionData();

                        fd.No = int.Parse(sign);

                        fd.ProtectFunction = name;

                        fd.Range = range;

                        fd.Value = valname;

                        fd.Unit = unit;

                        fd.RelatedPr = null;

                        // Fetched again for every row. If the kernel, its parameter manager or the
                        // system parameter data is not set up yet, this line throws.
                        List<ParameterEntry> pam = Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries;

                        if (pam != null)
                        {
                            // A linear search in which the first match wins: duplicate parameter
                            // names resolve to the earliest entry, and no match or a null list
                            // leaves RelatedPr null.
                            foreach (ParameterEntry pr in pam)
                            {
                                if (pr.ParameterName == name)
                                {
                                    fd.RelatedPr = pr;
                                    break;
                                }
                            }
                        }

                        fun.Add(fd);
                    }
                    else
                    {
                        throw new CustomException(true, Properties.Resources.LogicParameterManager_LoadFileFailure + fileName);
                    }
                }

            }

            return fun;
        }

        /// <summary>
        /// Reads the StepRunProjectData sheet. Jog, step and zero are kept as the raw strings from
        /// their columns, with no parsing.
        /// </summary>
        private List<StepProjectData> LoadStepProjectData(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new CustomException(true, Properties.Resources.LogicParameterManager_MissingFile + fileName);
            }

            List<StepProjectData> pro = new List<StepProjectData>();

            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                //2007 or newer version
                IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                excelReader.IsFirstRowAsColumnNames = true;

                while (excelReader.Name != "StepRunProjectData")
                {
                    if (!excelReader.NextResult())
                    {
                        return pro;
                    }
                }
                excelReader.Read();

                while (excelReader.Read())
                {
                    string sign = excelReader.GetString((int)StepRunProjectDataSchema.sign);
                    string name = excelReader.GetString((int)StepRunProjectDataSchema.projectName);
                    string range = excelReader.GetString((int)StepRunProjectDataSchema.rangeDescrip);
                    string jog = excelReader.GetString((int)StepRunProjectDataSchema.jog);
                    string step = excelReader.GetString((int)StepRunProjectDataSchema.step);
                    string zero = excelReader.GetString((int)StepRunProjectDataSchema.zero);
                    string unit = excelReader.GetString((int)StepRunProjectDataSchema.unit);

                    if (!string.IsNullOrEmpty(sign))
                    {
                        StepProjectData pd = new StepProjectData();

                        pd.No = int.Parse(sign);

                        pd.ProjectName = name;

                        pd.Range = range;

                        pd.Jog = jog;

                        pd.Step = step;

                        pd.Unit = unit;

                        pd.Zero = zero;

                        pro.Add(pd);
                    }
                    else
                    {
                        // Unlike the other loaders, this message is a fixed string rather than the
                        // localised resource text.
                        throw new CustomException(true, "加载文件:" + fileName + " 失败，请重新安装程序！");
                    }
                }

            }

            return pro;
        }

        /// <summary>
        /// Reads the StepFunctionData sheet and links each row to a system parameter exactly as the
        /// FunctionData loader does.
        /// </summary>
        private List<StepFunctionData> LoadStepFunctionData(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new CustomException(true, Properties.Resources.LogicParameterManager_MissingFile + fileName);
            }

            List<StepFunctionData> fun = new List<StepFunctionData>();

            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                //2007 or newer version
                IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                excelReader.IsFirstRowAsColumnNames = true;

                while (excelReader.Name != "StepFunctionData")
                {
                    if (!excelReader.NextResult())
                    {
                        return fun;
                    }
                }
                excelReader.Read();

                while (excelReader.Read())
                {
                    string sign = excelReader.GetString((int)StepRunFunctionDataSchema.sign);
                    string name = excelReader.GetString((int)StepRunFunctionDataSchema.protectFunction);
                    string range = excelReader.GetString((int)StepRunFunctionDataSchema.setRange);
                    string valname = excelReader.GetString((int)StepRunFunctionDataSchema.valname);
                    string unit = excelReader.GetString((int)StepRunFunctionDataSchema.unit);

                    if (!string.IsNullOrEmpty(sign))
                    {
                        StepFunctionData fd = new StepFunctionData();

                        fd.No = int.Parse(sign);

                        fd.ProtectFunction = name;

                        fd.Range = range;

                        fd.Value = valname;

                        fd.Unit = unit;

                        fd.RelatedPr = null;

                        // Same name lookup as the FunctionData loader; rows whose name matches no
                        // parameter are still added, with RelatedPr left null.
                        List<ParameterEntry> pam = Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries;

                        if (pam != null)
                        {
                            foreach (ParameterEntry pr in pam)
                            {
                                if (pr.ParameterName == name)
                                {
                                    fd.RelatedPr = pr;
                                    break;
                                }
                            }
                        }

                        fun.Add(fd);
                    }
                    else
                    {
                        throw new CustomException(true, Properties.Resources.LogicParameterManager_LoadFileFailure + fileName);
                    }
                }

            }

            return fun;
        }
    }
    
}
