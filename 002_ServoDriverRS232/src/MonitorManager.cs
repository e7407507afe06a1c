/*
 * Polls the servo drive through a set of data blocks and copies the results into the monitor view
 * models, and saves or loads which monitor items the user picked. Update reads the status block
 * first, because its control mode decides which signal names each physical pin shows. It then
 * reads the input and output port bits, the held values through UpdateSource, and finally the
 * encoder and, on AP drives, the analog-input values. A failed read ends Update with false at
 * once, so later lists keep the values of the previous poll. Both forced-output methods share one
 * block, and its port bits build up from call to call.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Specialized;

namespace ServoDriverRS232
{
    /// <summary>
    /// 监视管理
    /// </summary>
    public class MonitorManager
    {
        #region 变量
        /// <summary>
        /// One request block per monitored quantity. Each instance lives as long as the manager and
        /// is refreshed in place by its Update call, so any value read from it comes from the
        /// latest successful poll.
        /// </summary>
        ReadInputPortBitDataBlock ripbdb = new ReadInputPortBitDataBlock();
        ReadOutputPortBitDataBlock ropbdb = new ReadOutputPortBitDataBlock();
        ReadDeviationDataBlock rddb = new ReadDeviationDataBlock();
        ReadSpeedDataBlock rsdb = new ReadSpeedDataBlock();
        ReadTorqueDataBlock rtdb = new ReadTorqueDataBlock();
        ReadDriverLVTDataBlock rdlvtdb = new ReadDriverLVTDataBlock();
        ReadExternalGratingAndPulseSumDataBlock regapsdb = new ReadExternalGratingAndPulseSumDataBlock();
        ReadInstructionPulseCounterDataBlock ripcdb = new ReadInstructionPulseCounterDataBlock();
        ReadFeedbackPulseCounterDataBlock rfpcdb = new ReadFeedbackPulseCounterDataBlock();
        ReadStatusInputOutputDataBlock rsiodb = new ReadStatusInputOutputDataBlock();
        ReadExternalGratingDataBlock regdb = new ReadExternalGratingDataBlock();
        ReadAbsoluteEncoderDataBlock raedb = new ReadAbsoluteEncoderDataBlock();
        ReadSimuInputVoltageDataBlock rsvdb = new ReadSimuInputVoltageDataBlock();
        ReadStatusDataBlock rscdb = new ReadStatusDataBlock();
        /// <summary>
        /// Shared by both forced-output methods. PortValue keeps the bits set by earlier
        /// ForcedOutputEnable calls, and ForcedOutputDisable clears only Enable, so enabling again
        /// brings back the previous bit pattern.
        /// </summary>
        ForceOutputDataBlock forceOutDb = new ForceOutputDataBlock();

        /// <summary>
        /// 监视文件名-monitor.dyn
        /// </summary>
        private string monitorFileName = "monitor.dyn";
        /// <summary>
        /// Update writes into this object's entry lists: logical inputs and outputs, internal
        /// status, pulses, error status, encoder and analog input. Entries are matched by Token or
        /// NO, and entries with any other Token or NO are left as they are.
        /// </summary>
        public MonitorParameter monitorParameter = new MonitorParameter();
        /// <summary>
        /// Update refreshes its input and output pin lists. It renames each pin for the current
        /// control mode and sets its on/off value.
        /// </summary>
        public PinAssignManagement pinAssignMg = new PinAssignManagement();
        #endregion

        #region 方法

        /// <summary>
        /// 读取选择的IO端口-也就是监视界面显示信息
        /// </summary>
        /// <returns></returns>
        public int[] LoadSelectedIO()
        {
            // The selection file sits in the user settings folder. A missing file gives null
            // rather than an empty array, so callers must treat null as "no saved selection".
            string fileName = Path.Combine(StartupSettings.User, monitorFileName);
            if (!File.Exists(fileName))
                return null;

            // Any read or parse failure is logged at information level and returned as null, the
            // same as a missing file.
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(int[]));
                using (FileStream fs = new FileStream(fileName, FileMode.Open))
                {
                    return serializer.Deserialize(fs) as int[];
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LogLevel.Information, "MonitorManager", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 保存选择的IO端口
        /// </summary>
        /// <param name="selected"></param>
        public void SaveSelectedIO(int[] selected)
        {
            // A null selection is ignored and leaves any existing file unchanged; an empty array
            // is still written.
            if (selected == null)
                return;

            try
            {
                string fileName = Path.Combine(StartupSettings.User, monitorFileName);
                XmlSerializer serializer = new XmlSerializer(typeof(int[]));
                // FileMode.Create replaces any earlier file completely, so the stored selection is
                // always the last array saved. Errors are logged and swallowed, so the caller gets
                // no sign of failure.
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    serializer.Serialize(fs, selected);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LogLevel.Information, "FactoryWave", ex.Message);
            }
        }

        /// <summary>
        /// OUT强制输出有效
        /// </summary>
        /// <param name="index">OUT索引</param>
        /// <param name="valid">是否有效</param>
        /// <returns></returns>
        public bool ForcedOutputEnable( int index, bool valid )
        {
            // Enable is set on every call, so changing any single OUT turns forcing on for the
            // whole port word.
            forceOutDb.Enable = true;
            if ( valid )
            {
                // The mask is built as an int and cast to short, so only indexes 0 to 15 reach a
                // bit of PortValue. For example, index 3 gives 0x0008, which sets bit 3 and leaves
                // the other bits as earlier calls left them.
                forceOutDb.PortValue |= (short)(1 << index);
            }
            else
            {
                // Clearing uses the inverted mask. For example, index 3 gives ~0x0008 = 0xFFF7,
                // which drops only bit 3.
                forceOutDb.PortValue &= (short)(~(1 << index));
            }
            // The lock covers only the transmission, so two callers cannot send the block at the
            // same moment. The result of that send is what this method returns.
            lock ( forceOutDb )
            {
                return forceOutDb.Update();
            }
        }

        /// <summary>
        /// OUT强制输出无效
        /// </summary>
        /// <returns></returns>
        public bool ForcedOutputDisable()
        {
            // Only the Enable flag is cleared and the PortValue bits stay. The drive is told that
            // forcing is off, while the last pattern is kept for a later enable.
            forceOutDb.Enable = false;
            lock ( forceOutDb )
            {
                return forceOutDb.Update();
            }
        }

        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <returns></returns>
        private bool UpdateSource()
        {
            // Requests the held values in a fixed order and stops at the first failed read,
            // returning false; blocks after that one are not refreshed in this cycle.
            if ( !rddb.Update() )
                return false;

            if ( !rsdb.Update() )
                return false;

            if ( !rtdb.Update() )
                return false;

            if ( !rdlvtdb.Update() )
                return false;

            if ( !regapsdb.Update() )
                return false;

            if ( !ripcdb.Update() )
                return false;

            if ( !rfpcdb.Update() )
                return false;

            if ( !rsiodb.Update() )
                return false;

            if ( !regdb.Update() )
                return false;

            if ( !raedb.Update() )
                return false;

            // The analog-input block is polled only when the current servo type is AP. For other
            // types it is skipped and does not affect the result.
            if ( LanguageManager.CurrentServoType == "AP" )
            {
                if ( !rsvdb.Update() )
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            // The status block must be read first, because its ControlMode decides which mode's
            // signal names the pin lists get below. If this read fails, nothing else is polled.
            if ( !this.rscdb.Update() )
                return false;

            //填写监视管脚信息
            if ( this.ripbdb.Update() )
            {
                int index = 0;
                // Physical input bits become a 32-character binary string padded with leading
                // zeros, so the character at 31 - k is bit k. For example, value 5 gives 29 zeros
                // then "101": str[31] is '1' (bit 0), str[30] is '0' and str[29] is '1'. A
                // negative value already formats to 32 characters and needs no padding.
                BitVector32 data = ripbdb.PhysicalValue;
                int value = data.Data;
                string str = Convert.ToString( value, 2 );
                string s = "";
                if ( str.Length < 32 )
                {
                    for ( int i = 0; i < 32 - str.Length; i++ )
                    {
                        s += "0";
                    }
                }
                str = s + str;
                // Entry k in the pin list takes bit k. The list order must therefore match the
                // drive's bit order, and the list is expected to hold at most 32 entries.
                foreach ( InputPinEntry entry in pinAssignMg.InputPinEntries )
                {
                    // Speed mode and torque mode each pick their own signal; every other control
                    // mode falls back to the position-mode signal.
                    if ( rscdb.ControlMode == ControlMode.S )
                    {
                        entry.PinName = entry.SpeedModeSignal.Sign;
                        entry.InputSignalName = entry.SpeedModeSignal.Name;
                    }
                    else if ( rscdb.ControlMode == ControlMode.T )
                    {
                        entry.PinName = entry.TorqueModeSignal.Sign;
                        entry.InputSignalName = entry.TorqueModeSignal.Name;
                    }
                    else
                    {
                        entry.PinName = entry.PositionModeSignal.Sign;
                        entry.InputSignalName = entry.PositionModeSignal.Name;
                    }

                    // Each character is parsed as a base-2 digit and turned into a bool, so '1'
                    // gives true and '0' gives false.
                    entry.Value = Convert.ToBoolean( Convert.ToInt32( str[31 - index].ToString(), 2 ) );
                    index++;
                }

                // The logical input word is padded the same way, and each token below reads a
                // fixed bit. POT reads str2[31] (bit 0), NOT reads bit 1 and SRV-ON bit 2, down to
                // GP at str2[5] (bit 26). Tokens not listed here keep their old value.
                BitVector32 data2 = ripbdb.Ports;
                int value2 = data2.Data;
                string str2 = Convert.ToString( value2, 2 );
                string s2 = "";
                if ( str2.Length < 32 )
                {
                    for ( int i = 0; i < 32 - str2.Length; i++ )
                    {
                        s2 += "0";
                    }
                }
                str2 = s2 + str2;
                foreach ( LogicalInputEntry entry in monitorParameter.ListLogicalInput )
                {
                    switch ( entry.Token )
                    {
                        case "NOT":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[30].ToString(), 2 ) );
                            }
                            break;
                        case "POT":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[31].ToString(), 2 ) );
                            }
                            break;
                        case "SRV-ON":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[29].ToString(), 2 ) );
                            }
                            break;
                        case "A-CLR":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[28].ToString(), 2 ) );
                            }
                            break;
                        case "C-MODE":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[27].ToString(), 2 ) );
                            }
                            break;
                        case "GAIN":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[26].ToString(), 2 ) );
                            }
                            break;
                        case "CL":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[25].ToString(), 2 ) );
                            }
                            break;
                        case "INH":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[24].ToString(), 2 ) );
                            }
                            break;
                        case "TL-SEL":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[23].ToString(), 2 ) );
                            }
                            break;
                        case "VS-SEL1":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[22].ToString(), 2 ) );
                            }
                            break;
                        case "VS-SEL2":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[21].ToString(), 2 ) );
                            }
                            break;
                        case "DIV1":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[20].ToString(), 2 ) );
                            }
                            break;
                        case "DIV2":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[19].ToString(), 2 ) );
                            }
                            break;
                        case "INTSPD1":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[18].ToString(), 2 ) );
                            }
                            break;
                        case "INTSPD2":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[17].ToString(), 2 ) );
                            }
                            break;
                        case "INTSPD3":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[16].ToString(), 2 ) );
                            }
                            break;
                        case "ZEROSPD":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[15].ToString(), 2 ) );
                            }
                            break;
                        case "VC-SIGN":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[14].ToString(), 2 ) );
                            }
                            break;
                        case "TC-SIGN":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[13].ToString(), 2 ) );
                            }
                            break;
                        case "E-STOP":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[12].ToString(), 2 ) );
                            }
                            break;
                        case "J-SEL":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[11].ToString(), 2 ) );
                            }
                            break;
                        case "SEN":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[10].ToString(), 2 ) );
                            }
                            break;
                        case "DEC":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[9].ToString(), 2 ) );
                            }
                            break;
                        case "EXT1":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[8].ToString(), 2 ) );
                            }
                            break;
                        case "EXT2":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[7].ToString(), 2 ) );
                            }
                            break;
                        case "EXT3":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[6].ToString(), 2 ) );
                            }
                            break;
                        case "GP":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[5].ToString(), 2 ) );
                            }
                            break;
                    }
                }
            }
            else
            {
                return false;
            }

            // Outputs follow the same pattern. The physical bits set the output pin values by
            // position, and the logical output word sets the tokens below.
            if ( ropbdb.Update() )
            {
                int index = 0;
                BitVector32 data = ropbdb.PhysicalValue;
                int value = data.Data;
                string str = Convert.ToString( value, 2 );
                string s = "";
                if ( str.Length < 32 )
                {
                    for ( int i = 0; i < 32 - str.Length; i++ )
                    {
                        s += "0";
                    }
                }
                str = s + str;
                foreach ( OutputPinEntry entry in pinAssignMg.OutputPinEntries )
                {
                    if ( rscdb.ControlMode == ControlMode.S )
                    {
                        entry.PinName = entry.SpeedModeSignal.Sign;
                        entry.OutputSignalName = entry.SpeedModeSignal.Name;
                    }
                    else if ( rscdb.ControlMode == ControlMode.T )
                    {
                        entry.PinName = entry.TorqueModeSignal.Sign;
                        entry.OutputSignalName = entry.TorqueModeSignal.Name;
                    }
                    else
                    {
                        entry.PinName = entry.PositionModeSignal.Sign;
                        entry.OutputSignalName = entry.PositionModeSignal.Name;
                    }

                    // Output pins use the same bit-by-position rule as input pins, after the same
                    // mode-based renaming.
                    entry.Value = Convert.ToBoolean( Convert.ToInt32( str[31 - index].ToString(), 2 ) );
                    index++;
                }

                // The bit mapping mirrors the inputs: ALM is str2[31] (bit 0) and S-RDY is bit 1,
                // down to V-CMD at str2[17] (bit 14).
                BitVector32 data2 = ropbdb.OutputPort;
                int value2 = data2.Data;
                string str2 = Convert.ToString( value2, 2 );
                string s2 = "";
                if ( str2.Length < 32 )
                {
                    for ( int i = 0; i < 32 - str2.Length; i++ )
                    {
                        s2 += "0";
                    }
                }
                str2 = s2 + str2;
                foreach ( LogicalOutPutEntry entry in monitorParameter.ListLogicalOutPut )
                {
                    switch ( entry.Token )
                    {
                        case "ALM":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[31].ToString(), 2 ) );
                            }
                            break;
                        case "S-RDY":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[30].ToString(), 2 ) );
                            }
                            break;
                        case "BRK-OFF":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[29].ToString(), 2 ) );
                            }
                            break;
                        case "INP":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[28].ToString(), 2 ) );
                            }
                            break;
                        case "AT-SPEED":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[27].ToString(), 2 ) );
                            }
                            break;
                        case "TLC":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[26].ToString(), 2 ) );
                            }
                            break;
                        case "ZSP":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[25].ToString(), 2 ) );
                            }
                            break;
                        case "V-COIN":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[24].ToString(), 2 ) );
                            }
                            break;
                        case "WARN1":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[23].ToString(), 2 ) );
                            }
                            break;
                        case "WARN2":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[22].ToString(), 2 ) );
                            }
                            break;
                        case "P-CMD":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[21].ToString(), 2 ) );
                            }
                            break;
                        case "INP2":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[20].ToString(), 2 ) );
                            }
                            break;
                        case "V-LIMIT":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[19].ToString(), 2 ) );
                            }
                            break;
                        case "ALM-ATB":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[18].ToString(), 2 ) );
                            }
                            break;
                        case "V-CMD":
                            {
                                entry.Value = Convert.ToBoolean( Convert.ToInt32( str2[17].ToString(), 2 ) );
                            }
                            break;
                    }
                }
            }
            else
            {
                return false;
            }
            #region 请求保持信息
            // Refreshes the held-value blocks. If any of these reads fails, internal status,
            // pulses, alarms, encoder and analog values all keep their previous contents.
            if ( !UpdateSource() )
                return false;
            #endregion

            #region 监视中间变量
            // NO selects the source. 1 is the command position offset, 2 the speed and 3 the
            // torque. 4 to 6 are the LVT block's LoadRate, RebirthLoadRate and SupplyVoltage, and
            // 7 is the encoder position offset. All are stored as strings.
            foreach ( InterStatusEntry entry in monitorParameter.ListInterStatus )
            {
                if ( entry.NO == 1 )
                {
                    entry.StatusValue = rddb.CommandPositionOffset.ToString();
                }
                else if ( entry.NO == 2 )
                {
                    entry.StatusValue = rsdb.Data.ToString();
                }
                else if ( entry.NO == 3 )
                {
                    entry.StatusValue = rtdb.Data.ToString();
                }
                else if ( entry.NO == 4 )
                {
                    // These three values pass through Convert.ToInt32 before formatting, so they
                    // are shown as whole numbers.
                    entry.StatusValue = Convert.ToInt32( rdlvtdb.LoadRate ).ToString();
                }
                else if ( entry.NO == 5 )
                {
                    entry.StatusValue = Convert.ToInt32( rdlvtdb.RebirthLoadRate ).ToString();
                }
                else if ( entry.NO == 6 )
                {
                    entry.StatusValue = Convert.ToInt32( rdlvtdb.SupplyVoltage ).ToString();
                }
                else if ( entry.NO == 7 )
                {
                    entry.StatusValue = rddb.EncoderPositionOffset.ToString();
                }
            }
            #endregion

            #region 监视脉冲
            // NO 1 shows the instruction pulse counter, 2 the feedback pulse counter, and 3 the
            // feedback pulse sum from the external-grating block.
            foreach ( PulseEntry entry in monitorParameter.ListPulse )
            {
                if ( entry.NO == 1 )
                {
                    entry.PulseValue = ripcdb.Counter.ToString();
                }
                else if ( entry.NO == 2 )
                {
                    entry.PulseValue = rfpcdb.Counter.ToString();
                }
                else if ( entry.NO == 3 )
                {
                    entry.PulseValue = regapsdb.FeedbackPulseSum.ToString();
                }
            }
            #endregion

            #region 报警/警告状态
            // The alarm is looked up by matching both the main and the secondary error code as
            // integers. If nothing matches, alarmDetails stays null and the alarm row is shown as
            // normal.
            AlarmDetails alarmDetails = AlarmDetailsDatabase.Database.FirstOrDefault( d => d.Major == Convert.ToInt32( rsiodb.MainErrorCode ) &&
                d.Minor == Convert.ToInt32( rsiodb.SecondaryErrorCode ) );
            WarningRecord warning = null;

            // The warning word goes to the warning manager first. If its Current list is not
            // empty, the first entry there is the warning that gets displayed.
            Kernel.Instance.WarningManagement.UpdateWarningInfo( rsiodb.Warnning );
            if ( Kernel.Instance.WarningManagement.Current != null && Kernel.Instance.WarningManagement.Current.Count > 0 )
            {
                warning = Kernel.Instance.WarningManagement.Current[0];
            }

            //报警/警告状态
            if ( monitorParameter.ListErrorStatus != null && monitorParameter.ListErrorStatus.Count >= 2 )
            {
                // Row 0 shows the alarm and row 1 the warning; with fewer than two rows this whole
                // section is skipped. For example, main code 12 with secondary code 1 gives the
                // number "12.1" and the database name, while no match gives "0.0" and the normal
                // text.
                if ( alarmDetails != null )
                {
                    monitorParameter.ListErrorStatus[0].Number = Convert.ToInt32( rsiodb.MainErrorCode ) + "." + Convert.ToInt32( rsiodb.SecondaryErrorCode );
                    monitorParameter.ListErrorStatus[0].Description = alarmDetails.Name;
                }
                else
                {
                    monitorParameter.ListErrorStatus[0].Number = "0.0";
                    monitorParameter.ListErrorStatus[0].Description = ServoDriverRS232.Properties.Resources.LogicMonitorManager_Normal;
                }
                if ( warning != null )
                {
                    monitorParameter.ListErrorStatus[1].Number = warning.Number;
                    monitorParameter.ListErrorStatus[1].Description = warning.Name;
                }
                else
                {
                    // With no active warning, the row shows "00" and the normal text.
                    monitorParameter.ListErrorStatus[1].Number = "00";
                    monitorParameter.ListErrorStatus[1].Description = ServoDriverRS232.Properties.Resources.LogicMonitorManager_Normal;
                }
            }
            #endregion

            #region 监视编码器
            // The encoder values shown come from this read. If it fails, Update returns false and
            // the analog inputs are not refreshed.
            if ( this.raedb.Update() )
            {
                int Lap = raedb.Lap;
                int MultiTurn = raedb.MultiTurn;
                short Status = raedb.Status;

                // NO 1 gets the Lap value, 2 the MultiTurn count and 3 the Status word, each
                // formatted as text.
                foreach ( EncoderEntry entry in monitorParameter.ListEncoder )
                {
                    if ( entry.NO == 1 )
                    {
                        entry.EncoderValue = Lap.ToString();
                    }
                    else if ( entry.NO == 2 )
                    {
                        entry.EncoderValue = MultiTurn.ToString();
                    }
                    else if ( entry.NO == 3 )
                    {
                        entry.EncoderValue = Status.ToString();
                    }
                }
            }
            else
            {
                return false;
            }
            #endregion
            #region 模拟输入
            // Analog inputs are refreshed only on AP drives. A failed read here is ignored rather
            // than ending Update with false.
            if ( LanguageManager.CurrentServoType == "AP" )
            {
                if ( this.rsvdb.Update() )
                {
                    short SimuInputValue1 = rsvdb.SimuInputValue1;
                    short SimuInputValue2 = rsvdb.SimuInputValue2;

                    foreach ( AnalogInputEntry entry in monitorParameter.ListAnalogInput )
                    {
                        if ( entry.NO == 1 )
                        {
                            // Raw readings are divided by 100 as a double. For example, 1234
                            // becomes 12.34 and -50 becomes -0.5.
                            entry.AnalogInputValue = SimuInputValue1 / 100d;
                        }
                        else if ( entry.NO == 2 )
                        {
                            entry.AnalogInputValue = SimuInputValue2 / 100d;
                        }
                    }
                }
            }

            #endregion

            // True means every read this cycle requires has succeeded.
            return true;
        }
        #endregion
    }
}
