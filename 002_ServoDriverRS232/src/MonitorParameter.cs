/*
 * Builds monitor tables from a language-specific .xlsx workbook while the object is being
 * constructed. The constructor gives each list property an empty list, then calls
 * LoadMonitorParameter. That method opens the file read-only, steps through the sheets with
 * NextResult and picks a reader method by exact sheet name. Each reader discards one row, then
 * turns the remaining rows' cells into entries. A row whose first cell is empty raises
 * CustomException, and bad numeric text raises the parse exception. Either exception leaves the
 * construction unfinished. The Pin sheet fills ListPin, and its entries are also appended to
 * ListPinSecond and ListPinThird.
 */
using System;
using System.Collections.Generic;
using Excel;
using System.IO;
using System.Data;


namespace ServoDriverRS232
{
	public class MonitorParameter
	{
		/// <summary>
		/// Outside code can only read these lists; they are assigned only inside this class, first
		/// in the constructor and, for ListPin, again in the Pin branch of LoadMonitorParameter.
		/// </summary>
		public List<PhysicalInputEntry> ListPhysicalInput { get; private set; }
		public List<LogicalInputEntry> ListLogicalInput { get; private set; }
		public List<InterStatusEntry> ListInterStatus { get; private set; }
		public List<PulseEntry> ListPulse { get; private set; }
		public List<ErrorStatusEntry> ListErrorStatus { get; private set; }
		public List<AnalogInputEntry> ListAnalogInput { get; private set; }
		public List<PhysicalOutPutEntry> ListPhysicalOutPut { get; private set; }
		public List<LogicalOutPutEntry> ListLogicalOutPut { get; private set; }
		public List<EncoderEntry> ListEncoder { get; private set; }
		public List<PinEntry> ListPin { get; private set; }
		public List<PinEntry> ListPinSecond { get; private set; }
		public List<PinEntry> ListPinThird { get; private set; }
		/// <summary>
		/// Entries are appended to the existing list rather than replacing it. A second sheet with
		/// the same name would therefore add its rows after the first sheet's rows.
		/// </summary>
		private void ReadPhysicalInput(IExcelDataReader excelReader)
		{
			if (ListPhysicalInput == null)
			{
				ListPhysicalInput = new List<PhysicalInputEntry>();
			}
			// The first Read discards one row before the loop, and the loop then reads columns 0
			// to 3 of each later row as strings.
			excelReader.Read();
			while (excelReader.Read())
			{
				string no = excelReader.GetString(0);
				string name = excelReader.GetString(1);
				string pin = excelReader.GetString(2);
				string token = excelReader.GetString(3);
				if (!string.IsNullOrEmpty(no))
				{
					PhysicalInputEntry p = new PhysicalInputEntry();
					p.No = int.Parse(no);
					p.InputName = name;
					p.Pin = pin;
					p.Token = token;
					ListPhysicalInput.Add(p);
				}
				else
				{
					// The first row with an empty number cell ends the load. Entries already added
					// for this sheet stay in the list.
					throw new CustomException(true, Properties.Resources.LogicMonitorParameter_LoadPhyInFileFailure);
				}
			}
		}
		/// <summary>
		/// Columns map in order to NO, LogicalSignal, Sequences and Token. Value and BackColor stay
		/// at their defaults, false and Pink.
		/// </summary>
		private void ReadLogicalInput(IExcelDataReader excelReader)
		{
			if (ListLogicalInput == null)
			{
				ListLogicalInput = new List<LogicalInputEntry>();
			}
			excelReader.Read();
			while (excelReader.Read())
			{
				string no = excelReader.GetString(0);
				string name = excelReader.GetString(1);
				string sequences = excelReader.GetString(2);
				string token = excelReader.GetString(3);
				if (!string.IsNullOrEmpty(no))
				{
					LogicalInputEntry p = new LogicalInputEntry();
					p.NO = int.Parse(no);
					p.LogicalSignal = name;
					p.Sequences = sequences;
					p.Token = token;
					ListLogicalInput.Add(p);
				}
				else
				{
					throw new CustomException(true, Properties.Resources.LogicMonitorParameter_LoadLogicInFileFailure);
				}
			}
		}
		/// <summary>
		/// The status value in column 2 is kept as text, not parsed, so any cell content is
		/// accepted there.
		/// </summary>
		private void ReadInterStatus(IExcelDataReader excelReader)
		{
			if (ListInterStatus == null)
			{
				ListInterStatus = new List<InterStatusEntry>();
			}
			excelReader.Read();
			while (excelReader.Read())
			{
				string no = excelReader.GetString(0);
				string name = excelReader.GetString(1);
				string val = excelReader.GetString(2);
				string uit = excelReader.GetString(3);
				if (!string.IsNullOrEmpty(no))
				{
					InterStatusEntry p = new InterStatusEntry();
					p.NO = int.Parse(no);
					p.Status = name;
					p.StatusValue = val;
					p.Unit = uit;
					ListInterStatus.Add(p);
				}
				else
				{
					throw new CustomException(true, Properties.Resources.LogicMonitorParameter_LoadStateFileFailure);
				}
			}
		}
		/// <summary>
		/// This follows the same shape as ReadInterStatus: number, pulse name, value kept as text,
		/// and unit.
		/// </summary>
		private void ReadPulse(IExcelDataReader excelReader)
		{
			if (ListPulse == null)
			{
				ListPulse = new List<PulseEntry>();
			}
			excelReader.Read();
			while (excelReader.Read())
			{
				string no = excelReader.GetString(0);
				string name = excelReader.GetString(1);
				string val = excelReader.GetString(2);
				string uit = excelReader.GetString(3);
				if (!string.IsNullOrEmpty(no))
				{
					PulseEntry p = new PulseEntry();
					p.NO = int.Parse(no);
					p.Pulse = name;
					p.PulseValue = val;
					p.Unit = uit;
					ListPulse.Add(p);
				}
				else
				{
					throw new CustomException(true, Properties.Resources.LogicMonitorParameter_LoadPulStaFileFailure);
				}
			}
		}
		/// <summary>
		/// Column 2 is stored as text in Number here, unlike ReadLogicalOutPut, which parses its
		/// Number column.
		/// </summary>
		private void ReadErrorStatus(IExcelDataReader excelReader)
		{
			if (ListErrorStatus == null)
			{
				ListErrorStatus = new List<ErrorStatusEntry>();
			}
			excelReader.Read();
			while (excelReader.Read())
			{
				string no = excelReader.GetString(0);
				string error = excelReader.GetString(1);
				string num = excelReader.GetString(2);
				string des = excelReader.GetString(3);
				if (!string.IsNullOrEmpty(no))
				{
					ErrorStatusEntry p = new ErrorStatusEntry();
					p.NO = int.Parse(no);
					p.ErrorStatus = error;
					p.Number = num;
					p.Description = des;
					ListErrorStatus.Add(p);
				}
				else
				{
					throw new CustomException(true, Properties.Resources.LogicMonitorParameter_LoadErrStaFileFailure);
				}
			}
		}
		private void ReadAnalogInput(IExcelDataReader excelReader)
		{
			if (ListAnalogInput == null)
			{
				ListAnalogInput = new List<AnalogInputEntry>();
			}
			excelReader.Read();
			while (excelReader.Read())
			{
				string no = excelReader.GetString(0);
				string anaInput = excelReader.GetString(1);
				string anaValue = excelReader.GetString(2);
				string unit = excelReader.GetString(3);
				if (!string.IsNullOrEmpty(no))
				{
					AnalogInputEntry p = new AnalogInputEntry();
					p.NO = int.Parse(no);
					p.AnalogInput = anaInput;
					// The value column must hold integer text. "12" gives 12, while "1.5" or an
					// empty cell throws FormatException instead of CustomException.
					p.AnalogInputValue = int.Parse(anaValue);
					p.Unit = unit;
					ListAnalogInput.Add(p);
				}
				else
				{
					throw new CustomException(true, Properties.Resources.LogicMonitorParameter_LoadAnaInFileFailure);
				}
			}
		}
		private void ReadPhysicalOutPut(IExcelDataReader excelReader)
		{
			if (ListPhysicalOutPut == null)
			{
				ListPhysicalOutPut = new List<PhysicalOutPutEntry>();
			}
			excelReader.Read();
			while (excelReader.Read())
			{
				string no = excelReader.GetString(0);
				string outPut = excelReader.GetString(1);
				string pin = excelReader.GetString(2);
				string token = excelReader.GetString(3);
				// This sheet is the only one read with six columns; columns 4 and 5 hold flags.
				string isCheck = excelReader.GetString(4);
				string isHide = excelReader.GetString(5);
				if (!string.IsNullOrEmpty(no))
				{
					PhysicalOutPutEntry p = new PhysicalOutPutEntry();
					p.NO = int.Parse(no);
					p.OutputSignal = outPut;
					p.Pin = pin;
					p.Token = token;
					// The cell text is parsed to an int, and any non-zero value becomes true. "0"
					// gives false, "1" or "2" gives true, and non-integer text throws
					// FormatException.
					p.IsCheck = Convert.ToBoolean(int.Parse(isCheck));
					p.IsHide = Convert.ToBoolean(int.Parse(isHide));
					ListPhysicalOutPut.Add(p);
				}
				else
				{
					throw new CustomException(true, Properties.Resources.LogicMonitorParameter_LoadPhyOutFileFailure);
				}
			}
		}
		private void ReadLogicalOutPut(IExcelDataReader excelReader)
		{
			if (ListLogicalOutPut == null)
			{
				ListLogicalOutPut = new List<LogicalOutPutEntry>();
			}
			excelReader.Read();
			while (excelReader.Read())
			{
				string no = excelReader.GetString(0);
				string logicOut = excelReader.GetString(1);
				string num = excelReader.GetString(2);
				string token = excelReader.GetString(3);
				if (!string.IsNullOrEmpty(no))
				{
					LogicalOutPutEntry p = new LogicalOutPutEntry();
					p.NO = int.Parse(no);
					p.LogicalOutput = logicOut;
					// Column 2 is parsed with int.Parse, so a non-integer cell there stops the
					// load with FormatException.
					p.Number = int.Parse(num);
					p.Token = token;
					ListLogicalOutPut.Add(p);
				}
				else
				{
					throw new CustomException(true, Properties.Resources.LogicMonitorParameter_LoadLogicOutFileFailure);
				}
			}
		}
		/// <summary>
		/// This follows the same row pattern as the other readers; EncoderValue keeps the cell text
		/// as it is.
		/// </summary>
		private void ReandEncoder(IExcelDataReader excelReader)
		{
			if (ListEncoder == null)
			{
				ListEncoder = new List<EncoderEntry>();
			}
			excelReader.Read();
			while (excelReader.Read())
			{
				string no = excelReader.GetString(0);
				string encoderName = excelReader.GetString(1);
				string value = excelReader.GetString(2);
				string unit = excelReader.GetString(3);
				if (!string.IsNullOrEmpty(no))
				{
					EncoderEntry p = new EncoderEntry();
					p.NO = int.Parse(no);
					p.EncoderName = encoderName;
					p.EncoderValue = value;
					p.Unit = unit;
					ListEncoder.Add(p);
				}
				else
				{
					throw new CustomException(true, Properties.Resources.LogicMonitorParameter_LoadeNncoderFileFailure);
				}
			}
		}
		/// <summary>
		/// Unlike the other readers, this one builds and returns a new list instead of filling a
		/// property. A placeholder entry is put first: NO -1, Pin "-1", a localized prompt as its
		/// name, and HLNumber "0". A sheet with 3 data rows therefore yields 4 entries, and index 0
		/// is the placeholder.
		/// </summary>
		private List<PinEntry> ReadPin(IExcelDataReader excelReader)
		{
			List<PinEntry> list = new List<PinEntry>();
			excelReader.Read();
			PinEntry tmpPin = new PinEntry();
			tmpPin.NO = -1;
			tmpPin.Pin = "-1";
			tmpPin.PinName = Properties.Resources.LogicMonitorParameter_PleaseSelect;
			tmpPin.HLNumber = "0";
			list.Add(tmpPin);
			while (excelReader.Read())
			{
				string no = excelReader.GetString(0);
				string pin = excelReader.GetString(1);
				string name = excelReader.GetString(2);
				string hlNumber = excelReader.GetString(3);
				if (!string.IsNullOrEmpty(no))
				{
					PinEntry p = new PinEntry();
					p.NO = int.Parse(no);
					p.Pin = pin;
					p.PinName = name;
					p.HLNumber = hlNumber;
					list.Add(p);
				}
				else
				{
					throw new CustomException(true, Properties.Resources.LogicMonitorParameter_LoadPinConfigFileFailure);
				}
			}
			return list;
		}
		/// <summary>
		/// A missing file throws CustomException, with the path added to the message. The using
		/// block disposes the stream when the loop ends or an exception leaves it.
		/// </summary>
		private void LoadMonitorParameter(string fileName)
		{
			if (!File.Exists(fileName))
			{
				throw new CustomException(true, Properties.Resources.LogicParameterManager_MissingFile + fileName);
			}
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
				// With this setting the reader treats the first row of a sheet as column names.
				// Each Read* method still reads past the heading row before its data loop begins.
				excelReader.IsFirstRowAsColumnNames = true;
				// The do-while handles the sheet the reader starts on before NextResult moves on.
				// A sheet whose name matches none of the strings below, which are compared
				// case-sensitively, is skipped without reading.
				do
				{
					if (excelReader.Name == "PhysicalInput")
					{
						ReadPhysicalInput(excelReader);
					}
					else if (excelReader.Name == "LogicalInput")
					{
						ReadLogicalInput(excelReader);
					}
					else if (excelReader.Name == "InterStatus")
					{
						ReadInterStatus(excelReader);
					}
					else if (excelReader.Name == "Pulse")
					{
						ReadPulse(excelReader);
					}
					else if (excelReader.Name == "ErrorStatus")
					{
						ReadErrorStatus(excelReader);
					}
					else if (excelReader.Name == "AnalogInput")
					{
						ReadAnalogInput(excelReader);
					}
					else if (excelReader.Name == "PhysicalOutPut")
					{
						ReadPhysicalOutPut(excelReader);
					}
					else if (excelReader.Name == "LogicalOutPut")
					{
						ReadLogicalOutPut(excelReader);
					}
					else if (excelReader.Name == "Encoder")
					{
						ReandEncoder(excelReader);
					}
					else if (excelReader.Name == "Pin")
					{
						// ListPin is replaced by the returned list, so the empty list from the
						// constructor is dropped.
						this.ListPin = this.ReadPin(excelReader);
						// The entries, placeholder included, are copied into an array and then
						// appended one by one. ListPinSecond and ListPinThird each grow by
						// ListPin.Count and keep anything they held before.
						PinEntry[] pinArray = new PinEntry[this.ListPin.Count];
						this.ListPin.CopyTo(pinArray, 0);
						foreach (PinEntry p in pinArray)
						{
							ListPinSecond.Add(p);
						}
						PinEntry[] pinArray2 = new PinEntry[this.ListPin.Count];
						this.ListPin.CopyTo(pinArray2, 0);
						foreach (PinEntry p2 in pinArray2)
						{
							ListPinThird.Add(p2);
						}
					}
				}
				while (excelReader.NextResult());
			}
		}
		/// <summary>
		/// Every list must exist before loading, because the Pin branch appends to ListPinSecond
		/// and ListPinThird without checking for null.
		/// </summary>
		public MonitorParameter()
		{
			this.ListPhysicalInput = new List<PhysicalInputEntry>();
			this.ListLogicalInput = new List<LogicalInputEntry>();
			this.ListInterStatus = new List<InterStatusEntry>();
			this.ListPulse = new List<PulseEntry>();
			this.ListErrorStatus = new List<ErrorStatusEntry>();
			this.ListAnalogInput = new List<AnalogInputEntry>();
			this.ListPhysicalOutPut = new List<PhysicalOutPutEntry>();
			this.ListLogicalOutPut = new List<LogicalOutPutEntry>();
			this.ListEncoder = new List<EncoderEntry>();
			this.ListPin = new List<PinEntry>();
			this.ListPinSecond = new List<PinEntry>();
			this.ListPinThird = new List<PinEntry>();
			// The workbook path combines StartupSettings.Standard with the name that
			// LanguageManager.GetLangedExcelName returns for "MonitorParameter.xlsx". Any
			// exception from loading passes out of this constructor.
			this.LoadMonitorParameter(Path.Combine(StartupSettings.Standard, LanguageManager.GetLangedExcelName("MonitorParameter.xlsx")));
		}
	}
}
