/*
 * Keeps the servo drive's parameter sets in memory and moves them between factory-setting
 * definitions, the connected drive (through ParameterCommunication) and XML files. Factory
 * definitions are filtered by user permission, attributes and DSP hardware version into target
 * lists. LoadFromFile fills FileParameterBuffer, and Contrast then rebuilds FactoryParameter and
 * checks the file against it before the buffer's entries replace SystemParameterData.
 * VersionConversion merges the current set into freshly read factory entries and shows a dialog
 * unless told not to. FactoryParameter is shared state: LoadFactoryParameter rebuilds it, and the
 * contrast and conversion code consume or rewrite its entries, so it must be reloaded before each
 * use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Linq;
using ServoDriverRS232;

namespace ServoDriverRS232
{
    /// <summary>
    /// Several lists below hold the same ParameterEntry objects at once, for example after a file
    /// load, so a change through one list can show in another.
    /// </summary>
    public class ParameterManager
    {
        //0=no diff;1=diff without range value;2=diff only range value
        public short FormFileSign = 0;

        //Factory seting parameter;
        public FactorySettingReader FactorySettingParameter { get; set; }

        //Property caculate;
        public ParameterFromSource ParameterFromSource { get; set; }

        //Parameter init value;
        public List<ParameterEntry> ParameterInitValue { get; private set; } 

        /// <summary>
        /// Null until GetGainSetPrList first runs; after that it holds copies of the entries that
        /// carry the GainInhibit attribute.
        /// </summary>
        public List<ParameterEntry> GainSetPrList { get; set; }

        //Parameter bak in memory;
        public List<ParameterValue> ParamaterValueMemory = new List<ParameterValue>(); 

        //false when save produce parameter to file;
        [XmlElement(ElementName = "ParameterManager")]
        public SystemParameterDt SystemParameterData = new SystemParameterDt();

        //save some data when save backups or file; data in logic layer
        [XmlElement(ElementName = "ParameterManager")]
        public List<ParameterEntry> ParameterData = new List<ParameterEntry>();

        //Parameter bak for load from file and contrast with factory setting;
        public List<ParameterEntry> FileParameterBuffer = new List<ParameterEntry>();

        //Contrast result for Factory value and file value;
        public List<ParameterEntry> FactoryParameter = new List<ParameterEntry>(); 

        /// <summary>
        /// Holds references to FactoryParameter entries that conversion could not carry over
        /// unchanged, so editing DefValue here also edits them in FactoryParameter.
        /// </summary>
        public List<ParameterEntry> ParameterVersionValue = new List<ParameterEntry>();

        //saving the detail log of versonversion
        public string VersionDetail = string.Empty;

        /// <summary>
        /// Filled by LoadFromFile only for Producer users, with file entries whose Assortment is
        /// above 7; Send writes these first and then empties the list.
        /// </summary>
        public List<ParameterEntry> ProductParameterUsed = new List<ParameterEntry>();

        public DspReader dspReader;

        /// <summary>
        /// Only the factory reader is created here; ParameterInitValue and GainSetPrList stay null
        /// until their own methods run.
        /// </summary>
        public ParameterManager()
        {
            FactorySettingParameter = new FactorySettingReader();
        }

        #region public

        /// <summary>
        /// Reads ranges and attributes for every factory entry first, and reads default values only
        /// if that succeeds; a failed first read returns false with no default read.
        /// </summary>
        public bool SetFactorySetting()
        {
            if (ParameterCommunication.ReceiveAllParameterRangeAndAttr(FactorySettingParameter.ParameterEntries.ToArray()))
            {
                //wait cpu up
                ParameterCommunication.GetDsp();
                return ParameterCommunication.ReceiveAllParameterDefValue(FactorySettingParameter.ParameterEntries.ToArray());
            }

            return false;
        }

        /// <summary>
        /// Clears the target, then adds clones of the factory entries that pass every filter.
        /// SpecialUser entries pass only for Developer users, and DisplayDisable or Unused entries
        /// never pass. On Dsp_1_41_Below hardware, any Assortment above 7 is dropped, and so is
        /// Assortment 6 with No above 39. For example, entry 6|40 is dropped on that hardware and
        /// kept on newer hardware. LoadFromFile repeats the first two filters but not the hardware
        /// one.
        /// </summary>
        public void LoadFactoryParameterMessage(List<ParameterEntry> parameterList)
        {
            parameterList.Clear();
            foreach (var factoryParameterEntry in FactorySettingParameter.ParameterEntries)
            {
                //added special user's parameters ,limit by user's permission
                var result = true;
                if (factoryParameterEntry.AttrIsValid(ParameterEntry.ParameterAttrBit.SpecialUser) &&
                    Kernel.Instance.User != Permission.Developer)
                {
                    result = false;
                }
                if (factoryParameterEntry.AttrIsValid(ParameterEntry.ParameterAttrBit.DisplayDisable) ||
                    factoryParameterEntry.AttrIsValid(ParameterEntry.ParameterAttrBit.Unused))
                {
                    result = false;
                }

                if (AppVersion.HardVer == AppVersion.HardVersion.Dsp_1_41_Below)
                {
                    if (factoryParameterEntry.Assortment > 7 ||
                        (factoryParameterEntry.Assortment == 6 && factoryParameterEntry.No > 39)
                        )
                    {
                        result = false;
                    }
                }

                if (result)
                {
                    var pe = new ParameterEntry();
                    pe = (ParameterEntry)factoryParameterEntry.Clone();
                    parameterList.Add(pe);
                }
            }
        }

        /// <summary>
        /// Builds FactoryParameter from the filtered definitions and reads default values from the
        /// drive. It then makes each Value equal its DefValue, so later comparisons start from
        /// drive defaults.
        /// </summary>
        public void LoadFactoryParameter()
        {
            //wait cpu up
            ParameterCommunication.GetDsp();
            LoadFactoryParameterMessage(FactoryParameter);
            ParameterCommunication.ReceiveAllParameterDefValue(FactoryParameter.ToArray());
            //Three value has the same proper init to the default value;
            foreach (var pe in FactoryParameter)
            {
                pe.Value = pe.DefValue;
            }

            // Depends on FileParameterBuffer from the most recent LoadFromFile. When that buffer
            // is judged a user driver message, every entry with Assortment 8, 9 or 10 is removed;
            // for example 7 and 11 stay. Each pass searches again and removes the first match
            // until none is left.
            if (Kernel.Instance.UserDriverParameterMessage.IsUserDriverMessage(FileParameterBuffer))
            {
                while (FactoryParameter.Find(d => d.Assortment > 7 && d.Assortment < 11) != null)
                {
                    FactoryParameter.Remove(
                        FactoryParameter.Find(d => d.Assortment > 7 && d.Assortment < 11));
                }
            }
        }

        /// <summary>
        /// Resets the working set to the filtered factory definitions and marks them as
        /// factory-sourced. The values are those held by the factory reader, not values read from
        /// the drive.
        /// </summary>
        public void LoadFromFactorySetting()
        {
            LoadFactoryParameterMessage(SystemParameterData.ParameterEntries);
            ParameterFromSource = ParameterFromSource.FactorySetting;
        }

        public void LoadParameterData()
        {
            LoadFactoryParameterMessage(ParameterData);
        }

        /// <summary>
        /// Reuses the existing list when there is one, so callers holding a reference see the
        /// refreshed content. Only the fields copied below are carried over.
        /// </summary>
        public void GetGainSetPrList()
        {
            if (GainSetPrList == null)
            {
                GainSetPrList = new List<ParameterEntry>();
            }
            else
            {
                GainSetPrList.Clear();
            }

            foreach (var pe in SystemParameterData.ParameterEntries)
            {
                if (pe.AttrIsValid(ParameterEntry.ParameterAttrBit.GainInhibit))
                {
                    var pe1 = new ParameterEntry();
                    pe1.Assortment = pe.Assortment;
                    pe1.No = pe.No;
                    pe1.Value = pe.Value;
                    pe1.DefValue = pe.DefValue;
                    pe1.Attribute = pe.Attribute;
                    pe1.Message = pe.Message;
                    pe1.ParameterName = pe.ParameterName;
                    GainSetPrList.Add(pe1);
                }
            }
        }

        /// <summary>
        /// Rebuilds the working set from factory definitions before reading, so Receive fills
        /// exactly the filtered entries. The source is marked ServoDriver even when Receive fails;
        /// the caller learns of the failure only from the returned value.
        /// </summary>
        public bool LoadFromServoDriver()
        {
            LoadFromFactorySetting();
            bool result = Receive();

            if (Kernel.Instance.User != Permission.Developer)
            {
                //load user driver parameter message,only for get rid of the repetition in develop parameters
                Kernel.Instance.UserDriverParameterMessage.LoadFormDriver();
            }

            ParameterFromSource = ParameterFromSource.ServoDriver;
            return result;
        }

        //Receive parameter init value;
        public void SaveParameterInitValue()
        {
            // An empty or null working set leaves any earlier snapshot untouched.
            if (SystemParameterData.ParameterEntries==null||SystemParameterData.ParameterEntries.Count==0 )
            {
                return;
            }

            if (ParameterInitValue == null)
            {
                ParameterInitValue = new List<ParameterEntry>();
            }
            else
            {
                ParameterInitValue.Clear();
            }
            // Each snapshot entry is a new object holding only Assortment, No, Value, DefValue,
            // name, message and attribute, so later edits to the working set do not reach it.
            foreach (var systemParameterEntry in SystemParameterData.ParameterEntries)
            {
                var temp=new ParameterEntry();
                temp.Assortment = systemParameterEntry.Assortment;
                temp.No = systemParameterEntry.No;
                temp.Value = systemParameterEntry.Value; 
                temp.DefValue = systemParameterEntry.DefValue;
                temp.ParameterName = systemParameterEntry.ParameterName;
                temp.Message = systemParameterEntry.Message;
                temp.Attribute = systemParameterEntry.Attribute;
                ParameterInitValue.Add(temp);
            }
        }

        /// <summary>
        /// Decision the results of  contrast based on the header message of document;
        /// </summary>
        /// <returns></returns>
        private bool DecisionContrastResult(SystemParameterDt parameters, string fileName)
        {
            //0=no diff;1=diff without range value;2=diff only range value
            var contrastResult = Contrast();
            // Contrast returns only 0, 1 or 2, so FormFileSign always ends up equal to the
            // contrast result.
            switch (contrastResult)
            {
                case 0:
                    FormFileSign = 0;
                    break;
                case 1:
                    FormFileSign = 1;
                    break;
                case 2:
                    FormFileSign = 2;
                    break;
            }

            // A set that first came from the drive keeps the ServoDriver source; any other source
            // becomes FileSetting.
            if (ParameterFromSource != ParameterFromSource.ServoDriver)
            {
                ParameterFromSource = ParameterFromSource.FileSetting;
            }

            if (Kernel.Instance.User != Permission.Developer)
            {
                //load user driver parameter message,only for get rid of the repetition in develop parameters
                Kernel.Instance.UserDriverParameterMessage.LoadFormFile(fileName);
            }

            // The working set is replaced by the buffer's own entry objects, not copies, so both
            // lists share entries afterwards.
            SystemParameterData.ParameterEntries.Clear();
            foreach (var systemParameterEntry in FileParameterBuffer)
            {
                SystemParameterData.ParameterEntries.Add(systemParameterEntry);
            }

            // For a developer, a file recognised as a user driver message is converted in place by
            // UserToDevelop.
            if (Kernel.Instance.User == Permission.Developer && Kernel.Instance.UserDriverParameterMessage.IsUserDriverMessage(Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries))
            {
                Kernel.Instance.UserDriverParameterMessage.UserToDevelop(Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries);
            }

            // Only the version numbers come from the file header; the entries came from the
            // filtered buffer. The method has no path that returns false.
            SystemParameterData.DspVersionNo = parameters.DspVersionNo;
            SystemParameterData.FPGAVersionNo = parameters.FPGAVersionNo;
            return true;
        }

        /// <summary>
        /// Load Parameter from file and contrast;
        /// </summary>
        public bool LoadFromFile(string fileName)
        {
            // Any exception, such as a missing file, bad XML or a failure inside
            // DecisionContrastResult and the drive reads that Contrast starts, is logged and turns
            // into false. By then the buffer and ProductParameterUsed may already have been
            // cleared or partly filled.
            try
            {
                var xs = new XmlSerializer(typeof (SystemParameterDt));
                using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    var parameters = xs.Deserialize(fs) as SystemParameterDt;
                    //save the production parameter that used
                    Kernel.Instance.ParameterManager.ProductParameterUsed.Clear();

                    FileParameterBuffer.Clear();
                    foreach (var parameterEntry in parameters.ParameterEntries)
                    {
                        var result = true;
                        if (parameterEntry.AttrIsValid(ParameterEntry.ParameterAttrBit.SpecialUser) &&
                            Kernel.Instance.User != Permission.Developer)
                        {
                            result = false;
                        }
                        if (parameterEntry.AttrIsValid(ParameterEntry.ParameterAttrBit.DisplayDisable) ||
                            parameterEntry.AttrIsValid(ParameterEntry.ParameterAttrBit.Unused))
                        {
                            result = false;
                        }

                        if (result)
                        {
                            FileParameterBuffer.Add(parameterEntry);
                        }

                        // The Producer check ignores the filter result above, so an entry hidden
                        // from the buffer can still be collected for sending.
                        if (parameterEntry.Assortment > 7 &&
                            Kernel.Instance.User == Permission.Producer)
                        {
                            Kernel.Instance.ParameterManager.ProductParameterUsed.Add(parameterEntry);
                        }
                    }
                    return DecisionContrastResult(parameters,fileName);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LogLevel.Warning, "ParameterManager.LoadFromFile", Properties.Resources.ParametricContrastResultsForm_LoadFile + fileName + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Contrast;
        /// </summary>
        private short ContrastOfConnect()
        {
            // Out-of-range values give result 2 only when no structural difference is found,
            // because every structural check returns 1 at once.
            bool inVaildValue = false;
            //Parameters detail contrast;
            foreach (var parameterone in this.FileParameterBuffer)
            {
                //some parameters are readonly ,set has no use ,skip;
                if (!parameterone.AttrIsValid(ParameterEntry.ParameterAttrBit.Readonly))
                {
                    //Intersection set;
                    var factoryParameterOne = this.FactoryParameter.FirstOrDefault(d => d.Assortment == parameterone.Assortment && d.No == parameterone.No);
                    //Loss sort;
                    if (factoryParameterOne == null)
                    {
                        // A writable file entry with no factory entry of the same Assortment and
                        // No returns 1. The early returns here leave FactoryParameter only partly
                        // consumed.
                        return 1;
                    }
                    else
                    {
                        //Modified sort
                        if (parameterone.Range != factoryParameterOne.Range)
                        {
                            return 1;
                        }

                        // Attributes that differ still count as equal when their absolute values
                        // sum to 0x10000. For example, a file value of 0x4000 against a factory
                        // value of -0xC000 sums to 0x10000 and passes.
                        if (parameterone.Attribute != factoryParameterOne.Attribute && Math.Abs(parameterone.Attribute) + Math.Abs(factoryParameterOne.Attribute) != 0x10000 )
                        {
                            return 1;
                        }

                        // The range check uses the file entry's own Max and Min, not the factory
                        // ones.
                        if (parameterone.Value > parameterone.Max ||
                            parameterone.Value < parameterone.Min)
                        {
                            //Parameters Vaild by display;
                            inVaildValue = true;
                        }

                        //remove common parameter;
                        this.FactoryParameter.Remove(factoryParameterOne);
                    }
                }
                else
                {
                    //remove communication parameter
                    var pp = FactoryParameter.FirstOrDefault(d => d.Assortment == parameterone.Assortment && d.No == parameterone.No);
                    if (pp != null)
                    {
                        // Read-only entries are not compared, but their factory match is still
                        // removed so that it does not count as missing below.
                        FactoryParameter.Remove(pp);
                    }
                }
            }

            //No the intersections set;
            if (this.FactoryParameter.Count > 0)
            {
                // Factory entries still left here were never matched by any file entry, which
                // means the file lacks parameters that the drive defines.
                return 1;
            }

            if (inVaildValue)
            {
                return 2;
            }

            return 0;
        }

        /// <summary>
        /// Inner contrast;
        /// </summary>
        public short Contrast()
        {
            // Reloading reads default values from the drive, and this happens before the
            // connection status is checked.
            FactoryParameter.Clear();
            LoadFactoryParameter();
            if (USBConnectManager.GetInstance().ConnectStatus)
            {
                return ContrastOfConnect();
            }
            else
            {
                //Inner contrast;
                foreach (var pe in this.FileParameterBuffer)
                {
                    // With no connection, only writable entries are checked against their own Max
                    // and Min. The first value out of range returns 2, and no structural
                    // difference is ever reported.
                    if (!pe.AttrIsValid(ParameterEntry.ParameterAttrBit.Readonly))
                    {
                        if (pe.Value > pe.Max ||
                            pe.Value < pe.Min)
                        {
                            return 2;
                        }
                    }
                }

                return 0;
            }
        }

        /// <summary>
        /// Save the parameter to a xml file that you select;
        /// </summary>
        /// <returns>false when the file could not be written; the error is logged.</returns>
        public bool Save(string fileName)
        {
            try
            {
                //Save to a xml file;
                var xs = new XmlSerializer(typeof(SystemParameterDt));
                var sys = new SystemParameterDt();
                sys.DspVersionNo = SystemParameterData.DspVersionNo;
                sys.FPGAVersionNo = SystemParameterData.FPGAVersionNo;
                foreach (var paraEntry in SystemParameterData.ParameterEntries)
                {
                    sys.ParameterEntries.Add(paraEntry);
                }
                if (Kernel.Instance.User != Permission.Developer)
                {
                    foreach (var parameter in Kernel.Instance.UserDriverParameterMessage.UserDriverParameters)
                    {
                        sys.ParameterEntries.Add(parameter);
                    }
                }


                //create a file
                using (var fs = new FileStream(fileName, FileMode.Create))
                {
                    xs.Serialize(fs, sys);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LogLevel.Warning, "ParameterManager.Save", Properties.Resources.LogicParameterManager_SaveFileFailed + ":" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Resets every category count to zero, then counts working entries whose Assortment equals
        /// a category Index; entries with no matching category are not counted.
        /// </summary>
        private void GetPrCountInGroup()
        {
            foreach (var factorySettingParameterParameterCategory in FactorySettingParameter.ParameterCategories)
            {
                factorySettingParameterParameterCategory.Count = 0;
            }
            foreach (var pe in SystemParameterData.ParameterEntries)
            {
                var paraCategory = FactorySettingParameter.ParameterCategories.FirstOrDefault(d => d.Index == pe.Assortment);
                if (paraCategory != null)
                {
                    paraCategory.Count++;
                }
            }
        }
        internal bool FlushEeprom()
        {
            return ParameterCommunication.FlushEeprom();
        }
        /// <summary>
        /// With no production entries, only the working set is sent.
        /// </summary>
        internal bool Send()
        {
            if (Kernel.Instance.ParameterManager.ProductParameterUsed.Count == 0)
            {
                return ParameterCommunication.SendAllParameterValue(SystemParameterData.ParameterEntries.ToArray());
            }
            else
            {
                // Production entries are sent first and the list is emptied whatever the result,
                // so a retry sends only the working set. The return value is false if the second
                // send fails, and otherwise the first send's result. For example, if the first
                // send fails and the second succeeds, the method returns false.
                var rst = ParameterCommunication.SendAllParameterValue(Kernel.Instance.ParameterManager.ProductParameterUsed.ToArray());
                Kernel.Instance.ParameterManager.ProductParameterUsed.Clear();
                if (ParameterCommunication.SendAllParameterValue(SystemParameterData.ParameterEntries.ToArray()))
                {
                    return rst;
                }
                return false;
            }
        }

        internal bool Send(List<ParameterEntry> peList)
        {
            return ParameterCommunication.SendAllParameterValue(peList.ToArray());
        }

        internal bool Receive()
        {
            // Older DSP hardware is read one entry at a time. A failure stops the loop, and
            // entries read before it keep their new values.
            if (AppVersion.HardVer == AppVersion.HardVersion.Dsp_1_41_Below)
            {
                foreach (var pe in SystemParameterData.ParameterEntries)
                {
                    if (!pe.ReceiveValue())
                    {
                        return false;//if receive failed ,quit
                    }
                }
                return true;
            }
            // Newer hardware reads the whole array in one bulk call.
            return ParameterCommunication.ReceiveAllParameterValue(SystemParameterData.ParameterEntries.ToArray());
        }
        internal bool Receive(List<ParameterEntry> peList)
        {
            // Follows the same per-entry or bulk rule as Receive, applied to the given list.
            if (AppVersion.HardVer == AppVersion.HardVersion.Dsp_1_41_Below)
            {
                foreach (var pe in peList)
                {
                    if (!pe.ReceiveValue())
                    {
                        return false;//if receive failed ,quit
                    }
                }
                return true;
            }
            return ParameterCommunication.ReceiveAllParameterValue(peList.ToArray());
        }
        internal bool ParameterDataReceive()
        {
            // Follows the same per-entry or bulk rule as Receive, applied to ParameterData.
            if (AppVersion.HardVer == AppVersion.HardVersion.Dsp_1_41_Below)
            {
                foreach (var pe in ParameterData)
                {
                    if (!pe.ReceiveValue())
                    {
                        return false;//if receive failed ,quit
                    }
                }
                return true;
            }
            return ParameterCommunication.ReceiveAllParameterValue(ParameterData.ToArray());
        }
        private bool ValueVersionConversion()
        {
            // When no parameter needed conversion, a note is appended to the dialog title. Only a
            // Yes answer accepts the conversion.
            var vvForm = new VersionConversionForm();
            if (Kernel.Instance.ParameterManager.ParameterVersionValue.Count == 0)
            {
                vvForm.Text = vvForm.Text + @"(" + Properties.Resources.LogicParameterManager_NoCustomParasWorthParaSet + @")";
            }
            if (vvForm.ShowDialog() == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }
        private void AddParamaterValueMemory(ParameterEntry pe,bool set)
        {
            // Records the entry's current Value together with whether the factory value is being
            // used for it.
            var pv = new ParameterValue();
            pv.Assortment = pe.Assortment;
            pv.No = pe.No;
            pv.SetFactoryValue = set;
            pv.Value = pe.Value;
            ParamaterValueMemory.Add(pv);
        }
        /// <summary>
        /// Clears all conversion state so a new conversion starts empty, including
        /// FactoryParameter, which LoadFactoryParameter then refills.
        /// </summary>
        private void CleanVersionValue()
        {
            ParamaterValueMemory.Clear();
            VersionDetail = string.Empty;
            ParameterVersionValue.Clear();
            FactoryParameter.Clear();
        }

        /// <summary>
        /// Walks the new factory entries and matches each to an old entry by Assortment and No.
        /// Writable entries fall into one of four cases: new, attribute changed, out of the new
        /// range, or carried over. In the last three cases the matched old entry is removed from
        /// the given list, so only unmatched old entries remain there. Read-only entries only copy
        /// the old value when one exists.
        /// </summary>
        private void GetConversionMessage(List<ParameterEntry> SystemParameterList)
        {
            //old
            foreach (var pe in this.FactoryParameter)
            {
                //Parameter of 'read only' not deal.
                if (!pe.AttrIsValid(ParameterEntry.ParameterAttrBit.Readonly))
                {
                    //Intersection set;
                    var systemParameterOne = SystemParameterList.FirstOrDefault(d => d.Assortment == pe.Assortment && d.No == pe.No);
                    //Loss sort;
                    if (systemParameterOne == null)
                    {
                        this.VersionDetail += Properties.Resources.LogicParameterContrast_Parameter + @"[" + pe.Assortment.ToString() + @"|" + pe.No.ToString() + @"]:" + Properties.Resources.LogicParameterManager_NewParaUseDefault + Environment.NewLine + Environment.NewLine;
                        // A parameter absent from the old set keeps its factory default value and
                        // is recorded with the factory flag set.
                        AddParamaterValueMemory(pe, true);
                        //here ,old value is default
                        pe.DefValue = 0;
                        ParameterVersionValue.Add(pe);
                    }
                    else if (systemParameterOne.Attribute != pe.Attribute && Math.Abs(pe.Attribute) + Math.Abs(systemParameterOne.Attribute) != 0x10000)
                    {
                        //Modified sort
                        this.VersionDetail += Properties.Resources.LogicParameterContrast_Parameter + @"[" + pe.Assortment.ToString() + @"|" + pe.No.ToString() + @"]" + Properties.Resources.LogicParameterManager_PropertyChanged + Environment.NewLine + Environment.NewLine;
                        // The memory record is taken before DefValue is changed and stores the
                        // factory Value. The old value is then parked in DefValue so the dialog
                        // can show it.
                        AddParamaterValueMemory(pe, false);
                        //here ,old value is default
                        pe.DefValue = systemParameterOne.Value;
                        ParameterVersionValue.Add(pe);
                        //current parameter which part of factory setting is invalid,we use factory setting.so remove it out of oldSystemParameterData
                        SystemParameterList.Remove(systemParameterOne);
                    }
                    else if (systemParameterOne.Value > pe.Max ||
                     systemParameterOne.Value < pe.Min)
                    {
                        //out of the range,use default value
                        this.VersionDetail += Properties.Resources.LogicParameterContrast_Parameter + @"[" + pe.Assortment.ToString() + @"|" + pe.No.ToString() + @"]: " + Properties.Resources.LogicParameterManager_BeyondTargetVersionScope + Environment.NewLine + Environment.NewLine;
                        // Example: if the new range is 0 to 100 and the old value is 150, the
                        // entry keeps its factory default Value and DefValue temporarily holds
                        // 150.
                        ParameterVersionValue.Add(pe);
                        pe.DefValue = systemParameterOne.Value;
                        AddParamaterValueMemory(pe, false);
                        //current parameter which part of factory setting is invalid,we use factory setting.so remove it out of oldSystemParameterData
                        SystemParameterList.Remove(systemParameterOne);
                    }
                    else
                    {
                        //intersection set parameter ,loaded when init,no need add into factoryParameter
                        pe.Value = systemParameterOne.Value;
                        //current parameter which part of factory setting is invalid,we use factory setting.so remove it out of oldSystemParameterData
                        SystemParameterList.Remove(systemParameterOne);
                    }
                }
                else
                {
                    //maintain the old value;
                    var factoryParameterOne = SystemParameterList.FirstOrDefault(d => d.Assortment == pe.Assortment && d.No == pe.No);
                    if (factoryParameterOne != null)
                    { 
                        pe.Value=factoryParameterOne.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Needs a connected drive and a non-empty working set; otherwise it returns false, with a
        /// warning box for the missing connection.
        /// </summary>
        internal bool VersionConversion(bool notShowResForm)
        {
            if (!USBConnectManager.GetInstance().ConnectStatus)
            {
                MessBoxPCRForm.MessageBoxExShow(Properties.Resources.LogicParameterManager_DriveNotConnect, Properties.Resources.CommonWarningTitle,
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (SystemParameterData.ParameterEntries.Count == 0)
            {
                return false;
            }
            CleanVersionValue();
            //save current system parameters
            var oldList = new List<ParameterEntry>();
            // The old set is cloned because GetConversionMessage removes entries from the list it
            // is given.
            foreach (var pe1 in SystemParameterData.ParameterEntries)
            {
                var pe = (ParameterEntry)pe1.Clone();
                oldList.Add(pe);
            }
            //load new version parameters
            LoadFactoryParameter();
            //deal with version conversion
            GetConversionMessage(oldList);
            


            //Generate corresponding detailed record
            if (notShowResForm || ValueVersionConversion())
            {
                // The DefValue fields that held old values are set to 0 only once the conversion
                // is accepted. If the user declines, they keep the old values and the working set
                // is left as it was.
                foreach (var item in ParameterVersionValue)
                {
                    item.DefValue = 0;
                }
                //copy content from FactorySetParameters to system data
                SystemParameterData.ParameterEntries.Clear();
                // The working set is rebuilt from clones of the converted factory entries, so
                // later edits do not touch FactoryParameter.
                foreach (var pe in FactoryParameter)
                {
                    var temp = (ParameterEntry)pe.Clone();
                    SystemParameterData.ParameterEntries.Add(temp);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refreshes only the default values of the working set, leaving the current values as they
        /// are.
        /// </summary>
        internal bool ReceiveDef()
        {
            return ParameterCommunication.ReceiveAllParameterDefValue(SystemParameterData.ParameterEntries.ToArray());
        }
        internal bool ReceiveDef(List<ParameterEntry> peList)
        {
            return ParameterCommunication.ReceiveAllParameterDefValue(peList.ToArray());
        }
        internal bool ParameterReadByAddr(int sign, int addr, ref int val)
        {
            return ParameterCommunication.ReadParameterByAddress(sign, addr, ref val);
        }
       
        internal bool ParameterWriteByAddr(int sign, int addr, int val)
        {
            return ParameterCommunication.WriteParameterByAddress(sign, addr, val);
        }


        /// <summary>
        /// Both overloads forward to ParameterCommunication; the second also passes back an error
        /// code.
        /// </summary>
        internal bool SetDefaultValue(bool resetAll)
        {
            return ParameterCommunication.SetDefaultValue(resetAll);
        }

        internal bool SetDefaultValue(bool resetAll, out byte errorCode)
        {
            return ParameterCommunication.SetDefaultValue(resetAll,out errorCode);
        }
        #endregion

    }
}
