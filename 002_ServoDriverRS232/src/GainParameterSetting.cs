/*
 * Loads gain-tuning tables from a language-specific workbook and combines them with live drive
 * parameters. Constructing LoadGainMetaData opens the workbook straight away and walks its sheets.
 * Each known sheet name goes to a reader that rebuilds one list of rows, and a malformed row
 * aborts the load with a CustomException. GainManager builds that metadata in a field initializer,
 * so the workbook is read before its constructor groups filter parameters from the system
 * parameter list. Its later calls refresh the gain rows through the parameter manager and a reused
 * read command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Excel;
using System.Data;
using System.IO;

namespace ServoDriverRS232
{
    /// <summary>
    /// 增益参数读取结果
    /// </summary>
    public class LoadGainMetaData
    {
        /// <summary>
        /// Each list is filled from the sheet of the matching name and holds one entry per data
        /// row, in sheet order.
        /// </summary>
        public List<GainModel> ListGainModel;
        public List<GainCharacter> ListGainCharacter;

        public List<GainCharacterParam> ListGainCharacterParam;

        public List<BaseParamSetting> ListBaseParamSetting;
        public List<FilterMode> ListFilterMode;
        public List<ParameterEntry> RelatedParamList;

        public LoadGainMetaData()
        {
            ListGainModel = new List<GainModel>();
            ListGainCharacter = new List<GainCharacter>();
            ListGainCharacterParam = new List<GainCharacterParam>();
            ListBaseParamSetting = new List<BaseParamSetting>();
            ListFilterMode = new List<FilterMode>();
            RelatedParamList = new List<ParameterEntry>();

            // The workbook is looked up under the standard folder with a file name chosen by the
            // language manager. Loading runs inside the constructor, so creating this object can
            // throw.
            string filePath = Path.Combine(StartupSettings.Standard, LanguageManager.GetLangedExcelName("GainParameter.xlsx"));
            LoadGainData(filePath); 
        }
      
        /// <summary>
        /// Reads rows until the sheet ends, taking column 0 as the ID and column 1 as the model
        /// value. Unlike the other readers it discards no leading row itself; the only row consumed
        /// beforehand is the single Read in LoadGainData, which applies to the first sheet.
        /// </summary>
        private  void ReadGainModel(IExcelDataReader excelReader)
        {
            // Clearing rather than appending means a later sheet with the same name replaces the
            // rows of an earlier one.
            if (ListGainModel == null)
                ListGainModel = new List<GainModel>();
            else
                ListGainModel.Clear();

            while (excelReader.Read())
            {
                string sID = excelReader.GetString(0);
                string sModelValue = excelReader.GetString(1);
                string sShowName = excelReader.GetString(2);
                // A blank ID or model value stops the whole load with the load-failure message
                // instead of skipping the row, so even one empty row fails the file; the display
                // name may be blank.
                if (!String.IsNullOrEmpty(sID) && !String.IsNullOrEmpty(sModelValue))
                {
                    GainModel gain = new GainModel();
                    // int.Parse throws FormatException on non-numeric text, and that exception
                    // propagates as is, not as a CustomException.
                    gain.ID = int.Parse(sID);
                    gain.ModelValue = int.Parse(sModelValue);
                    gain.ShowName = sShowName;
                    ListGainModel.Add(gain);
                }
                else
                {
                    throw new CustomException(true, Properties.Resources.LogicGainManager_LoadGainFileFailure);
                }
            }
        }

        private  void ReadGainCharacter(IExcelDataReader excelReader)
        {
            if (ListGainCharacter == null)
                ListGainCharacter = new List<GainCharacter>();
            else
                ListGainCharacter.Clear();
            // The first row of this sheet is discarded as a header before data rows are read; the
            // readers below do the same.
            excelReader.Read();
            while (excelReader.Read())
            {
                string sID = excelReader.GetString(0);
                string sAssortment = excelReader.GetString(1);
                string sNo = excelReader.GetString(2);
                string sLoadCharacter = excelReader.GetString(3);
                string sSettingValue = excelReader.GetString(4);
                string sPushValue = excelReader.GetString(5);
                string sUnit = excelReader.GetString(6);
                // ID, group, number and load character are required. Setting value, push value and
                // unit may be blank.
                if (!String.IsNullOrEmpty(sID) && !String.IsNullOrEmpty(sLoadCharacter) && !String.IsNullOrEmpty(sAssortment) && !String.IsNullOrEmpty(sNo))
                {
                    GainCharacter gain = new GainCharacter();
                    gain.ID = int.Parse(sID);
                    gain.Assortment = int.Parse(sAssortment);
                    gain.No = int.Parse(sNo);
                    gain.LoadCharacter = sLoadCharacter;
                    // A blank setting value becomes 0; for example, an empty cell gives 0 while
                    // "15" gives 15.
                    gain.SettingValue = int.Parse(String.IsNullOrEmpty(sSettingValue) ? "0" : sSettingValue);
                    // Push value and unit stay as raw text. GainManager.ReadGainCharacter later
                    // overwrites SettingValue and PushValue with values read from the drive.
                    gain.PushValue = sPushValue;
                    gain.Unit = sUnit;
                    ListGainCharacter.Add(gain);
                }
                else
                {
                    throw new CustomException(true, Properties.Resources.LogicGainManager_LoadGainFileFailure);
                }
            }
        }

        private void ReadGainCharacterParam(IExcelDataReader excelReader)
        {
            if (ListGainCharacterParam == null)
                ListGainCharacterParam = new List<GainCharacterParam>();
            else
                ListGainCharacterParam.Clear();
            excelReader.Read();
            while (excelReader.Read())
            {
                string sID = excelReader.GetString(0);
                string sParamValue = excelReader.GetString(1);
                string sShowName = excelReader.GetString(2);
                if (!String.IsNullOrEmpty(sID) && !String.IsNullOrEmpty(sParamValue))
                {
                    GainCharacterParam gain = new GainCharacterParam();
                    gain.ID = int.Parse(sID);
                    gain.ParamValue = int.Parse(sParamValue);
                    gain.ShowName = sShowName;
                    ListGainCharacterParam.Add(gain);
                }
                else
                {
                    throw new CustomException(true, Properties.Resources.LogicGainManager_LoadGainFileFailure);
                }
            }
        }

        private  void ReadBaseParamSetting(IExcelDataReader excelReader)
        {
            if (ListBaseParamSetting == null)
                ListBaseParamSetting = new List<BaseParamSetting>();
            else
                ListBaseParamSetting.Clear();
            excelReader.Read();
            while (excelReader.Read())
            {
                string sID = excelReader.GetString(0);
                string sRigidity = excelReader.GetString(1);
                string sPositionGain1 = excelReader.GetString(2);
                string sSpeedGain1 = excelReader.GetString(3);
                string sSpeedTimeConst1 = excelReader.GetString(4);
                string sTorque1 = excelReader.GetString(5);
                string sPositionGain2 = excelReader.GetString(6);
                string sSpeedGain2 = excelReader.GetString(7);
                string sSpeedTimeConst2 = excelReader.GetString(8);
                string sTorque2 = excelReader.GetString(9);
                // Only ID and rigidity are checked. The eight gain columns go straight to
                // double.Parse, which throws on a blank or non-numeric cell and uses the current
                // culture's decimal separator.
                if (!String.IsNullOrEmpty(sID) && !String.IsNullOrEmpty(sRigidity))
                {
                    BaseParamSetting gain = new BaseParamSetting();
                    gain.ID = int.Parse(sID);
                    gain.Rigidity = int.Parse(sRigidity);
                    gain.PositionGain1 = double.Parse(sPositionGain1);
                    gain.SpeedGain1 = double.Parse(sSpeedGain1);
                    gain.SpeedTimeConst1 = double.Parse(sSpeedTimeConst1);
                    gain.Torque1 = double.Parse(sTorque1);
                    gain.PositionGain2 = double.Parse(sPositionGain2);
                    gain.SpeedGain2 = double.Parse(sSpeedGain2);
                    gain.SpeedTimeConst2 = double.Parse(sSpeedTimeConst2);
                    gain.Torque2 = double.Parse(sTorque2);
                    ListBaseParamSetting.Add(gain);
                }
                else
                {
                    throw new CustomException(true, Properties.Resources.LogicGainManager_LoadGainFileFailure);
                }
            }
        }

        private void ReadFilterModeParam(IExcelDataReader excelReader)
        {
            if (ListFilterMode == null)
                ListFilterMode = new List<FilterMode>();
            else
                ListFilterMode.Clear();
            excelReader.Read();
            while (excelReader.Read())
            {
                string sID = excelReader.GetString(0);
                string sParamValue = excelReader.GetString(1);
                string sShowName = excelReader.GetString(2);
                if (!String.IsNullOrEmpty(sID) && !String.IsNullOrEmpty(sParamValue))
                {
                    FilterMode gain = new FilterMode();
                    gain.ID = int.Parse(sID);
                    gain.ParamValue = int.Parse(sParamValue);
                    gain.ShowName = sShowName;
                    ListFilterMode.Add(gain);
                }
                else
                {
                    throw new CustomException(true, Properties.Resources.LogicGainManager_LoadGainFileFailure);
                }
            }
        }

        private  void ReadRelatedParam(IExcelDataReader excelReader)
        {
            if (RelatedParamList == null)
                RelatedParamList = new List<ParameterEntry>();
            else
                RelatedParamList.Clear();
            excelReader.Read();
            while (excelReader.Read())
            {
                string sID = excelReader.GetString(0);
                string sAssortment = excelReader.GetString(1);
                string sNo = excelReader.GetString(2);
                // Only group and number are required. Each row becomes a ParameterEntry with just
                // those two fields set.
                if ( !String.IsNullOrEmpty(sAssortment) && !String.IsNullOrEmpty(sNo))
                {
                    ParameterEntry param = new ParameterEntry();
                    param.Assortment =int.Parse(sAssortment);
                    param.No = int.Parse(sNo);
                    RelatedParamList.Add(param);
                }
                else
                {
                    throw new CustomException(true, Properties.Resources.LogicGainManager_LoadGainFileFailure);
                }
            }
        }

        /// <summary>
        /// Checks that the file exists, opens it read-only and visits every sheet in workbook
        /// order. A sheet goes to the reader whose name matches exactly, case-sensitively, and
        /// sheets with other names are passed over. A sheet that is absent leaves its list empty.
        /// </summary>
        private void LoadGainData(string fileName)
        {
            if (!File.Exists(fileName))
                throw new CustomException(true, Properties.Resources.LogicParameterManager_MissingFile + fileName);

            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                excelReader.IsFirstRowAsColumnNames = true;
                // Advances one row into the first sheet before dispatch; NextResult then moves
                // sheet by sheet until the last one.
                excelReader.Read();
                do
                {
                    if (excelReader.Name == "GainModel")
                    {
                        ReadGainModel(excelReader);
                    }
                    else if (excelReader.Name == "GainCharacter")
                    {
                        ReadGainCharacter(excelReader);
                    }
                    else if (excelReader.Name == "CharacterParam")
                    {
                        ReadGainCharacterParam(excelReader);
                    }
                    else if (excelReader.Name == "BaseParamSetting")
                    {
                        ReadBaseParamSetting(excelReader);
                    }
                    else if (excelReader.Name == "FilterMode")
                    {
                        ReadFilterModeParam(excelReader);
                    }
                    else if (excelReader.Name == "RelatedParam")
                    {
                        ReadRelatedParam(excelReader);
                    }
                }
                while (excelReader.NextResult());
            }
        }

    }

    #region 管理类

    /// <summary>
    /// 增益参数管理类
    /// </summary>
    public class GainManager
    {
        /// <summary>
        /// Initializing this field reads the workbook, so creating a GainManager fails when the
        /// file is missing or malformed.
        /// </summary>
        public LoadGainMetaData GainMetaData = new LoadGainMetaData();
        public List<FilterSetting> FilterData = new List<FilterSetting>();
        #region 
        /// <summary>
        /// One read command is reused for every push-value request; ReadPushValue sets its group
        /// and number before each Update.
        /// </summary>
        CommandReadGain crg = new CommandReadGain();
        #endregion

        #region
        ReadFrequencyDataBlock readFreq = new ReadFrequencyDataBlock();
        #endregion

        /// <summary>
        /// Field initializers run first, so the workbook is already loaded when filters are built
        /// here. The system parameter list must be reachable at this point.
        /// </summary>
        public GainManager()
        {
            LoadFilterParameter();
        }

        /// <summary>
        /// 从驱动器同步最新的十个增益参数
        /// </summary>
        public bool ReadGainCharacter()
        {
            // Refreshes each gain row in order. First it reads the setting value from the
            // parameter manager, then the push value from the drive for every row except group 6
            // number 9. The first failed read returns false at once, leaving earlier rows updated
            // and later rows unchanged.
            int val = 0;
            foreach (var gain in GainMetaData.ListGainCharacter)
            {
                if (GetDefaultDriverData(gain.Assortment, gain.No, out val))
                {
                    gain.SettingValue = val;
                }
                else
                {
                    return false;
                }
                if (gain.Assortment != 6 || gain.No != 9)//第十个参数没有推测值
                {
                    if (ReadPushValue((byte)gain.Assortment, (byte)gain.No, out val))
                    {
                        // Only three rows keep a push value: group 0 number 4 as the raw integer,
                        // and group 6 numbers 7 and 8 divided by ten, so 123 gives "12.3". Every
                        // other successful read sets the push value to an empty string.
                        if (gain.Assortment == 0 && gain.No == 4)
                        {
                            gain.PushValue = (val).ToString();
                        }
                        else if (gain.Assortment == 6 && (gain.No == 7))
                        {
                            gain.PushValue = (val / 10.0).ToString();
                        }
                        else if (gain.Assortment == 6 && (gain.No == 8))
                        {
                            gain.PushValue = (val / 10.0).ToString();
                        }
                        else
                        {
                            gain.PushValue = "";
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 读默认设置值 
        /// </summary>
        /// <param name="assortment"></param>
        /// <param name="no"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool GetDefaultDriverData( int assortment, int no, out int val)
        {
            // Uses the first system parameter whose group and number match, and its ReceiveValue
            // result decides success. A match whose receive fails, or no match at all, yields
            // false with val 0.
            foreach (var pr in Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries)
            {
                if ((pr.Assortment == assortment) && (pr.No == no))
                {
                    if (pr.ReceiveValue())
                    {
                        val = pr.Value;
                        return true;
                    }
                    else
                    {
                        val = 0;
                        return false;
                    }
                }
            }
            val = 0;
            return false;

        }



        /// <summary>
        /// 根据刚性值获取速度环增益[HZ]
        /// </summary>
        /// <param name="rigidit"></param>
        /// <returns></returns>
        public string GetSpeedRate(int rigidit)
        {
            // Scans every base setting and keeps the last one whose rigidity matches. It scales
            // that row's first speed gain by 0.1 with one decimal, so SpeedGain1 270 gives "27.0
            // [Hz]" with two spaces. No match returns an empty string.
            string val = "";
            foreach (var gain in GainMetaData.ListBaseParamSetting)
            {
                if (gain.Rigidity == rigidit)
                {
                    val = (gain.SpeedGain1 * 0.1).ToString("0.0") + "  [Hz]";
                }
            }
            return val;
        }

        private bool ReadPushValue(byte bClass, byte bSequence, out int val)
        {
            // Each call overwrites the group and number left by the previous one before Update
            // runs; on failure val is 0.
            crg.PrClass = bClass;
            crg.PrNum = bSequence;
            if (crg.Update())
            {
                val = crg.ParmValue;
                return true;
            }
            else
            {
                val = 0;
                return false;
            }
        }

        public bool ReadVibFrequency(out int val)
        {
            if (readFreq.Update())
            {
                val = readFreq.Frequency;
                return true;
            }
            else
            {
                val = 0;
                return false;
            }

        }

        private void LoadFilterParameter()
        {
            // A null parameter list leaves FilterData empty.
            List<ParameterEntry> lstPr = Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries;
            if (lstPr == null)
            {
                return;
            }              

            // Each filter takes three consecutive numbers in group 2: type, then the value bound
            // to prH, then prL. Filter n uses numbers 3n−2, 3n−1 and 3n, so the second filter uses
            // 4, 5 and 6. A parameter that is not found is passed on as null.
            ParameterEntry prType = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 1);
            ParameterEntry prH = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 2);
            ParameterEntry prL = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 3);
            // The constructor receives prL before prH, the reverse of the lookup order above.
            FilterSetting filter1 = new FilterSetting(prType, prL, prH);
            filter1.Number =Properties.Resources.LogicGainManager_First;
            this.FilterData.Add(filter1);

            prType = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 4);
            prH = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 5);
            prL = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 6);
            FilterSetting filter2 = new FilterSetting(prType, prL, prH);
            filter2.Number =Properties.Resources.LogicGainManager_Second;
            this.FilterData.Add(filter2);

            prType = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 7);
            prH = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 8);
            prL = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 9);
            FilterSetting filter3 = new FilterSetting(prType, prL, prH);
            filter3.Number =Properties.Resources.LogicGainManager_third;
            this.FilterData.Add(filter3);

            prType = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 10);
            prH = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 11);
            prL = lstPr.FirstOrDefault(pr => pr.Assortment == 2 && pr.No == 12);
            FilterSetting filter4 = new FilterSetting(prType, prL, prH);
            filter4.Number =Properties.Resources.LogicGainManager_fourth;
            this.FilterData.Add(filter4);
        }
    }
    #endregion

}
