/*
 * Loads the waveform monitor's option lists and analog signal table from sheets of a
 * language-specific Excel workbook, then applies the user's last settings from an XML file, and
 * writes those settings back when the object is finalized. The single instance is built by a
 * private constructor through the static Instance field. Each option list and the signal list are
 * read first, the trigger condition takes the first entry of each as its default, and LoadDyn then
 * replaces those defaults with saved values. The saved file stores options by their integer Value
 * and signals by address, so loading maps those numbers back onto the objects read from the
 * workbook, and saving turns them into numbers again.
 */
using Excel;
using ServoDriverRS232.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ServoDriverRS232
{
    /// <summary>
    /// 机器波形管理对象
    /// </summary>
    /// <remarks>
    /// 载入机器摸你的波形数据，处理相关的业务请求
    /// </remarks>
    public class FactoryWaveform
    {

        #region Private Fields
        /// <summary>
        /// WaveMonitor.xlsx 文件名称
        /// </summary>
        private string allWaveform = LanguageManager.GetLangedExcelName("WaveMonitor.xlsx");
        /// <summary>
        /// 记录波形信息的临时文件
        /// </summary>
        private string dynWaveform = "WaveMonitor.dyn";
        #endregion


        /// <summary>
        /// 机器波形信息
        /// </summary>
        public List<Waveform> FactoryCollection { get; private set; }
        /// <summary>
        /// 采集状态
        /// </summary>
        public WaveformTriggerCondition Condition { get; private set; }
        /// <summary>
        /// 单触发设置
        /// </summary>
        public List<WaveformSelection> SingleTriggerSelection { get; private set; }
        /// <summary>
        /// 触发位置设置
        /// </summary>
        public List<WaveformSelection> TriggerPositionSelection { get; private set; }
        /// <summary>
        /// 触发条件设置
        /// </summary>
        public List<WaveformSelection> TriggerConditionSelection { get; private set; }

        /// <summary>
        /// 滤波设置
        /// </summary>
        public List<WaveformSelection> FilterSelection { get; private set; }
        /// <summary>
        /// 触发边沿设置
        /// </summary>
        public List<WaveformSelection> SlopeSelection { get; private set; }

        /// <summary>
        /// 采样间隔设定
        /// </summary>
        public Byte SamplingIntervalSetting { get; internal set; }

        #region Cnstructor
        /// <summary>
        /// Runs once, while Instance is initialized. Every list is indexed at [0], so each sheet
        /// must yield at least one entry or the constructor throws. LoadDyn comes last because it
        /// overrides these defaults and looks its values up in the lists loaded above.
        /// </summary>
        private FactoryWaveform()
        {
            Condition = new WaveformTriggerCondition();
            TriggerPositionSelection = LoadSelection("TRIGGER POSITION SELECTION");
            SingleTriggerSelection = LoadSelection("SINGLE TRIGGER SELECTION");
            TriggerConditionSelection = LoadSelection("TRIGGER CONDITION SELECTION");
            FilterSelection = LoadSelection("FILTER SELECTION");
            SlopeSelection = LoadSelection("SLOPE SELECTION");
            FactoryCollection = LoadFactory();
            Condition.TriggerPosition = TriggerPositionSelection[0];
            Condition.SingleTrigger = SingleTriggerSelection[0];
            Condition.TriggerConditions = TriggerConditionSelection[0];
            Condition.WaveformA = FactoryCollection[0];   //缺省是ACF指令
            Condition.FilterA = FilterSelection[0];
            Condition.SlopeA = SlopeSelection[0];
            Condition.WaveformB = FactoryCollection[0];   //缺省是ACF指令
            Condition.FilterB = FilterSelection[0];
            Condition.SlopeB = SlopeSelection[0];
            LoadDyn();
        }

        #endregion
        #region Read Or Write Excel

        /// <summary>
        /// Returns the rows of the named sheet as name, value and description entries; the workbook
        /// is opened read-only and read again on each call.
        /// </summary>
        private List<WaveformSelection> LoadSelection(string sheet)
        {

            // The workbook is looked up in the standard folder under its language-specific name,
            // and a missing file throws CustomException before any sheet is read.
            string configPath = Path.Combine(StartupSettings.Standard, allWaveform);
            if (!File.Exists(configPath))
            {
                throw new CustomException(true, Resources.LogicParameterManager_MissingFile + configPath);
            }

            using (FileStream stream = new FileStream(configPath, FileMode.Open, FileAccess.Read))
            {
                IExcelDataReader _excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                _excelReader.IsFirstRowAsColumnNames = true;
                // Sheets are visited in order until a name matches exactly; if none does,
                // NextResult returns false and rows are read from the sheet the reader stopped on.
                while (_excelReader.Name != sheet)
                {
                    if (!_excelReader.NextResult())
                    {
                        break;
                    }
                }
                List<WaveformSelection> workpieces = new List<WaveformSelection>();
                // One row is read and dropped before the loop, so it never becomes an entry.
                _excelReader.Read();
                while (_excelReader.Read())
                {
                    string name = _excelReader.GetString(0);//名称
                    string valuestr = _excelReader.GetString(1);//值
                    string descstr = _excelReader.GetString(2);//描述
                    // A row with an empty cell in any of the first three columns aborts the whole
                    // load, so the sheet must have no blank rows below its data that the reader
                    // returns.
                    if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(valuestr) && !string.IsNullOrEmpty(descstr))
                    {
                        WaveformSelection waveformselect = new WaveformSelection();
                        waveformselect.Name = name;
                        // int.Parse throws on a cell that is not a whole number, such as "1.5",
                        // which also aborts the load.
                        waveformselect.Value = int.Parse(valuestr);
                        waveformselect.Description = descstr;
                        workpieces.Add(waveformselect);
                    }
                    else
                    {
                        throw new CustomException(true, Resources.LogicParameterManager_LoadFileFailure + configPath);
                    }

                }
                return workpieces;
            }
        }

        /// <summary>
        /// Reads the ANALOG SIGNAL sheet into Waveform objects, with the same sheet search and
        /// dropped first row as LoadSelection.
        /// </summary>
        private List<Waveform> LoadFactory()
        {

            string configPath = Path.Combine(StartupSettings.Standard, allWaveform);
            if (!File.Exists(configPath))
            {
                throw new CustomException(true, Resources.LogicParameterManager_MissingFile + configPath);
            }

            using (FileStream stream = new FileStream(configPath, FileMode.Open, FileAccess.Read))
            {
                IExcelDataReader _excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                _excelReader.IsFirstRowAsColumnNames = true;
                while (_excelReader.Name != "ANALOG SIGNAL")
                {
                    if (!_excelReader.NextResult())
                    {
                        break;
                    }
                }
                List<Waveform> wavecollect = new List<Waveform>();
                _excelReader.Read();

                while (_excelReader.Read())
                {
                    string name = _excelReader.GetString(0);//名称
                    string addressstr = _excelReader.GetString(1);//地址
                    string signstr = _excelReader.GetString(2);//是否带正负号
                    string unitstr = _excelReader.GetString(3);//单位之间的转化因子
                    string customstr = _excelReader.GetString(4);//地址是否可以自定义
                    string bitsstr = _excelReader.GetString(5);//字节数
                    // Only name and address are checked here. The sign, unit, custom and size
                    // cells are parsed without a check, so an empty or malformed cell throws from
                    // its Parse call instead of the CustomException below.
                    if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(addressstr))
                    {
                        // The address cell is hexadecimal with no prefix: "1A" becomes 26, while
                        // "0x1A" fails to parse.
                        Waveform wave = new Waveform(int.Parse(addressstr, System.Globalization.NumberStyles.HexNumber));
                        wave.Name = name;
                        // bool.Parse accepts only True or False, in any letter case.
                        wave.IsCustomAddress = bool.Parse(customstr);
                        wave.Sign = bool.Parse(signstr);
                        // double.Parse follows the current culture, so the decimal separator in
                        // the cell must match it.
                        wave.UnitFactor = double.Parse(unitstr);
                        wave.DataBits = int.Parse(bitsstr);
                        wavecollect.Add(wave);
                    }
                    else
                    {
                        throw new CustomException(Resources.LogicParameterManager_LoadFileFailure + configPath);
                    }
                }
                return wavecollect;
            }


        }
        #endregion
        /// <summary>
        /// Applies the user's saved settings on top of the workbook defaults. If the file is absent
        /// or cannot be read, the defaults stay as they are.
        /// </summary>
        private void LoadDyn()
        {
            // Running total of DataBits over the signals enabled for collection, kept at or below
            // 64.
            int sum = 0;
            string tmpPath = Path.Combine(StartupSettings.User, dynWaveform);
            if (!File.Exists(tmpPath))
                return;
            WaveformManagerSnapshot wdl = LoadTmp(tmpPath);
            if (wdl == null || wdl.Waveforms == null)
                return;
            //更新信号的属性
            foreach (Waveform wave in FactoryCollection)
            {
                List<WaveformSnapshot> waveformSnapshotList = wdl.Waveforms;
                // Signals are matched to saved entries by name, and a signal with no saved entry
                // keeps its current address, unit factor and collect flag.
                var obj = waveformSnapshotList.FirstOrDefault(d => string.Compare(d.Name, wave.Name) == 0);
                if (obj != null)
                {
                    wave.Address = obj.Address;
                    wave.UnitFactor = obj.UnitFactor;
                    // Signals are admitted in workbook order until their DataBits would pass 64.
                    // For example, with sizes 32, 16 and 32 all saved as enabled, the first two
                    // are enabled (sum 48) and the third is disabled because 48 + 32 = 80 > 64. A
                    // later 16-bit signal would still fit, bringing the sum to exactly 64.
                    if (obj.EnableCollect && sum + wave.DataBits <= 64)
                    {
                        sum += wave.DataBits;
                        wave.EnableCollect = true;
                    }
                    else
                        wave.EnableCollect = false;
                }
            }
            //更新波形采集设置
            SamplingIntervalSetting = wdl.SamplingInterval;
            Condition.Count = wdl.Count;
            Condition.Enable = wdl.Enable;
            // FirstOrDefault returns null when the saved value no longer appears in the sheet.
            // Then the default chosen in the constructor is kept, and the same applies to
            // each lookup below.
            Condition.TriggerPosition = TriggerPositionSelection.FirstOrDefault(d => d.Value == wdl.TriggerPosition) ?? Condition.TriggerPosition;
            Condition.SingleTrigger = SingleTriggerSelection.FirstOrDefault(d => d.Value == wdl.SingleTrigger) ?? Condition.SingleTrigger;
            Condition.TriggerConditions = TriggerConditionSelection.FirstOrDefault(d => d.Value == wdl.TriggerConditions) ?? Condition.TriggerConditions;
            // The lookup is by address, and it runs after the addresses above were restored from
            // the file. If no signal has the saved address, WaveformA keeps its default.
            Condition.WaveformA = FactoryCollection.FirstOrDefault(d => d.Address == wdl.AddressA) ?? Condition.WaveformA;
            Condition.FilterA = FilterSelection.FirstOrDefault(d => d.Value == wdl.FilterA) ?? Condition.FilterA;
            // Trigger levels are plain numbers and are copied without any range check.
            Condition.TriggerLevelA = wdl.TriggerLevelA;
            Condition.SlopeA = SlopeSelection.FirstOrDefault(d => d.Value == wdl.SlopeA) ?? Condition.SlopeA;
            Condition.WaveformB = FactoryCollection.FirstOrDefault(d => d.Address == wdl.AddressB) ?? Condition.WaveformB;
            Condition.FilterB = FilterSelection.FirstOrDefault(d => d.Value == wdl.FilterB) ?? Condition.FilterB;
            Condition.TriggerLevelB = wdl.TriggerLevelB;
            Condition.SlopeB = SlopeSelection.FirstOrDefault(d => d.Value == wdl.SlopeB) ?? Condition.SlopeB;

        }

        #region Dyn file operate

        /// <summary>
        /// Writes the current state to the user folder, and nothing is written while
        /// FactoryCollection is null.
        /// </summary>
        private void SaveDyn()
        {
            if (FactoryCollection != null)
                SaveTmp(Path.Combine(StartupSettings.User, dynWaveform), FactoryCollection);
        }
        /// <summary>
        /// Returns the deserialized snapshot, or null when the file cannot be opened or parsed. The
        /// exception is only logged, so LoadDyn falls back to the constructor's defaults.
        /// </summary>
        private WaveformManagerSnapshot LoadTmp(string fileName)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(WaveformManagerSnapshot));
                using (FileStream fst = new FileStream(fileName, FileMode.Open))
                {
                    WaveformManagerSnapshot path = serializer.Deserialize(fst) as WaveformManagerSnapshot;
                    return path;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LogLevel.Information, "FactoryWave", ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Builds a snapshot in which every option is reduced to its Value and the A and B signals
        /// to their addresses, then serializes it as XML to the given file.
        /// </summary>
        private void SaveTmp(string fileName, List<Waveform> waveCollection)
        {
            WaveformManagerSnapshot wdl = new WaveformManagerSnapshot();
            wdl.Count = Condition.Count;
            wdl.Enable = Condition.Enable;
            wdl.TriggerPosition = Condition.TriggerPosition.Value;
            wdl.SingleTrigger = Condition.SingleTrigger.Value;
            wdl.TriggerConditions = Condition.TriggerConditions.Value;
            // The A signal is found by name and its address stored; if no signal in the list has
            // that name, AddressA keeps the int default of 0.
            foreach (Waveform wave in waveCollection)
            {
                if (wave.Name == Condition.WaveformA.Name)
                {
                    wdl.AddressA = wave.Address;
                    break;
                }
            }
            wdl.FilterA = Condition.FilterA.Value;
            wdl.TriggerLevelA = Condition.TriggerLevelA;
            wdl.SlopeA = Condition.SlopeA.Value;
            // Same name lookup for the B signal, with the same default when nothing matches.
            foreach (Waveform wave in waveCollection)
            {
                if (wave.Name == Condition.WaveformB.Name)
                {
                    wdl.AddressB = wave.Address;
                    break;
                }
            }
            wdl.FilterB = Condition.FilterB.Value;
            wdl.TriggerLevelB = Condition.TriggerLevelB;
            wdl.SlopeB = Condition.SlopeB.Value;
            wdl.SamplingInterval = SamplingIntervalSetting;
            // Every signal is saved, enabled or not, so LoadDyn can restore the address and unit
            // factor of each one by name.
            wdl.Waveforms = new List<WaveformSnapshot>();
            foreach (Waveform wave in waveCollection)
            {
                wdl.Waveforms.Add(new WaveformSnapshot { Name = wave.Name, Address = wave.Address, UnitFactor = wave.UnitFactor, EnableCollect = wave.EnableCollect });
            }
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(WaveformManagerSnapshot));
                // FileMode.Create replaces any earlier file. A failed write is only logged and not
                // rethrown, so the caller sees no error.
                using (FileStream fst = new FileStream(fileName, FileMode.Create))
                {
                    serializer.Serialize(fst, wdl);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LogLevel.Information, "FactoryWave", ex.Message);
            }
        }

        #endregion
        /// <summary>
        /// Runs when the garbage collector finalizes an instance, and saves the state of the shared
        /// Instance to the user file.
        /// </summary>
        ~FactoryWaveform()
        {
            Instance.SaveDyn();
        }
        /// <summary>
        /// Created during type initialization, which runs no later than the first access to
        /// Instance, so that access reads the workbook and the saved file. An exception from the
        /// constructor then surfaces as a TypeInitializationException.
        /// </summary>
        public static readonly FactoryWaveform Instance = new FactoryWaveform();

    }

    /// <summary>
    /// 波形监视管理器数据快照
    /// </summary>
    public class WaveformManagerSnapshot
    {
        /// <summary>
        /// 采样间隔
        /// </summary>
        public Byte SamplingInterval { get; set; }
        /// <summary>
        /// 采集次数
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 数据存储
        /// </summary>
        public bool Enable { get; set; }
        /// <summary>
        /// 触发位置
        /// </summary>
        public int TriggerPosition { get; set; }
        /// <summary>
        /// 单次触发
        /// </summary>
        public int SingleTrigger { get; set; }
        /// <summary>
        /// 触发条件
        /// </summary>
        public int TriggerConditions { get; set; }
        /// <summary>
        /// A信号地址
        /// </summary>
        public int AddressA { get; set; }
        /// <summary>
        /// A滤波器
        /// </summary>
        public int FilterA { get; set; }
        /// <summary>
        /// A触发电平
        /// </summary>
        public int TriggerLevelA { get; set; }
        /// <summary>
        /// A触发沿
        /// </summary>
        public int SlopeA { get; set; }
        /// <summary>
        /// B信号地址
        /// </summary>
        public int AddressB { get; set; }
        /// <summary>
        /// B滤波器
        /// </summary>
        public int FilterB { get; set; }
        /// <summary>
        /// B触发电平
        /// </summary>
        public int TriggerLevelB { get; set; }
        /// <summary>
        /// B触发沿
        /// </summary>
        public int SlopeB { get; set; }
        /// <summary>
        /// AB信号地址
        /// </summary>
        public List<WaveformSnapshot> Waveforms { get; set; }

    }

    /// <summary>
    /// 波形信号快照
    /// </summary>
    public class WaveformSnapshot
    {
        /// <summary>
        /// 波形名称
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 波形地址
        /// </summary>
        public int Address { get; set; }

        /// <summary>
        /// 单位因子
        /// </summary>
        public Double UnitFactor { get; set; }

        /// <summary>
        /// 是否采集波形
        /// </summary>
        public Boolean EnableCollect { get; set; }
    }
}
