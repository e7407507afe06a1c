/*
 * Loads serial-number formats and motor default parameters from a language-specific Excel
 * workbook, lets callers select one option per format field, and builds, parses and writes driver
 * and motor model codes. The constructor registers six driver and six motor FormatItem fields,
 * then reads every sheet of the workbook, dispatching by sheet name to fill each field's options,
 * its symbol length and the motor parameter table. Selections live in each FormatItem's
 * SelectIndex and are shared by all methods: LoadDefaultModel or the SetIndexFrom methods set
 * them, and the serial-number getters and GetMotorInitPr read them. WriteDriverSn and WriteMotorSn
 * copy production numbers, looked-up parameters and the space-free model code into data blocks and
 * call Update, so selections must be valid before writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Excel;

namespace ServoDriverRS232
{
    public class MotorFormatManager
    {
        /// <summary>
        /// Counted into DriverSnLength only; GetDriverSerialNumber does not put it in the code it
        /// builds.
        /// </summary>
        private readonly string DriverPrefix = "WSDV";
        /// <summary>
        /// Fields in registration order; SetIndexFromDriverSn and the length sum walk this list,
        /// while GetDriverSerialNumber uses its own fixed order with the series code first.
        /// </summary>
        public List<FormatItem> DriverFormatDetails { get; private set; }
        /// <summary>
        /// Prefix length plus every driver field's SymbolLength, set at the end of
        /// LoadDriverFormat; e.g. 4 for the prefix plus lengths 2, 1, 1, 1, 1 and 4 gives 14.
        /// </summary>
        public int DriverSnLength { get; private set; }
        public DrvProductionNum DriverProductionNum = new DrvProductionNum();

        public List<FormatItem> MotorFormatDetails { get; private set; }
        public int MotorSnLength { get; private set; }
        public MotoProductionNum MotorProductionNum = new MotoProductionNum();

        /// <summary>
        /// Rows of the motor initial-parameter sheet, searched by GetMotorInitPr; emptied entirely
        /// when any row fails to parse.
        /// </summary>
        public List<MotorSeriesPr> MotorPrList { get; private set; }

        /// <summary>
        /// Named handles to the same objects held in DriverFormatDetails, so options filled through
        /// these fields also appear through the list.
        /// </summary>
        private FormatItem DriverCapacity;
        private FormatItem DriverVoltage;
        private FormatItem DriverInterface;
        private FormatItem DriverFeedback;
        private FormatItem DriverCtrlMode;
        private FormatItem DriverSeriesMode;

        private FormatItem MotorInertia;
        private FormatItem MotorPower;
        private FormatItem MotorVoltage;
        private FormatItem MotorCoder;
        private FormatItem MotorDesign;
        private FormatItem MotorStructrue;

        /// <summary>
        /// Reused across calls; each write overwrites the block's fields before Update.
        /// </summary>
        private WriteMotorSnDataBlock writeMotorSnDb = new WriteMotorSnDataBlock();
        private WriteDriverSnDataBlock writeDriverSnDb = new WriteDriverSnDataBlock();

        public MotorFormatManager()
        {
            // The loaders search column 0 for their own literals, which match these labels for the
            // driver fields; SetIndexFromDriverSn reads each item's Offset as the start of its
            // code in a serial string.
            DriverCapacity = new FormatItem("适用电机容量", 4);
            DriverVoltage = new FormatItem("额定工作电压", 7);
            DriverInterface = new FormatItem("接口类型", 8);
            DriverFeedback = new FormatItem("反馈元件", 10);
            DriverCtrlMode = new FormatItem("控制方式", 11);
            DriverSeriesMode = new FormatItem("驱动器系列", 0);

            DriverFormatDetails = new List<FormatItem>();
            DriverFormatDetails.Add(DriverCapacity);
            DriverFormatDetails.Add(DriverVoltage);
            DriverFormatDetails.Add(DriverInterface);
            DriverFormatDetails.Add(DriverFeedback);
            DriverFormatDetails.Add(DriverCtrlMode);
            DriverFormatDetails.Add(DriverSeriesMode);

            MotorInertia = new FormatItem("惯量类型", 0);
            MotorPower = new FormatItem("额定输出功率", 4);
            MotorVoltage = new FormatItem("电压规格", 6);
            MotorCoder = new FormatItem("编码器规格", 7);
            MotorDesign = new FormatItem("设计顺序", 8);
            MotorStructrue = new FormatItem("电机结构", 9);

            MotorFormatDetails = new List<FormatItem>();
            MotorFormatDetails.Add(MotorInertia);
            MotorFormatDetails.Add(MotorPower);
            MotorFormatDetails.Add(MotorVoltage);
            MotorFormatDetails.Add(MotorCoder);
            MotorFormatDetails.Add(MotorDesign);
            MotorFormatDetails.Add(MotorStructrue);

            MotorPrList = new List<MotorSeriesPr>();
            // GetLangedExcelName makes the workbook depend on the current language; a missing file
            // makes the FileStream in LoadExcelContent throw out of this constructor.
            string excelFile = Path.Combine(StartupSettings.Standard, LanguageManager.GetLangedExcelName("ServoMotorSpecification.xlsx"));
            // Runs last because the loaders fill the FormatItem objects and MotorPrList created
            // above.
            LoadExcelContent(excelFile);
        }

        /// <summary>
        /// Reads the driver sheet as row pairs: a name row whose column 0 names a field and whose
        /// columns from 2 hold that field's codes, then a value row holding each code's description
        /// in the same columns.
        /// </summary>
        private void LoadDriverFormat(IExcelDataReader reader)
        {
            while (reader.Read())
            {
                string name = reader.GetString(0);
                // A column-0 value containing #END stops this sheet; later rows are ignored.
                if (name.Contains("#END"))
                {
                    break;
                }

                List<string> symbols = new List<string>();
                // Codes start at column 2 and stop at the first empty cell, e.g. codes in columns
                // 2 to 5 with column 6 empty give four symbols.
                for (int i = 2; i < reader.FieldCount; ++i)
                {
                    string item = reader.GetString(i);
                    if (string.IsNullOrEmpty(item))
                    {
                        break;
                    }
                    symbols.Add(item);
                }

                // A name row matching none of the labels consumes no value row, so the next row is
                // read as a name row.
                if (name.Contains("适用电机容量"))
                {
                    // If the value row is missing, the method returns before DriverSnLength is
                    // summed.
                    if (!reader.Read())
                    {
                        return;
                    }
                    DriverCapacity.Options.Clear();
                    // Pairs the n-th code with the cell in the same column of the value row; n is
                    // bounded by both the code count and the row's FieldCount.
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Value = reader.GetString(n + 2);
                        DriverCapacity.Options.Add(option);
                        // Overwritten for every option, so the field ends with the last code's
                        // length; all codes of one field are expected to share that length.
                        DriverCapacity.SymbolLength = option.Sign.Length;
                    }
                }
                else if (name.Contains("额定工作电压"))
                {
                    if (!reader.Read())
                    {
                        return;
                    }
                    DriverVoltage.Options.Clear();
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Value = reader.GetString(n + 2);
                        DriverVoltage.Options.Add(option);
                        DriverVoltage.SymbolLength = option.Sign.Length;
                    }
                }
                else if (name.Contains("接口类型"))
                {
                    if (!reader.Read())
                    {
                        return;
                    }
                    DriverInterface.Options.Clear();
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Value = reader.GetString(n + 2);
                        DriverInterface.Options.Add(option);
                        DriverInterface.SymbolLength = option.Sign.Length;
                    }
                }
                else if (name.Contains("反馈元件"))
                {
                    if (!reader.Read())
                    {
                        return;
                    }
                    DriverFeedback.Options.Clear();
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Value = reader.GetString(n + 2);
                        DriverFeedback.Options.Add(option);
                        DriverFeedback.SymbolLength = option.Sign.Length;
                    }
                }
                else if (name.Contains("控制方式"))
                {
                    if (!reader.Read())
                    {
                        return;
                    }
                    DriverCtrlMode.Options.Clear();
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Value = reader.GetString(n + 2);
                        DriverCtrlMode.Options.Add(option);
                        DriverCtrlMode.SymbolLength = option.Sign.Length;
                    }
                }
                else if (name.Contains("驱动器系列"))
                {
                    if (!reader.Read())
                    {
                        return;
                    }
                    DriverSeriesMode.Options.Clear();
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Value = reader.GetString(n + 2);
                        DriverSeriesMode.Options.Add(option);
                        DriverSeriesMode.SymbolLength = option.Sign.Length;
                    }
                }
            }
  
            // Summed only after the whole sheet is read, so it reflects the final symbol lengths.
            DriverSnLength = DriverPrefix.Length;
            foreach (FormatItem item in DriverFormatDetails)
            {
                DriverSnLength += item.SymbolLength;
            }
        }

        /// <summary>
        /// Same row-pair layout as LoadDriverFormat, except that the motor-structure name row is
        /// followed by three description rows instead of one.
        /// </summary>
        private void LoadMotorFormat(IExcelDataReader reader)
        {
            while (reader.Read())
            {
                string name = reader.GetString(0);
                if (name.Contains("#END"))
                {
                    break;
                }

                List<string> symbols = new List<string>();
                for (int i = 2; i < reader.FieldCount; ++i)
                {
                    string item = reader.GetString(i);
                    if (string.IsNullOrEmpty(item))
                    {
                        break;
                    }
                    symbols.Add(item);
                }

                // Matched by substring and tested in this order, so a row name containing these
                // characters selects the first matching field.
                if (name.Contains("惯量"))
                {
                    if (!reader.Read())
                    {
                        return;
                    }
                    MotorInertia.Options.Clear();
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Value = reader.GetString(n + 2);
                        MotorInertia.Options.Add(option);
                        MotorInertia.SymbolLength = option.Sign.Length;
                    }
                }
                else if (name.Contains("功率"))
                {
                    if (!reader.Read())
                    {
                        return;
                    }
                    MotorPower.Options.Clear();
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Value = reader.GetString(n + 2);
                        MotorPower.Options.Add(option);
                        MotorPower.SymbolLength = option.Sign.Length;
                    }
                }
                else if (name.Contains("电压规格"))
                {
                    if (!reader.Read())
                    {
                        return;
                    }
                    MotorVoltage.Options.Clear();
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Value = reader.GetString(n + 2);
                        MotorVoltage.Options.Add(option);
                        MotorVoltage.SymbolLength = option.Sign.Length;
                    }
                }
                else if (name.Contains("编码器规格"))
                {
                    if (!reader.Read())
                    {
                        return;
                    }
                    MotorCoder.Options.Clear();
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Value = reader.GetString(n + 2);
                        MotorCoder.Options.Add(option);
                        MotorCoder.SymbolLength = option.Sign.Length;
                    }
                }
                else if (name.Contains("设计顺序"))
                {
                    if (!reader.Read())
                    {
                        return;
                    }
                    MotorDesign.Options.Clear();
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Value = reader.GetString(n + 2);
                        MotorDesign.Options.Add(option);
                        MotorDesign.SymbolLength = option.Sign.Length;
                    }
                }
                else if (name.Contains("电机结构"))
                {
                    // Options are created from the codes before any further row is read, each with
                    // an empty Info list; the next three rows each append one cell per option,
                    // giving every option Info[0], Info[1] and Info[2] from column n+2.
                    MotorStructrue.Options.Clear();
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        FormatRecord option = new FormatRecord();
                        option.Sign = symbols[n];
                        option.Info = new List<string>(3);
                        MotorStructrue.Options.Add(option);
                        MotorStructrue.SymbolLength = option.Sign.Length;
                    }
                    // A missing description row returns with partly filled Info lists and without
                    // summing MotorSnLength.
                    if (!reader.Read())
                    {
                        return;
                    }
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        MotorStructrue.Options[n].Info.Add(reader.GetString(n + 2));
                    }
                    if (!reader.Read())
                    {
                        return;
                    }
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        MotorStructrue.Options[n].Info.Add(reader.GetString(n + 2));
                    }
                    if (!reader.Read())
                    {
                        return;
                    }
                    for (int n = 0; n < Math.Min(symbols.Count, reader.FieldCount); ++n)
                    {
                        MotorStructrue.Options[n].Info.Add(reader.GetString(n + 2));
                    }
                }
            }

            // Unlike the driver length, this sum starts at 0 with no prefix.
            MotorSnLength = 0;
            foreach (FormatItem item in MotorFormatDetails)
            {
                MotorSnLength += item.SymbolLength;
            }
        }
        
        /// <summary>
        /// Skips two rows, then reads one MotorSeriesPr per row from columns 0 to 14 until column 0
        /// equals #END exactly, unlike the Contains tests in the format loaders.
        /// </summary>
        private void LoadMotorPrSheet(IExcelDataReader reader)
        {
            try
            {
                MotorPrList.Clear();
                if (!reader.Read())
                {
                    return;
                }
                if (!reader.Read())
                {
                    return;
                }
                while (reader.Read())
                {
                    string name = reader.GetString(0);
                    if (name == "#END")
                    {
                        break;
                    }
                    string seriesName = reader.GetString(1);
                    string power = reader.GetString(2);
                    string voltage = reader.GetString(3);
                    string maxSpeed = reader.GetString(4);
                    string current = reader.GetString(5);
                    string torque = reader.GetString(6);
                    string maxTorque = reader.GetString(7);
                    string inertia = reader.GetString(8);
                    string bemf = reader.GetString(9);
                    string resistance = reader.GetString(10);
                    string inductance = reader.GetString(11);
                    string polePairs = reader.GetString(12);
                    string angle = reader.GetString(13);
                    string speedRef = reader.GetString(14);

                    MotorSeriesPr m = new MotorSeriesPr();
                    // int.Parse throws on any non-integer cell, e.g. 1.5, and the catch below then
                    // discards every row already read.
                    m.No = int.Parse(name);
                    m.MotorSeries = seriesName;
                    m.Power = int.Parse(power);
                    m.Voltage = int.Parse(voltage);
                    m.MaxSpeedx1_2 = int.Parse(maxSpeed);
                    m.Current = int.Parse(current);
                    m.Torque = int.Parse(torque);
                    m.MaxTorque = int.Parse(maxTorque);
                    m.Angle = int.Parse(angle);
                    m.Inertia = int.Parse(inertia);
                    m.Bemf = int.Parse(bemf);
                    m.Resistance = int.Parse(resistance);
                    m.Inductance = int.Parse(inductance);
                    m.PolePairs = int.Parse(polePairs);
                    m.SetSpeed = int.Parse(speedRef);
                    MotorPrList.Add(m);
                }
            }
            catch (System.Exception)
            {
                // Leaves the list empty rather than partly filled, so GetMotorInitPr then returns
                // null for every selection.
                MotorPrList.Clear();
                return;
            }
        }
        /// <summary>
        /// Walks every sheet with NextResult and hands each one to a loader by sheet name; each
        /// loader reads from the sheet's current row onward.
        /// </summary>
        private void LoadExcelContent(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                IExcelDataReader reader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                reader.IsFirstRowAsColumnNames = true;

                do
                {
                    // Sheet names are matched by substring in this order; a sheet whose name
                    // contains none of them is passed over unread.
                    if(reader.Name.Contains("驱动器规格"))
                    {
                        LoadDriverFormat(reader);
                    }
                    else if(reader.Name.Contains("电机规格"))
                    {
                        LoadMotorFormat(reader);
                    }
                    else if(reader.Name.Contains("电机初始参数"))
                    {
                        LoadMotorPrSheet(reader);
                    }
                }
                while (reader.NextResult());
            }
        }

        /// <summary>
        /// Picks preset indices: 1 for driver capacity and for motor inertia, power, voltage and
        /// coder, 6 for motor structure, and 0 for the rest. Each preset applies only when that
        /// many options exist; otherwise the field keeps its current SelectIndex. For example, a
        /// motor structure with six options (indices 0 to 5) is left unchanged.
        /// </summary>
        public void LoadDefaultModel()
        {
            if(DriverCapacity != null && DriverCapacity.Options.Count > 1)
            {
                DriverCapacity.SelectIndex = 1;
            }
            if(DriverVoltage != null && DriverVoltage.Options.Count > 0)
            {
                DriverVoltage.SelectIndex = 0;
            }
            if (DriverInterface != null && DriverInterface.Options.Count > 0)
            {
                DriverInterface.SelectIndex = 0;
            }
            if (DriverFeedback != null && DriverFeedback.Options.Count > 0)
            {
                DriverFeedback.SelectIndex = 0;
            }
            if (DriverCtrlMode != null && DriverCtrlMode.Options.Count > 0)
            {
                DriverCtrlMode.SelectIndex = 0;
            }
            if (DriverSeriesMode != null && DriverSeriesMode.Options.Count > 0)
            {
                DriverSeriesMode.SelectIndex = 0;
            }
            if (MotorInertia != null && MotorInertia.Options.Count > 1)
            {
                MotorInertia.SelectIndex = 1;
            }
            if (MotorPower != null && MotorPower.Options.Count > 1)
            {
                MotorPower.SelectIndex = 1;
            }
            if (MotorVoltage != null && MotorVoltage.Options.Count > 1)
            {
                MotorVoltage.SelectIndex = 1;
            }
            if (MotorCoder != null && MotorCoder.Options.Count > 1)
            {
                MotorCoder.SelectIndex = 1;
            }
            if (MotorDesign != null && MotorDesign.Options.Count > 0)
            {
                MotorDesign.SelectIndex = 0;
            }
            if (MotorStructrue != null && MotorStructrue.Options.Count > 6)
            {
                MotorStructrue.SelectIndex = 6;
            }
        }
        
        /// <summary>
        /// Returns null if any motor field's SelectIndex is outside its options. Otherwise it joins
        /// the six selected codes with single spaces in inertia, power, voltage, coder, design,
        /// structure order; e.g. A, 04, B, C, D, E gives "A 04 B C D E".
        /// </summary>
        public string GetMotorSerialNumber()
        {
            // C# concatenation treats null as empty, so the first append yields just the inertia
            // code and a space.
            string sn = null;
            foreach (FormatItem item in this.MotorFormatDetails)
            {
                if (item.SelectIndex < 0 || item.SelectIndex >= item.Options.Count)
                {
                    return null;
                }
            }
            
            sn = sn + this.MotorInertia.Options[this.MotorInertia.SelectIndex].Sign + " ";
            sn = sn + this.MotorPower.Options[this.MotorPower.SelectIndex].Sign + " ";
            sn = sn + this.MotorVoltage.Options[this.MotorVoltage.SelectIndex].Sign + " ";
            sn = sn + this.MotorCoder.Options[this.MotorCoder.SelectIndex].Sign + " ";
            sn = sn + this.MotorDesign.Options[this.MotorDesign.SelectIndex].Sign + " ";
            sn = sn + this.MotorStructrue.Options[this.MotorStructrue.SelectIndex].Sign;

            return sn;
        }

        /// <summary>
        /// Uses the same validity check as the motor version, but the series code is joined to the
        /// capacity code without a space and the rest are space-separated; e.g. S, 04, V, I, F, C
        /// gives "S04 V I F C".
        /// </summary>
        public string GetDriverSerialNumber()
        {
            foreach (FormatItem item in this.DriverFormatDetails)
            {
                if (item.SelectIndex < 0 || item.SelectIndex >= item.Options.Count)
                {
                    return null;
                }
            }
            
            string sn = this.DriverSeriesMode.Options[this.DriverSeriesMode.SelectIndex].Sign;
            sn = sn + this.DriverCapacity.Options[this.DriverCapacity.SelectIndex].Sign + " ";
            sn = sn + this.DriverVoltage.Options[this.DriverVoltage.SelectIndex].Sign + " ";
            sn = sn + this.DriverInterface.Options[this.DriverInterface.SelectIndex].Sign + " ";
            sn = sn + this.DriverFeedback.Options[this.DriverFeedback.SelectIndex].Sign + " ";
            sn = sn + this.DriverCtrlMode.Options[this.DriverCtrlMode.SelectIndex].Sign;

            return sn;
        }

        /// <summary>
        /// For each driver field, cuts SymbolLength characters at the field's Offset and sets
        /// SelectIndex to the first option whose Sign matches. Returns false at the first field
        /// with no match, leaving earlier fields already updated. Substring throws when sn is
        /// shorter than Offset plus SymbolLength.
        /// </summary>
        public bool SetIndexFromDriverSn(string sn)
        {
            string code = "";
            foreach (FormatItem item in this.DriverFormatDetails)
            {
                int index = -1;

                code = sn.Substring(item.Offset, item.SymbolLength);
                for (int i = 0; i < item.Options.Count; ++i)
                {
                    // string.Compare without options is case-sensitive and culture-aware; 0 means
                    // the strings are equal.
                    if (string.Compare(code, item.Options[i].Sign) == 0)
                    {
                        index = i;
                        break;
                    }
                }
                if (index == -1)
                    return false;

                item.SelectIndex = index;
            }

            return true;
        }
        /// <summary>
        /// Same substring-and-match walk as SetIndexFromDriverSn, applied to the motor fields with
        /// the same partial update on failure.
        /// </summary>
        public bool SetIndexFromMotorSn(string sn)
        {
            int selectIndex;
            string symbol;
            foreach (FormatItem item in this.MotorFormatDetails)
            {
                selectIndex = -1;
                symbol = sn.Substring(item.Offset, item.SymbolLength);

                for (int i = 0; i < item.Options.Count; ++i)
                {
                    if (string.Compare(symbol, item.Options[i].Sign) == 0)
                    {
                        selectIndex = i;
                        break;
                    }
                }
                if (selectIndex == -1)
                {
                    return false;
                }


                item.SelectIndex = selectIndex;
            }

            return true;
        }

        /// <summary>
        /// Finds the parameter row whose MotorSeries equals the selected inertia code and whose
        /// Power and Voltage equal the numbers in the selected power and voltage descriptions.
        /// Returns null when either number fails to parse or no row matches.
        /// </summary>
        public MotorSeriesPr GetMotorInitPr()
        {
            FormatRecord selectedInertia = this.MotorInertia.Options[this.MotorInertia.SelectIndex];

            FormatRecord selectedPower = this.MotorPower.Options[this.MotorPower.SelectIndex];
            int power = 0;
            // Drops the last character before parsing, e.g. "400W" gives 400; "0.4kW" leaves
            // "0.4k", which fails TryParse and yields null.
            if (!Int32.TryParse(selectedPower.Value.Substring(0, selectedPower.Value.Length - 1), out power))
            {
                return null;
            }

            FormatRecord selectedVoltage = this.MotorVoltage.Options[this.MotorVoltage.SelectIndex];
            int voltage = 0;
            if (!Int32.TryParse(selectedVoltage.Value.Substring(0, selectedVoltage.Value.Length - 1), out voltage))
            {
                return null;
            }

            // FirstOrDefault takes the first matching row in sheet order and returns null when
            // none matches.
            return this.MotorPrList.FirstOrDefault(d => d.MotorSeries == selectedInertia.Sign && d.Power == power && d.Voltage == voltage);
        }

        /// <summary>
        /// Fills the reused motor block and returns Update's result; returns false without calling
        /// Update when GetMotorInitPr finds no parameters.
        /// </summary>
        public bool WriteMotorSn()
        {
            // % 100 keeps the last two decimal digits, e.g. 2107 becomes 7.
            this.writeMotorSnDb.Year = this.MotorProductionNum.Year % 100;
            this.writeMotorSnDb.Month = this.MotorProductionNum.Month;
            this.writeMotorSnDb.Number = this.MotorProductionNum.Number;

            // get motor init parameters
            MotorSeriesPr pr = GetMotorInitPr();
            if(pr == null)
            {
                return false;
            }
            this.writeMotorSnDb.MaxSpeedx1_2 = pr.MaxSpeedx1_2;
            this.writeMotorSnDb.Current = pr.Current;
            this.writeMotorSnDb.Torque = pr.Torque;
            this.writeMotorSnDb.MaxTorque = pr.MaxTorque;
            this.writeMotorSnDb.Angle = pr.Angle;
            this.writeMotorSnDb.Inertia = pr.Inertia;
            this.writeMotorSnDb.Bemf = pr.Bemf;
            this.writeMotorSnDb.Resistance = pr.Resistance;
            this.writeMotorSnDb.Inductance = pr.Inductance;
            this.writeMotorSnDb.PolsePairs = pr.PolePairs;
            this.writeMotorSnDb.SetSpeed = pr.SetSpeed;

            // write motor model
            string modelCode = this.GetMotorSerialNumber().Replace(" ", "");
            // Spaces were removed above, so "A 04 B" becomes "A04B"; Encoding.ASCII replaces any
            // non-ASCII character with '?'.
            byte[] bModel = Encoding.ASCII.GetBytes(modelCode);
            // Zeroing first means a code shorter than the buffer ends in zero bytes instead of
            // keeping bytes from an earlier write; a longer code is cut at the buffer length.
            for (int i = 0; i < this.writeMotorSnDb.MotorModel.Length; ++i)
            {
                this.writeMotorSnDb.MotorModel[i] = 0x00;
            }
            for (int i = 0; i < Math.Min(this.writeMotorSnDb.MotorModel.Length, bModel.Length); ++i)
            {
                this.writeMotorSnDb.MotorModel[i] = bModel[i];
            }

            return this.writeMotorSnDb.Update();
        }
        /// <summary>
        /// Copies the driver production number and the space-free model code into the reused driver
        /// block and returns Update's result. Unlike WriteMotorSn, it has no parameter lookup that
        /// can stop it before Update.
        /// </summary>
        public bool WriteDriverSn()
        {
            this.writeDriverSnDb.MakeNumber = this.DriverProductionNum.MakerNum;
            this.writeDriverSnDb.Date = this.DriverProductionNum.Date;
            this.writeDriverSnDb.Number = this.DriverProductionNum.Number;

            // write model code
            string modelCode = this.GetDriverSerialNumber().Replace(" ", "");
            byte[] bModel = Encoding.ASCII.GetBytes(modelCode);
            // Same zero-fill and truncating copy as for the motor model.
            for (int i = 0; i < this.writeDriverSnDb.DriverModel.Length; ++i)
            {
                this.writeDriverSnDb.DriverModel[i] = 0x00;
            }
            for (int i = 0; i < Math.Min(this.writeDriverSnDb.DriverModel.Length, bModel.Length); ++i)
            {
                this.writeDriverSnDb.DriverModel[i] = bModel[i];
            }

            return this.writeDriverSnDb.Update();
        }
    }
}
