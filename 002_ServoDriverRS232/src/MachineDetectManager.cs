/*
 * Runs the production tests for a servo drive mounted in a test fixture. Each public test method
 * follows the same pattern: it closes fixture relays through the control board, may set and switch
 * on the DC supply, waits, and opens a link to the drive. It then rejects the drive if its first
 * current warning is not "正常", performs one specific check, and always falls through (directly or
 * by goto) to a teardown that switches the supply off and opens the relays again. The result is
 * built with &=, so a failed board command anywhere, including during teardown, makes the test
 * fail. TestCondition1 fills CurrentServoPower and CurrentServoType from the drive name, and
 * conditions 5, 6 and 7 choose relays and steps from that power. Every call blocks on Thread.Sleep
 * for many seconds.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// 主机自动化检测
    /// </summary>
    public class MachineDetectManager
    {
        //获取当前驱动器功率
        public int CurrentServoPower
        {
            // Inside this class the value is written only by GetServoInfoFromString, during
            // TestCondition1. Until then it holds the int default 0, which conditions 5 and 6
            // treat as below 750 W and condition 7 treats as at most 400 W.
            get;
            set;
        }

        //获取当前驱动器型号
        public string CurrentServoType
        {
            // Holds the two characters at positions 8–9 of the 12-character drive name read in
            // TestCondition1; it stays null until a valid name has been parsed. No method in this
            // class reads it back.
            get;
            set;
        }

        /// <summary>
        /// 从字符串得到驱动器型号和功率
        /// </summary>
        /// <param name="typeString">完整驱动器类型字符串，长度为12位</param>
        private void GetServoInfoFromString(string typeString)
        {
            // On a null or empty name the method returns without touching either property, so they
            // keep whatever an earlier call set.
            if (string.IsNullOrEmpty(typeString))
            {
                return;
            }

            // Only names exactly 12 characters long are parsed. The caller trims the name first,
            // so here the trimmed length and the raw length are the same, and the fixed substring
            // positions below stay in range.
            if (typeString.Trim().Length != 12)
            {
                return;
            }

            //获取驱动器型号，两位
            CurrentServoType = typeString.Substring(8, 2);

            //获取驱动器功率
            switch (typeString.Substring(4, 3))
            {
                // The switch reads characters 4–6 of the name. For example, a name whose
                // characters 4–6 are "5R0" yields 750, and "110" yields 1500. There is no default
                // branch, so an unlisted code leaves CurrentServoPower at its previous value (0 on
                // a fresh instance).
                case "1R2":
                    {
                        CurrentServoPower = 100;
                    } break;
                case "2R8":
                    {
                        CurrentServoPower = 400;
                    } break;
                case "5R0":
                    {
                        CurrentServoPower = 750;
                    } break;
                case "6R8":
                    {
                        CurrentServoPower = 1000;
                    } break;
                case "110":
                    {
                        CurrentServoPower = 1500;
                    } break;
                case "140":
                    {
                        CurrentServoPower = 2500;
                    } break;
            }
        }

        /// <summary>
        /// 测试条件1：包括通过RS232通讯来确定是否有客户类型，硬件版本，软件版本和序列号是否匹配
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestCondition1(TestConditionInfo info, out string errorMessage)
        {
            // bRet starts true and is ANDed with every board command, including those in teardown.
            // A single failed Update therefore fails the test even when the drive checks pass.
            bool bRet = true;
            errorMessage = "";

            // One data block is reused for every relay step. RelayNum and OperateCommand must both
            // be set before each Update, because the block sends whatever it currently holds.
            RelayControlDataBlock dataBlock = new RelayControlDataBlock();
            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //向目标驱动器发送读取信息指令
            if (!bRet)
            {
                // When any relay command fails, the drive is never contacted. Control still
                // reaches the teardown below, which opens the relays again.
                errorMessage = "向控制板发送命令失败！";
            }
            else
            {
                Thread.Sleep(5000);

                // The link is opened only when it is not already open; this test uses
                // USBCommunicate.Open directly. If opening fails, bRet turns false and every drive
                // check below is skipped.
                if (!USBCommunicate.IsOpen && !USBCommunicate.Open(1))
                {
                    errorMessage = "打开驱动器失败！";
                    bRet = false;
                }

                if (bRet)
                {
                    // Update must run before Current is read so the list reflects the drive's
                    // present state. Only the first record is inspected: an empty list or a first
                    // entry named "正常" counts as no warning.
                    Kernel.Instance.WarningManagement.Update();
                    List<WarningRecord> warningRecords = Kernel.Instance.WarningManagement.Current;
                    if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                    {
                        errorMessage = "驱动器异常报警，报警号：" + warningRecords[0].Number;
                        bRet = false;
                    }
                    else
                    {
                        // AppVersion fields come back padded with '\0'. Every comparison below
                        // replaces the padding with spaces and trims, so for example "ABC\0\0"
                        // compares as "ABC".
                        AppVersion version = new AppVersion();
                        if (version.Update())
                        {
                            //读取成功后，从读取到的驱动器类型读取出该驱动器的功率和机型号供其它步骤检查
                            GetServoInfoFromString(version.DriverName.Replace('\0', ' ').Trim());

                            // Each expected value in info is checked only when it is non-empty.
                            // The checks do not stop at the first mismatch, so a later failing
                            // check overwrites errorMessage and the caller sees the last failure
                            // found.
                            if (!string.IsNullOrEmpty(info.ServoType) && info.ServoType != version.DriverName.Replace('\0', ' ').Trim())
                            {
                                errorMessage = "驱动器型号检查不通过！";
                                bRet = false;
                            }

                            if (!string.IsNullOrEmpty(info.HardVertion) && info.HardVertion != version.HardwareVersion.Replace('\0', ' ').Trim())
                            {
                                errorMessage = "硬件版本号检查不通过！";
                                bRet = false;
                            }

                            if (!string.IsNullOrEmpty(info.SoftVertion) && info.SoftVertion != version.SoftwareVersion.Replace('\0', ' ').Trim())
                            {
                                errorMessage = "软件版本号检查不通过！";
                                bRet = false;
                            }

                            //预期的驱动器序列号的前19位必需与实际匹配
                            if (!string.IsNullOrEmpty(info.ServoSN))
                            {
                                // This branch applies when either serial number is shorter than 19
                                // characters; in that case the two strings must match exactly. The
                                // next block handles the opposite case, where both have at least
                                // 19 characters.
                                if (info.ServoSN.Length < 19 || version.DriverSn.Replace('\0', ' ').Trim().Length < 19)
                                {
                                    if (info.ServoSN != version.DriverSn.Replace('\0', ' ').Trim())
                                    {
                                        errorMessage = "驱动器序列号【" + version.DriverSn.Replace('\0', ' ').Trim() + "】和预期值【" + info.ServoSN + "】不匹配！";
                                        bRet = false;
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(info.ServoSN))
                            {
                                // When both serials have at least 19 characters, only the first 19
                                // are compared. For example, an expected serial of 21 characters
                                // and a drive serial of 20 characters pass if their first 19
                                // characters agree.
                                if (info.ServoSN.Length > 18 && version.DriverSn.Replace('\0', ' ').Trim().Length > 18)
                                {
                                    if (info.ServoSN.Substring(0, 19) != version.DriverSn.Replace('\0', ' ').Trim().Substring(0, 19))
                                    {
                                        errorMessage = "驱动器序列号【" + version.DriverSn.Replace('\0', ' ').Trim() + "】和预期值【" + info.ServoSN + "】不匹配！";
                                        bRet = false;
                                    }
                                }
                            }
                            //向目标驱动器发送读取受限制时间和客户缩写指令
                            if (!string.IsNullOrEmpty(info.ServoRegTime))
                            {
                                // The registration check runs only when info.ServoRegTime is set.
                                // GetDriverRegInfo must be called before LeftTime and CompanyCode
                                // are read.
                                RegisrerManager manager = Kernel.Instance.RegisrerManagement;
                                manager.GetDriverRegInfo();
                                // The comparison is done on strings, so the expected text must
                                // match LeftTime.ToString() exactly; for instance, "0100" does not
                                // match a LeftTime of 100. When LeftTime equals 65535, the
                                // customer abbreviation is not compared.
                                if (info.ServoRegTime != manager.LeftTime.ToString())
                                {
                                    errorMessage = "注册时间检查不通过！";
                                    bRet = false;
                                }
                                else if (manager.LeftTime != 65535 && manager.CompanyCode.Replace('\0', ' ').Trim() != info.ShortCustom)
                                {
                                    errorMessage = "客户缩写检查不通过！";
                                    bRet = false;
                                }
                            }
                        }
                        else
                        {
                            // Reached when AppVersion.Update fails. In that case
                            // GetServoInfoFromString is never called, so the power and type
                            // properties keep their old values.
                            errorMessage = "读取驱动器信息失败！";
                            bRet = false;
                        }
                    }
                }
            }

            // Teardown runs on every path. The link closes before KR2 is opened, and a failed
            // relay command here turns the result false without setting errorMessage.
            USBCommunicate.Close();
            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //断开KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// 测试条件2：包括发送运转指令，读取驱动器警报号，读取反馈速度
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestCondition2(TestConditionInfo info, out string errorMessage)
        {
            // Same relay preparation as TestCondition1, plus the DC supply. Condition 2 runs the
            // motor both ways and checks its speed.
            bool bRet = true;
            errorMessage = "";

            RelayControlDataBlock dataBlock = new RelayControlDataBlock();
            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //设置强电电流电压，设置电流为1，电压为310，此指令响应后没有电参数变化，以此指令对应后的第二个查询指令接收的数据为准
            DirectCurrentSettingDataBlock directSettingBlock = new DirectCurrentSettingDataBlock();
            // With the units given, this setting is 1 × 0.01 A = 0.01 A and 310 × 0.1 V = 31.0 V.
            // The supply is configured first and only switched on afterwards.
            directSettingBlock.SetCurrent = 1;      //这里单位是0.01A
            directSettingBlock.SetVoltage = 310;    //单位为0.1V
            bRet &= directSettingBlock.Update();

            Thread.Sleep(2000);

            //打开强电
            DirectCurrentPowerSwitchDataBlock powerSwitchBlock = new DirectCurrentPowerSwitchDataBlock();
            // The power switch block is created outside the branches so teardown can send the off
            // command with the same object.
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Close;//闭合
            bRet &= powerSwitchBlock.Update();

            //发送运转指令
            if (!bRet)
            {
                errorMessage = "向控制板发送命令失败！";
            }
            else
            {
                Thread.Sleep(5000);

                // Power tests connect through USBConnectManager.StartConnect rather than
                // USBCommunicate.Open. Their teardown uses the matching DisConnect.
                if (!USBCommunicate.IsOpen && !USBConnectManager.GetInstance().StartConnect(1))
                {
                    errorMessage = "打开驱动器失败！";
                    bRet = false;
                }

                if (bRet)
                {
                    ////读取驱动器警报，排除启动时上电状态的警报，如果操作有效但启动时报警则从这一步去检查
                    Kernel.Instance.WarningManagement.Update();
                    List<WarningRecord> warningRecords = Kernel.Instance.WarningManagement.Current;
                    if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                    {
                        errorMessage = "运转前驱动器异常报警，报警号：" + warningRecords[0].Number;
                        bRet = false;
                    }
                    else
                    {
                        //根据电机型号确认速度预期
                        int expectSpeed = 3000;

                        // The expected speed starts at 3000 and is lowered only when the motor
                        // name matches a known prefix. If the version read fails, the run is
                        // skipped.
                        AppVersion version = new AppVersion();
                        if (!version.Update())
                        {
                            errorMessage = "未能读取到电机型号！";
                            bRet = false;
                        }
                        else
                        {
                            // A null MotorName is turned into "--". A drive that reports "--" is
                            // treated the same way, as an unreadable motor type.
                            string motorType = (version.MotorName == null) ? "--" : version.MotorName.Replace('\0', ' ').Trim();
                            if (motorType == "--")
                            {
                                errorMessage = "未能读取到电机型号！";
                                bRet = false;
                            }
                            else
                            {
                                // The prefixes are tested in order, and the first match wins. For
                                // example, "MKGN152…" gives 1500, "MKGN252…" gives 2000, "MEGN…"
                                // gives 2500, and any other name keeps 3000.
                                if (motorType.StartsWith("MGGB") || motorType.StartsWith("MCGN") || motorType.StartsWith("MKGN152"))
                                {
                                    expectSpeed = 1500;
                                }
                                else if (motorType.StartsWith("MKGN252"))
                                {
                                    expectSpeed = 2000;
                                }
                                else if (motorType.StartsWith("MEGN"))
                                {
                                    expectSpeed = 2500;
                                }

                                // Parameter 4 receives the expected speed. All six
                                // SetupRunParameter calls are made even if an earlier one fails,
                                // because their results are only ANDed together.
                                bool ret = Kernel.Instance.TrialRunManagement.SetupRunParameter(4, expectSpeed);
                                ret &= Kernel.Instance.TrialRunManagement.SetupRunParameter(7, 300); //加减速时间，换向指令间隔不够长时会出现失步

                                //M2的电机脉冲数为3500万，其他为10万
                                ret &= Kernel.Instance.TrialRunManagement.SetupRunParameter(10, 0);
                                ret &= Kernel.Instance.TrialRunManagement.SetupRunParameter(11, 0);
                                ret &= Kernel.Instance.TrialRunManagement.SetupRunParameter(12, 10);
                                // The pulse count depends on the expected type in info, not on the
                                // name read from the drive. An empty ServoType or one shorter than
                                // 10 characters falls back to 100000; only "M2" at positions 8–9
                                // selects 35000000.
                                int pulseNum = (!string.IsNullOrEmpty(info.ServoType) && info.ServoType.Length >= 10 && info.ServoType.Substring(8, 2) == "M2") ? 35000000 : 100000;
                                ret &= Kernel.Instance.TrialRunManagement.SetupRunParameter(13, pulseNum);
                                if (!ret)
                                {
                                    bRet = false;
                                    errorMessage = "设置试运转参数未成功！";
                                }
                                else
                                {
                                    // The servo must be enabled before any jog command. If
                                    // enabling fails, no motion is commanded and control goes to
                                    // teardown.
                                    if (!Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.OpenServo))
                                    {
                                        bRet = false;
                                        errorMessage = "伺服使能开启失败！";
                                    }
                                    else
                                    {
                                        //发送正转指令
                                        Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.TrialRunJogPositive);
                                        // The return value of the jog command is not checked; the
                                        // speed polling below decides the result. The loop takes
                                        // six samples 500 ms apart (about 3 s) and stops early
                                        // only on a warning.
                                        ReadSpeedDataBlock speedBlock = new ReadSpeedDataBlock();
                                        bool speedPass = false;
                                        for (int i = 0; i < 6; i++)
                                        {
                                            Thread.Sleep(500);
                                            //读取驱动器警报，如果操作失败则从这一步去检查是不是报警导致
                                            Kernel.Instance.WarningManagement.Update();
                                            warningRecords = Kernel.Instance.WarningManagement.Current;
                                            if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                                            {
                                                errorMessage = "运转中驱动器异常报警，报警号：" + warningRecords[0].Number;
                                                bRet = false;
                                                break;
                                            }

                                            speedBlock.Update();
                                            //判断驱动器反馈速度，预期速度左右20rpm检查
                                            short speed = speedBlock.Data;
                                            // The window is inclusive on both ends; for an
                                            // expected speed of 1500, readings from 1480 to 1520
                                            // pass. A single in-window sample sets speedPass, and
                                            // later out-of-window samples do not clear it.
                                            if (speed >= expectSpeed - 20 && speed <= expectSpeed + 20)
                                            {
                                                speedPass = true;
                                            }
                                        }

                                        // When the loop stopped on a warning, bRet is already
                                        // false and the warning text is kept. The speed message is
                                        // used only when no warning occurred.
                                        if (bRet && !speedPass)
                                        {
                                            bRet = false;
                                            errorMessage = "运转未达到预期速度！";
                                        }
                                        else if (bRet)
                                        {
                                            //给个停止
                                            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Stop);
                                            // The motor is stopped and given 500 ms before the
                                            // direction is reversed. speedPass is reset so the
                                            // reverse run is judged on its own samples.
                                            Thread.Sleep(500);

                                            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.TrialRunJogNegative);
                                            speedPass = false;
                                            for (int i = 0; i < 6; i++)
                                            {
                                                Thread.Sleep(500);

                                                //读取驱动器警报，如果操作失败则从这一步去检查是不是报警导致
                                                Kernel.Instance.WarningManagement.Update();
                                                warningRecords = Kernel.Instance.WarningManagement.Current;
                                                if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                                                {
                                                    errorMessage = "运转中驱动器异常报警，报警号：" + warningRecords[0].Number;
                                                    bRet = false;
                                                    break;
                                                }

                                                speedBlock.Update();
                                                //判断驱动器反馈速度，预期速度左右20rpm检查
                                                short speed = speedBlock.Data;
                                                // Reverse speed is negative. For an expected speed
                                                // of 3000, readings from -3020 to -2980 pass.
                                                if (speed <= (-1 * expectSpeed + 20) && speed >= (-1 * expectSpeed - 20))
                                                {
                                                    speedPass = true;
                                                }
                                            }

                                            if (bRet && !speedPass)
                                            {
                                                bRet = false;
                                                errorMessage = "运转未达到预期速度！";
                                            }
                                            else if (bRet)
                                            {
                                                // This Stop is sent only after a passing reverse
                                                // run. Every path still disables the servo in the
                                                // teardown that follows.
                                                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Stop);
                                                Thread.Sleep(500);
                                            }
                                        }
                                    }
                                } //设置试运转参数成功
                            } //读到电机类型
                        } //读到版本信息
                    } //警报检查
                } //打开驱动器
            } //发送读取指令成功

            //关闭伺服使能
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);

            // CloseServo, sent just above, goes out even when the link was never opened, and its
            // result is ignored. The drive is disconnected before the DC supply and the relays are
            // switched off.
            USBConnectManager.GetInstance().DisConnect();
            //断开直流电源
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Open;//断开
            // The supply is switched off before KR2 is opened, which reverses the start-up order.
            bRet &= powerSwitchBlock.Update();
            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //断开KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// 测试条件3：伺服使能后断开强电，检查是否产生11号警报
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestCondition3(TestConditionInfo info, out string errorMessage)
        {
            bool bRet = true;
            errorMessage = "";

            RelayControlDataBlock dataBlock = new RelayControlDataBlock();
            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //设置强电电流电压，设置电流为1，电压为310，此指令响应后没有电参数变化，以此指令对应后的第二个查询指令接收的数据为准
            DirectCurrentSettingDataBlock directSettingBlock = new DirectCurrentSettingDataBlock();
            directSettingBlock.SetCurrent = 1;      //这里单位是0.01A
            directSettingBlock.SetVoltage = 310;    //单位为0.1V
            bRet &= directSettingBlock.Update();

            Thread.Sleep(2000);

            //打开强电
            DirectCurrentPowerSwitchDataBlock powerSwitchBlock = new DirectCurrentPowerSwitchDataBlock();
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Close;//闭合
            bRet &= powerSwitchBlock.Update();


            //发送伺服使能，断开强电，检查警报
            if (!bRet)
            {
                errorMessage = "向控制板发送命令失败！";
            }
            else
            {
                // Condition 3 enables the servo, cuts the DC supply while it is enabled, and
                // expects an alarm in the runtime alarm list.
                Thread.Sleep(5000);

                if (!USBCommunicate.IsOpen && !USBConnectManager.GetInstance().StartConnect(1))
                {
                    errorMessage = "打开驱动器失败！";
                    bRet = false;
                }

                if (bRet)
                {
                    ////读取驱动器警报，排除启动时上电状态的警报，如果操作有效但启动时报警则从这一步去检查
                    Kernel.Instance.WarningManagement.Update();
                    List<WarningRecord> warningRecords = Kernel.Instance.WarningManagement.Current;
                    if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                    {
                        errorMessage = "驱动器异常报警，报警号：" + warningRecords[0].Number;
                        bRet = false;
                    }
                    else
                    {
                        // No run parameters are set and no jog is commanded. The servo is only
                        // enabled before the supply is removed.
                        if (!Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.OpenServo))
                        {
                            bRet = false;
                            errorMessage = "伺服使能开启失败！";
                        }
                        else
                        {
                            //关闭直流电源
                            Thread.Sleep(5000);
                            // The 5 s wait above separates enabling the servo from cutting the
                            // supply. The off result is ANDed, so a failed switch-off also
                            // produces the "no alarm" message further down.
                            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Open;//断开
                            bRet &= powerSwitchBlock.Update();

                            Thread.Sleep(3000);

                            bool result = false;
                            // The runtime alarm table is refreshed 3 s after the supply is cut,
                            // and then every record in it is scanned.
                            Kernel.Instance.AlarmManagement.AlarmRuntime.Update();
                            List<AlarmRecord> alarmRecords = Kernel.Instance.AlarmManagement.AlarmRuntime.AlarmRecords;
                            foreach (AlarmRecord record in alarmRecords)
                            {
                                // Both minor codes 0 and 1 of this major code are accepted. The
                                // loop has no break, but result only ever moves from false to
                                // true, so scanning the rest of the list has no effect on it.
                                if (record.Major == 13)//11号警报的主码是13
                                {
                                    if (record.Minor == 1 || record.Minor == 0)
                                    {
                                        result = true;
                                    }
                                }
                            }

                            // The method passes only if a matching record was found and every
                            // earlier command succeeded.
                            bRet &= result;
                            if (!bRet)
                            {
                                errorMessage = "没有按预期产生警报！";
                            }
                        }
                    }
                } //打开驱动器
            } //发送命令成功

            // Teardown for condition 3: disconnect, send the supply-off command again (so it
            // covers paths where the earlier switch-off was skipped), then open KR2, KR5 and KR1
            // with pauses.
            USBConnectManager.GetInstance().DisConnect();
            //断开直流电源
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Open;//断开
            bRet &= powerSwitchBlock.Update();

            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //断开KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// 测试条件4：运转中闭合KR6，检查是否产生过载警报
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestCondition4(TestConditionInfo info, out string errorMessage)
        {
            // Condition 4 runs the motor forward, closes KR6 while it is running, and expects an
            // alarm with major code 14.
            bool bRet = true;
            errorMessage = "";

            RelayControlDataBlock dataBlock = new RelayControlDataBlock();
            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //设置强电电流电压，设置电流为1，电压为310，此指令响应后没有电参数变化，以此指令对应后的第二个查询指令接收的数据为准
            DirectCurrentSettingDataBlock directSettingBlock = new DirectCurrentSettingDataBlock();
            directSettingBlock.SetCurrent = 1;      //这里单位是0.01A
            directSettingBlock.SetVoltage = 310;    //单位为0.1V
            bRet &= directSettingBlock.Update();

            Thread.Sleep(2000);

            //打开强电
            DirectCurrentPowerSwitchDataBlock powerSwitchBlock = new DirectCurrentPowerSwitchDataBlock();
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Close;//闭合
            bRet &= powerSwitchBlock.Update();


            //发送伺服使能，运转后闭合KR6，检查警报
            if (!bRet)
            {
                errorMessage = "向控制板发送命令失败！";
            }
            else
            {
                Thread.Sleep(5000);

                if (!USBCommunicate.IsOpen && !USBConnectManager.GetInstance().StartConnect(1))
                {
                    errorMessage = "打开驱动器失败！";
                    bRet = false;
                }

                if (bRet)
                {
                    ////读取驱动器警报，排除启动时上电状态的警报，如果操作有效但启动时报警则从这一步去检查
                    Kernel.Instance.WarningManagement.Update();
                    List<WarningRecord> warningRecords = Kernel.Instance.WarningManagement.Current;
                    if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                    {
                        bRet = false;
                        errorMessage = "驱动器异常报警，报警号：" + warningRecords[0].Number;
                    }
                    else
                    {
                        // This run uses a fixed speed parameter of 1000 instead of the
                        // motor-dependent value from condition 2. The pulse count follows the same
                        // "M2" rule.
                        bool ret = Kernel.Instance.TrialRunManagement.SetupRunParameter(4, 1000);
                        ret &= Kernel.Instance.TrialRunManagement.SetupRunParameter(10, 0);
                        ret &= Kernel.Instance.TrialRunManagement.SetupRunParameter(11, 0);
                        ret &= Kernel.Instance.TrialRunManagement.SetupRunParameter(12, 10);
                        int pulseNum = (!string.IsNullOrEmpty(info.ServoType) && info.ServoType.Length >= 10 && info.ServoType.Substring(8, 2) == "M2") ? 35000000 : 100000;
                        ret &= Kernel.Instance.TrialRunManagement.SetupRunParameter(13, pulseNum);

                        if (!ret)
                        {
                            bRet = false;
                            errorMessage = "设置试运转参数未成功！";
                        }
                        else
                        {
                            if (!Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.OpenServo))
                            {
                                bRet = false;
                                errorMessage = "伺服使能开启失败！";
                            }
                            else
                            {
                                // The jog result is not checked. The motor runs for 2 s before KR6
                                // is closed.
                                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.TrialRunJogPositive);
                                Thread.Sleep(2000);

                                // KR6 is switched only here and in RebackforTest. The same relay
                                // data block is reused, so KR6 is opened again at the start of
                                // teardown.
                                dataBlock.RelayNum = 6;
                                dataBlock.OperateCommand = (byte)SwitchOperate.Close;
                                bRet &= dataBlock.Update();
                                if (!bRet)
                                {
                                    errorMessage = "向控制板发送命令失败！";
                                    // A failed KR6 command jumps straight to the teardown label,
                                    // skipping the alarm check.
                                    goto OVERLOAD_END;
                                }
                                else
                                {
                                    Thread.Sleep(1000);
                                    bool result = false;
                                    // This test refreshes through AlarmManagement.Update and then
                                    // reads AlarmRuntime.AlarmRecords, whereas conditions 3, 5 and
                                    // 6 call AlarmRuntime.Update directly.
                                    Kernel.Instance.AlarmManagement.Update();
                                    List<AlarmRecord> alarmRecords = Kernel.Instance.AlarmManagement.AlarmRuntime.AlarmRecords;
                                    foreach (AlarmRecord record in alarmRecords)
                                    {
                                        // The loop breaks on the first record with major 14 and
                                        // minor 0 or 1. Any other records do not affect the
                                        // result.
                                        if (record.Major == 14)//1D、1E号警报的主码是14
                                        {
                                            if (record.Minor == 0 || record.Minor == 1)
                                            {
                                                result = true;
                                                break;
                                            }
                                        }
                                    }

                                    bRet &= result;
                                    if (!bRet)
                                    {
                                        errorMessage = "没有按预期产生警报！";
                                    }
                                }
                            }
                        }
                    }
                } //打开驱动器
            } //发送命令成功

            // Both the goto and the normal path arrive here. KR6 is opened first, even when it was
            // never closed, before the supply and the other relays are switched off.
            OVERLOAD_END:
            USBConnectManager.GetInstance().DisConnect();
            dataBlock.RelayNum = 6;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开直流电源输出
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= powerSwitchBlock.Update();

            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //断开KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();
            // From here on, a step message is written only when errorMessage is still empty, so
            // the first cause recorded is kept. For example, if the alarm check already failed, a
            // later KR5 failure leaves "没有按预期产生警报！" in place.
            if (!bRet)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "13步，发送KR5断开命令失败！";
                }
            }


            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();
            if (!bRet)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "14步，发送KR1断开命令失败！";
                }
            }

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// 测试条件5：过速制动和过载保持
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestCondition5(TestConditionInfo info, out string errorMessage)
        {
            bool bRet = true;
            errorMessage = "";

            // The relay and power switch blocks are created before any branch so the teardown
            // label can use them after a goto.
            RelayControlDataBlock dataBlock = new RelayControlDataBlock();

            DirectCurrentPowerSwitchDataBlock powerSwitchBlock = new DirectCurrentPowerSwitchDataBlock();
            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            // Only relay failures in this first phase lead here; the DC supply has not been
            // touched yet at this point.
            if (!bRet)
            {
                errorMessage = "一阶段向控制板发送命令失败！";
            }
            else
            {
                Thread.Sleep(5000);

                // The drive is connected without the DC supply, so the following parameter work
                // runs before the supply is on.
                if (!USBCommunicate.IsOpen && !USBConnectManager.GetInstance().StartConnect(1))
                {
                    errorMessage = "打开驱动器失败！";
                    bRet = false;
                }
                else
                {
                    //功率小于750W的驱动器需要发送P2-10=1
                    if (CurrentServoPower < 750)
                    {
                        //发送P2-10为1
                        ParameterEntry entry = new ParameterEntry();
                        // Assortment 0 with No 16 addresses the parameter that the code comments
                        // call P2-10. ReceiveValue reads it from the drive, and a write happens
                        // only if it differs from 1. This branch also runs when CurrentServoPower
                        // is still 0.
                        entry.Assortment = 0;
                        entry.No = 16;         //P2-10
                        entry.ReceiveValue();

                        if (entry.Value != 1)
                        {
                            //参数不等于1需配置发送1到驱动器
                            entry.Value = 1;
                            // After the write, the value is flushed to EEPROM and the drive is
                            // power-cycled by opening KR2 for 3 s. Afterwards the drive is
                            // reconnected and the value read back to confirm it stuck.
                            entry.SendValue();

                            //Add flush eeprom and disconnect from servo.
                            Kernel.Instance.ParameterManager.FlushEeprom();
                            Thread.Sleep(2000);
                            USBConnectManager.GetInstance().DisConnect();

                            //断开KR2后重新上电
                            dataBlock.RelayNum = 2;
                            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
                            bRet &= dataBlock.Update();
                            Thread.Sleep(3000);

                            dataBlock.RelayNum = 2;
                            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
                            bRet &= dataBlock.Update();

                            // Each goto in this block jumps to OVERHOLD_END. That teardown still
                            // sends CloseServo and opens every relay, KR3 and KR4 included.
                            if (!bRet)
                            {
                                errorMessage = "二阶段向控制板发送命令失败！";
                                goto OVERHOLD_END;
                            }

                            Thread.Sleep(5000);

                            if (!USBCommunicate.IsOpen && !USBConnectManager.GetInstance().StartConnect(1))
                            {
                                errorMessage = "打开驱动器失败！";
                                bRet = false;
                                goto OVERHOLD_END;
                            }

                            // The same entry object is reused for the read-back. A value other
                            // than 1 after the power cycle fails the test.
                            entry.ReceiveValue();
                            if (entry.Value != 1)
                            {
                                errorMessage = "参数值不是预期的值！";
                                bRet = false;
                                goto OVERHOLD_END;
                            }
                        }
                        //闭合KR4
                        dataBlock.RelayNum = 4;
                        // KR4 is closed for every drive below 750 W, including drives whose
                        // parameter was already 1, and after any power cycle. Drives of 750 W and
                        // above skip it.
                        dataBlock.OperateCommand = (byte)SwitchOperate.Close;
                        bRet &= dataBlock.Update();
                    }

                    //闭合KR3
                    dataBlock.RelayNum = 3;
                    // KR3 is closed regardless of power and before the DC supply is switched on.
                    dataBlock.OperateCommand = (byte)SwitchOperate.Close;
                    bRet &= dataBlock.Update();

                    //设置强电电流电压，设置电流为1，电压为310，此指令响应后没有电参数变化，以此指令对应后的第二个查询指令接收的数据为准
                    DirectCurrentSettingDataBlock directSettingBlock = new DirectCurrentSettingDataBlock();
                    directSettingBlock.SetCurrent = 1;      //这里单位是0.01A
                    directSettingBlock.SetVoltage = 310;    //单位为0.1V
                    bRet &= directSettingBlock.Update();

                    Thread.Sleep(2000);

                    //打开强电
                    powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Close;//闭合
                    // The supply is set to 31.0 V and switched on, then given 2 s. A failure in
                    // any of these commands is reported as the third phase.
                    bRet &= powerSwitchBlock.Update();

                    Thread.Sleep(2000);

                    if (!bRet)
                    {
                        errorMessage = "三阶段向控制板发送命令失败！";
                    }
                    else
                    {
                        //发送伺服使能，提高电压，检查警报
                        if (!Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.OpenServo))
                        {
                            // With the servo enabled, the supply is reset below to 400 × 0.1 V =
                            // 40.0 V at the same 0.01 A.
                            bRet = false;
                            errorMessage = "伺服使能开启失败！";
                        }
                        else
                        {
                            //设置强电电流电压，设置电流为1，电压为400，此指令响应后没有电参数变化，以此指令对应后的第二个查询指令接收的数据为准
                            directSettingBlock.SetCurrent = 1;      //这里单位是0.01A
                            // The existing comment says the supply applies the setting only after
                            // its second query. The 3 s wait below therefore comes before the
                            // alarms are read.
                            directSettingBlock.SetVoltage = 400;    //单位为0.1V
                            bRet &= directSettingBlock.Update();

                            Thread.Sleep(3000);

                            bool result = false;
                            // Pass requires a runtime alarm with major 18 and minor 1. The loop
                            // stops at the first match.
                            Kernel.Instance.AlarmManagement.AlarmRuntime.Update();
                            List<AlarmRecord> alarmRecords = Kernel.Instance.AlarmManagement.AlarmRuntime.AlarmRecords;
                            foreach (AlarmRecord record in alarmRecords)
                            {
                                if (record.Major == 18 && record.Minor == 1)
                                {
                                    result = true;
                                    break;
                                }

                            }

                            bRet &= result;
                            if (!bRet)
                            {
                                errorMessage = "没有按预期产生警报！";
                            }
                        }
                    }
                }
            } //打开驱动器


            // Shared teardown order: disable the servo, switch the supply off, open KR3,
            // disconnect, then open KR2, KR5, KR4 and KR1. KR4 is opened even if it was never
            // closed.
            OVERHOLD_END:

            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);

            //关闭电源
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= powerSwitchBlock.Update();

            //断开KR3
            dataBlock.RelayNum = 3;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            USBConnectManager.GetInstance().DisConnect();
            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR4
            dataBlock.RelayNum = 4;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// 测试条件6：制动电阻过载，制动晶体管过载
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestCondition6(TestConditionInfo info, out string errorMessage)
        {
            bool bRet = true;
            errorMessage = "";

            RelayControlDataBlock dataBlock = new RelayControlDataBlock();

            DirectCurrentPowerSwitchDataBlock powerSwitchBlock = new DirectCurrentPowerSwitchDataBlock();
            // The relay to toggle depends on power. For example, 400 W selects KR4, while 1000 W
            // selects KR5; an unset power of 0 also selects KR4.
            int relayNum = 4;

            //根据功率不同选择不同继电器
            if (CurrentServoPower >= 750)
            {
                relayNum = 5;
            }

            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            // Only KR1 is checked before continuing. The remaining relay results are checked
            // together after KR2.
            if (!bRet)
            {
                errorMessage = "一阶段向控制板发送命令失败！";
            }
            else
            {
                //闭合KR5
                if (CurrentServoPower >= 750)
                {
                    // For drives of 750 W and above, the selected relay (KR5) is closed here. For
                    // smaller drives it is closed later, during the power cycle.
                    dataBlock.RelayNum = 5;
                    dataBlock.OperateCommand = (byte)SwitchOperate.Close;
                    bRet &= dataBlock.Update();
                }

                //闭合KR2
                dataBlock.RelayNum = 2;
                dataBlock.OperateCommand = (byte)SwitchOperate.Close;
                bRet &= dataBlock.Update();

                if (!bRet)
                {
                    errorMessage = "一阶段向控制板发送命令失败！";
                }
                else
                {
                    Thread.Sleep(5000);

                    if (!USBCommunicate.IsOpen && !USBConnectManager.GetInstance().StartConnect(1))
                    {
                        errorMessage = "打开驱动器失败！";
                        bRet = false;
                    }
                    else
                    {
                        // Unlike condition 5, the parameter is written here without being read
                        // first, then flushed and power-cycled. There is also no read-back after
                        // reconnecting.
                        if (CurrentServoPower < 750)
                        {
                            //发送P2-10为1
                            ParameterEntry entry = new ParameterEntry();
                            // Assortment 0, No 16 and Value 1 are the same settings TestCondition5
                            // uses for P2-10.
                            entry.Assortment = 0;
                            entry.No = 16;
                            entry.Value = 1;
                            entry.SendValue();

                            Kernel.Instance.ParameterManager.FlushEeprom();
                            Thread.Sleep(2000);

                            USBConnectManager.GetInstance().DisConnect();
                            dataBlock.RelayNum = 2;
                            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
                            bRet &= dataBlock.Update();
                            Thread.Sleep(3000);

                            // With KR2 open, the selected relay (KR4 for these drives) is closed
                            // before power returns. Convert.ToByte turns the int into the
                            // byte-typed relay number.
                            dataBlock.RelayNum = Convert.ToByte(relayNum);
                            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
                            bRet &= dataBlock.Update();

                            dataBlock.RelayNum = 2;
                            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
                            bRet &= dataBlock.Update();

                            Thread.Sleep(5000);

                            if (!USBCommunicate.IsOpen && !USBConnectManager.GetInstance().StartConnect(1))
                            {
                                errorMessage = "打开驱动器失败！";
                                bRet = false;
                                // If reconnecting after the power cycle fails, control jumps to
                                // teardown. At that point the DC supply is still off.
                                goto OVERHOLD_END;
                            }
                        }

                        ////读取驱动器警报，排除启动时上电状态的警报，如果操作有效但启动时报警则从这一步去检查
                        Kernel.Instance.WarningManagement.Update();
                        List<WarningRecord> warningRecords = Kernel.Instance.WarningManagement.Current;
                        if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                        {
                            errorMessage = "驱动器异常报警，报警号：" + warningRecords[0].Number;
                            bRet = false;
                        }
                        else
                        {
                            //设置强电电流电压，设置电流为1，电压为310，此指令响应后没有电参数变化，以此指令对应后的第二个查询指令接收的数据为准
                            DirectCurrentSettingDataBlock directSettingBlock = new DirectCurrentSettingDataBlock();
                            directSettingBlock.SetCurrent = 1;      //这里单位是0.01A
                            directSettingBlock.SetVoltage = 310;    //单位为0.1V
                            bRet &= directSettingBlock.Update();

                            Thread.Sleep(2000);

                            //打开强电
                            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Close;//闭合
                            bRet &= powerSwitchBlock.Update();

                            Thread.Sleep(2000);

                            if (!bRet)
                            {
                                errorMessage = "二阶段向控制板发送命令失败！";
                            }
                            else
                            {
                                //发送伺服使能，断开继电器，检查警报
                                if (!Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.OpenServo))
                                {
                                    bRet = false;
                                    errorMessage = "伺服使能开启失败！";
                                }
                                else
                                {
                                    // After the servo is enabled and 2 s pass, the selected relay
                                    // (KR4 or KR5 by power) is opened while the drive is running,
                                    // and the alarms are read 1 s later.
                                    Thread.Sleep(2000);
                                    //断开KR4
                                    dataBlock.RelayNum = Convert.ToByte(relayNum);
                                    dataBlock.OperateCommand = (byte)SwitchOperate.Open;
                                    bRet &= dataBlock.Update();

                                    Thread.Sleep(1000);
                                    bool result = false;
                                    // Pass requires a runtime alarm with major 18 and minor 1, the
                                    // same pair condition 5 looks for.
                                    Kernel.Instance.AlarmManagement.AlarmRuntime.Update();
                                    List<AlarmRecord> alarmRecords = Kernel.Instance.AlarmManagement.AlarmRuntime.AlarmRecords;
                                    foreach (AlarmRecord record in alarmRecords)
                                    {
                                        if (record.Major == 18 && record.Minor == 1)
                                        {
                                            result = true;
                                            break;
                                        }

                                    }

                                    bRet &= result;
                                    // CloseServo is sent here only when the expected alarm is
                                    // missing. When the alarm appears, control goes to teardown,
                                    // which has no servo-off command.
                                    if (!result)
                                    {
                                        //预期的警报没有在该条件出现时，发送伺服关闭指令
                                        Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);
                                        Thread.Sleep(2000);
                                    }

                                    if (!bRet)
                                    {
                                        errorMessage = "没有按预期产生警报！";
                                    }
                                }
                            }
                        }
                    }
                }
            } //打开驱动器

            // Teardown: disconnect, switch the supply off, open KR2, wait, open the selected
            // relay, then open KR1.
            OVERHOLD_END:
            USBConnectManager.GetInstance().DisConnect();
            //关闭电源
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= powerSwitchBlock.Update();

            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            dataBlock.RelayNum = Convert.ToByte(relayNum);
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// 测试条件7：参数设置错误，编码器检测错误
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestCondition7(TestConditionInfo info, out string errorMessage)
        {
            bool bRet = true;
            errorMessage = "";

            // KR4 or KR5 is chosen by power with the same 750 W threshold as condition 6. That
            // relay is closed at the start and opened in teardown.
            int relayNum = 4;
            if (CurrentServoPower >= 750)
            {
                relayNum = 5;
            }

            RelayControlDataBlock dataBlock = new RelayControlDataBlock();
            DirectCurrentPowerSwitchDataBlock powerSwitchBlock = new DirectCurrentPowerSwitchDataBlock();

            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            if (!bRet)
            {
                errorMessage = "一阶段向控制板发送KR1闭合命令失败！";
            }
            else
            {
                //闭合KR4或KR5
                dataBlock.RelayNum = Convert.ToByte(relayNum);
                // Each relay is checked on its own, so errorMessage names the stage that failed
                // and later relays are never sent.
                dataBlock.OperateCommand = (byte)SwitchOperate.Close;
                bRet &= dataBlock.Update();

                if (!bRet)
                {
                    errorMessage = "一阶段向控制板发送KR4闭合命令失败！";
                }
                else
                {
                    //闭合KR2
                    dataBlock.RelayNum = 2;
                    dataBlock.OperateCommand = (byte)SwitchOperate.Close;
                    bRet &= dataBlock.Update();

                    if (!bRet)
                    {
                        errorMessage = "一阶段向控制板发送KR2闭合命令失败！";
                    }
                    else
                    {
                        Thread.Sleep(5000);

                        if (!USBCommunicate.IsOpen && !USBConnectManager.GetInstance().StartConnect(1))
                        {
                            errorMessage = "打开驱动器失败！";
                            bRet = false;
                        }
                        else
                        {
                            ////读取驱动器警报，排除启动时上电状态的警报，如果操作有效但启动时报警则从这一步去检查
                            Kernel.Instance.WarningManagement.Update();
                            List<WarningRecord> warningRecords = Kernel.Instance.WarningManagement.Current;
                            if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                            {
                                errorMessage = "驱动器异常报警，报警号：" + warningRecords[0].Number;
                                bRet = false;
                            }
                            else
                            {
                                //设置强电电流电压，设置电流为1，电压为310，此指令响应后没有电参数变化，以此指令对应后的第二个查询指令接收的数据为准
                                DirectCurrentSettingDataBlock directSettingBlock = new DirectCurrentSettingDataBlock();
                                directSettingBlock.SetCurrent = 1;      //这里单位是0.01A
                                directSettingBlock.SetVoltage = 310;    //单位为0.1V
                                bRet &= directSettingBlock.Update();

                                Thread.Sleep(2000);

                                if (!bRet)
                                {
                                    errorMessage = "发送设置直流电源电压电流指令失败！";
                                    // A failed supply setting jumps to teardown before the supply
                                    // is switched on. Teardown sends the off command anyway.
                                    goto POWEROFF_END;
                                }

                                //打开强电
                                powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Close;//闭合
                                bRet &= powerSwitchBlock.Update();

                                Thread.Sleep(2000);

                                if (!bRet)
                                {
                                    errorMessage = "二阶段向控制板发送命令失败！";
                                }
                                else
                                {
                                    //发送伺服使能，提高电压，检查警报
                                    if (!Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.OpenServo))
                                    {
                                        bRet = false;
                                        errorMessage = "伺服使能开启失败！";
                                    }
                                    else
                                    {
                                        //设置强电电流电压，设置电流为1，电压为400，此指令响应后没有电参数变化，以此指令对应后的第二个查询指令接收的数据为准
                                        directSettingBlock.SetCurrent = 1;      //这里单位是0.01A
                                        // This is the same raise to 40.0 V as condition 5. Here,
                                        // however, the test passes only if no warning appears.
                                        directSettingBlock.SetVoltage = 400;    //单位为0.1V
                                        bRet &= directSettingBlock.Update();

                                        if (!bRet)
                                        {
                                            errorMessage = "发送设置直流电源电压电流指令失败！";
                                        }
                                        else
                                        {
                                            Thread.Sleep(2000);

                                            bool result = false;
                                            // Warnings are polled up to 10 times, 1 s apart, after
                                            // a 2 s wait, so the longest window is about 12 s.
                                            // result becomes true as soon as any first record is
                                            // not "正常".
                                            for (int time = 0; time < 10; time++)
                                            {
                                                Kernel.Instance.WarningManagement.Update();
                                                List<WarningRecord> curWarnings = Kernel.Instance.WarningManagement.Current;
                                                if (curWarnings.Count > 0 && curWarnings[0].Name != "正常")
                                                {
                                                    result = true;
                                                    break;
                                                }
                                                Thread.Sleep(1000);
                                            }

                                            // The sense is inverted: a warning fails the test. For
                                            // example, a warning at the third poll sets result,
                                            // and bRet becomes false with "产生了未预期的警报！".
                                            bRet &= !result;
                                            if (!bRet)
                                            {
                                                if (string.IsNullOrEmpty(errorMessage))
                                                {
                                                    errorMessage = "产生了未预期的警报！";
                                                }
                                            }

                                            // The servo is disabled whatever the warning outcome.
                                            // A failure here overwrites any earlier errorMessage.
                                            if (!Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo))
                                            {
                                                bRet = false;
                                                errorMessage = "伺服使能关闭失败！";
                                            }

                                            // Only drives of 400 W or less (including an unset
                                            // power of 0) get factory defaults restored and
                                            // flushed to EEPROM, with pauses after each call.
                                            if (CurrentServoPower <= 400)
                                            {
                                                //发送参数清零指令
                                                bRet &= Kernel.Instance.ParameterManager.SetDefaultValue(true);
                                                Thread.Sleep(500);

                                                bRet &= Kernel.Instance.ParameterManager.FlushEeprom();
                                                Thread.Sleep(2000);

                                                if (!bRet)
                                                {
                                                    if (string.IsNullOrEmpty(errorMessage))
                                                    {
                                                        errorMessage = "恢复出厂设定参数失败！";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        } //打开驱动器
                    }
                }
            }

            //断开直流电源
            POWEROFF_END:
            USBConnectManager.GetInstance().DisConnect();

            // Both the goto and the normal path arrive at this label. The drive is disconnected
            // and given 1 s before the supply is switched off.
            Thread.Sleep(1000);

            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= powerSwitchBlock.Update();

            if (!bRet)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "11步，发送直流电源输出关指令失败！";
                }
            }

            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            if (!bRet)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "12步，发送KR2断开命令失败！";
                }
            }

            //断开KR4或KR5
            dataBlock.RelayNum = Convert.ToByte(relayNum);
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            if (!bRet)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    // The message includes the relay actually used. For example, a 1000 W drive
                    // produces "13步，发送KR5断开命令失败！".
                    errorMessage = "13步，发送KR" + relayNum + "断开命令失败！";
                }
            }

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            if (!bRet)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "14步，发送KR1断开命令失败！";
                }
            }

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// 测试条件8：上电复位警报清除
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestCondition8(TestConditionInfo info, out string errorMessage)
        {
            bool bRet = true;
            errorMessage = "";

            RelayControlDataBlock dataBlock = new RelayControlDataBlock();
            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //向目标驱动器发送读取信息指令
            if (!bRet)
            {
                errorMessage = "向控制板发送命令失败！";
            }
            else
            {
                Thread.Sleep(5000);

                // This test never switches on the DC supply; the drive is powered only through the
                // relays and reached with USBCommunicate.Open.
                if (!USBCommunicate.IsOpen && !USBCommunicate.Open(1))
                {
                    errorMessage = "打开驱动器失败！";
                    bRet = false;
                }
                else
                {
                    Kernel.Instance.WarningManagement.Update();
                    List<WarningRecord> warningRecords = Kernel.Instance.WarningManagement.Current;
                    if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                    {
                        errorMessage = "驱动器异常报警，报警号：" + warningRecords[0].Number;
                        bRet = false;
                    }
                    else
                    {
                        // The history is cleared, given 5 s, and re-read. Then every entry must
                        // have major and minor equal to 0.
                        Kernel.Instance.AlarmManagement.ClearHistoryAlarm();

                        Thread.Sleep(5000);
                        Kernel.Instance.AlarmManagement.AlarmHistory.Update();
                        bool isClear = true;
                        foreach (AlarmRecord record in Kernel.Instance.AlarmManagement.AlarmHistory.AlarmRecords)
                        {
                            // An empty history leaves isClear true, so it counts as cleared.
                            if (record.Major != 0 || record.Minor != 0)
                                isClear = false;
                        }

                        bRet &= isClear;
                        if (!bRet)
                        {
                            errorMessage = "清除报警历史记录失败！";
                        }
                    }
                }
            }

            USBCommunicate.Close();
            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //断开KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// 测试条件9：IO端口检查
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestConditionPort(TestConditionInfo info, out string errorMessage)
        {
            bool bRet = true;
            errorMessage = "";

            RelayControlDataBlock dataBlock = new RelayControlDataBlock();
            // The output block is used twice: it drives board ports 0 and 1 low for the check, and
            // sets them back to 1 after the drive's inputs have been read.
            SetBoardOutputIODataBlock setOutputIODataBlock = new SetBoardOutputIODataBlock();

            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //向目标驱动器发送读取信息指令
            if (!bRet)
            {
                errorMessage = "向控制板发送命令失败！";
            }
            else
            {
                Thread.Sleep(5000);

                if (!USBCommunicate.IsOpen && !USBCommunicate.Open(1))
                {
                    errorMessage = "打开驱动器失败！";
                    bRet = false;
                }
                else
                {
                    Kernel.Instance.WarningManagement.Update();
                    List<WarningRecord> warningRecords = Kernel.Instance.WarningManagement.Current;
                    if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                    {
                        errorMessage = "驱动器异常报警，报警号：" + warningRecords[0].Number;
                        bRet = false;
                    }
                    else
                    {
                        // Bit 2 of the drive's force-output mask is cleared first. If this fails,
                        // the board outputs are never changed.
                        bRet &= ForcedOutputEnable(2, false);
                        if (!bRet)
                        {
                            errorMessage = "向驱动器强制输出失败！";
                        }
                        else
                        {
                            //向控制板写入IO输出指令， 第0口写入0，第1口写入0
                            setOutputIODataBlock.SelectedPort = 0;
                            // Both board output ports are driven to 0 and given 2 s. The board
                            // then reads its own inputs, and the drive's input pins are read next.
                            setOutputIODataBlock.PortValue = 0;
                            bRet &= setOutputIODataBlock.Update();

                            setOutputIODataBlock.SelectedPort = 1;
                            setOutputIODataBlock.PortValue = 0;
                            bRet &= setOutputIODataBlock.Update();
                            if (!bRet)
                            {
                                errorMessage = "向控制板输出IO指令失败！";
                            }
                            else
                            {
                                Thread.Sleep(2000);

                                //向控制板发送读取板卡数字输入口的值，验证预期值
                                ReadBoardInputIODataBlock ioBoardBlock = new ReadBoardInputIODataBlock();
                                // Either a failed read or a port value other than 0 fails the test
                                // before the drive is queried.
                                if (!ioBoardBlock.Update() || ioBoardBlock.PortValue != 0)
                                {
                                    errorMessage = "读主控板IO输入指令,结果验证失败！";
                                    bRet = false;
                                }
                                else
                                {
                                    //发送读取驱动器输入的值，验证是否与输出的一致
                                    MonitorManager monitor = new MonitorManager();
                                    // MonitorManager.Update fills pinAssignMg. At least 8 input
                                    // entries are required because indices 6 and 7 are read. With
                                    // fewer entries, bRet is false but errorMessage stays empty.
                                    bRet &= monitor.Update();
                                    List<InputPinEntry> inputPinEntries = monitor.pinAssignMg.InputPinEntries;
                                    if (inputPinEntries == null || inputPinEntries.Count < 8)
                                    {
                                        bRet = false;
                                    }
                                    else
                                    {
                                        // Both input pins 6 and 7 must read true while the board
                                        // outputs are 0.
                                        bool pin6 = inputPinEntries[6].Value;
                                        bool pin7 = inputPinEntries[7].Value;
                                        if (!pin6 || !pin7)
                                        {
                                            bRet = false;
                                        }
                                        if (!bRet)
                                        {
                                            errorMessage = "驱动器输入状态验证失败！";
                                        }
                                        // Force-output bit 2 is set again and ports 0 and 1 are
                                        // returned to 1 only on this path. The force-output result
                                        // is not ANDed into bRet.
                                        ForcedOutputEnable(2, true);

                                        //向控制板写入IO输出指令， 第0口写入1，第1口写入1
                                        setOutputIODataBlock.SelectedPort = 0;
                                        setOutputIODataBlock.PortValue = 1;
                                        bRet &= setOutputIODataBlock.Update();

                                        setOutputIODataBlock.SelectedPort = 1;
                                        setOutputIODataBlock.PortValue = 1;
                                        bRet &= setOutputIODataBlock.Update();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            USBCommunicate.Close();
            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //断开KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// 设置强制输出标志
        /// </summary>
        public bool ForcedOutputEnable(int index, bool valid)
        {
            ForceOutputDataBlock dataBlock = new ForceOutputDataBlock();

            // Enable is set to true in both cases. valid decides only whether the bit at index is
            // set or cleared in PortValue, and the rest of PortValue is left as the new block
            // holds it.
            dataBlock.Enable = true;
            if (valid)
            {
                // For index 2, 1 << 2 is 4, so bit 2 is ORed in.
                dataBlock.PortValue |= (short)(1 << index);
            }
            else
            {
                // For index 2, ~(1 << 2) is -5 as a short, a mask with every bit except bit 2.
                // ANDing with it clears just that bit.
                dataBlock.PortValue &= (short)(~(1 << index));
            }

            lock (dataBlock)
            {
                return dataBlock.Update();
            }
        }

        /// <summary>
        /// 接口测试：控制板驱动伺服运行，检测AB反馈
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestConditionInterface(TestConditionInfo info, out string errorMessage)
        {
            bool bRet = true;
            errorMessage = "";

            RelayControlDataBlock dataBlock = new RelayControlDataBlock();
            DirectCurrentPowerSwitchDataBlock powerSwitchBlock = new DirectCurrentPowerSwitchDataBlock();
            SetBoardOutputIODataBlock setOutputIODataBlock = new SetBoardOutputIODataBlock();

            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //设置强电电流电压，设置电流为1，电压为310
            DirectCurrentSettingDataBlock directSettingBlock = new DirectCurrentSettingDataBlock();
            directSettingBlock.SetCurrent = 1;      //这里单位是0.01A
            directSettingBlock.SetVoltage = 310;    //单位为0.1V
            bRet &= directSettingBlock.Update();

            Thread.Sleep(2000);

            //打开强电
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Close;//闭合
            bRet &= powerSwitchBlock.Update();

            if (!bRet)
            {
                errorMessage = "向控制板发送命令失败！";
            }
            else
            {
                Thread.Sleep(5000);

                if (!USBCommunicate.IsOpen && !USBCommunicate.Open(1))
                {
                    errorMessage = "打开驱动器失败！";
                    bRet = false;
                }
                else
                {
                    Kernel.Instance.WarningManagement.Update();
                    List<WarningRecord> warningRecords = Kernel.Instance.WarningManagement.Current;
                    if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                    {
                        errorMessage = "驱动器异常报警，报警号：" + warningRecords[0].Number;
                        bRet = false;
                    }
                    else
                    {
                        //向控制板写入IO输出指令，第0口写入0
                        setOutputIODataBlock.SelectedPort = 0;
                        // Board port 0 is driven to 0 before the run command. It is set back to 1
                        // near the end on every path.
                        setOutputIODataBlock.PortValue = 0;
                        bRet &= setOutputIODataBlock.Update();
                        if (!bRet)
                        {
                            errorMessage = "向控制板发送IO输出指令失败！";
                        }
                        else
                        {
                            //控制板发送运行指令
                            SetServoRunDataBlock runBlock = new SetServoRunDataBlock();
                            // The board is told to run the servo at speed 100 in direction 1. The
                            // 10 s wait below lets it run before the AB feedback result is read.
                            runBlock.Speed = 100;
                            runBlock.Direction = 1;
                            bRet &= runBlock.Update();

                            Thread.Sleep(10000);

                            if (!bRet)
                            {
                                errorMessage = "向控制板发送运行指令失败！";
                            }
                            else
                            {
                                //读取AB反馈检测结果
                                ReadBoardRebackDataBlock rebackBlock = new ReadBoardRebackDataBlock();
                                // A failed read or a non-zero ReceiverErrorCode fails the test.
                                // Either way, the stop command below is still sent.
                                if (!rebackBlock.Update() || rebackBlock.ReceiverErrorCode != 0)
                                {
                                    bRet = false;
                                }
                                if (!bRet)
                                {
                                    if (string.IsNullOrEmpty(errorMessage))
                                    {
                                        errorMessage = "AB反馈检测失败！";
                                    }
                                }

                                //停止运行
                                runBlock.Speed = 0;
                                // Speed 0 stops the run; direction is left at 1. This is sent
                                // whenever the run command itself was accepted.
                                runBlock.Direction = 1;
                                bRet &= runBlock.Update();

                                Thread.Sleep(50);

                                if (!bRet)
                                {
                                    if (string.IsNullOrEmpty(errorMessage))
                                    {
                                        errorMessage = "向控制板发送运行指令失败！";
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //恢复IO输出
            setOutputIODataBlock.SelectedPort = 0;
            // Port 0 is restored to 1 on every path, including when the drive could not be opened.
            setOutputIODataBlock.PortValue = 1;
            bRet &= setOutputIODataBlock.Update();
            if (!bRet)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "10步，发送IO输出指令失败！";
                }
            }

            //断开直流电源
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= powerSwitchBlock.Update();
            if (!bRet)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "11步，发送直流电源输出关指令失败！";
                }
            }

            // The drive link is closed after the supply is off and before the relays open,
            // matching the order the other power tests use.
            USBCommunicate.Close();
            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            if (!bRet)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "12步，发送KR2断开命令失败！";
                }
            }

            //断开KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();
            if (!bRet)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "13步，发送KR5断开命令失败！";
                }
            }

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();
            if (!bRet)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "14步，发送KR1断开命令失败！";
                }
            }

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// 模拟量输入测试条件
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestConditionSimuInput(TestConditionInfo info, out string errorMessage)
        {
            bool bRet = true;
            errorMessage = "";

            RelayControlDataBlock dataBlock = new RelayControlDataBlock();

            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //向目标驱动器发送读取信息指令
            if (!bRet)
            {
                errorMessage = "向控制板发送运行指令失败！";
            }
            else
            {
                Thread.Sleep(5000);

                if (!USBCommunicate.IsOpen && !USBCommunicate.Open(1))
                {
                    errorMessage = "打开驱动器失败！";
                    bRet = false;
                }
                else
                {
                    Kernel.Instance.WarningManagement.Update();
                    List<WarningRecord> warningRecords = Kernel.Instance.WarningManagement.Current;
                    if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                    {
                        errorMessage = "驱动器异常报警，报警号：" + warningRecords[0].Number;
                        bRet = false;
                    }
                    else
                    {
                        // Both analog readings must lie between 450 and 550 inclusive; for
                        // example, 449 or 551 fails. The range is checked even if Update returned
                        // false, whose result is ANDed separately.
                        ReadSimuInputVoltageDataBlock scaleInput = new ReadSimuInputVoltageDataBlock();
                        bRet &= scaleInput.Update();
                        if (scaleInput.SimuInputValue1 < 450 || scaleInput.SimuInputValue1 > 550 ||
                            scaleInput.SimuInputValue2 < 450 || scaleInput.SimuInputValue2 > 550)
                        {
                            bRet = false;
                            errorMessage = "驱动器模拟输入电压检测不通过！";
                        }
                    }
                }
            }

            USBCommunicate.Close();
            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //断开KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// 轴地址读取写入
        /// </summary>
        /// <param name="info"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool TestConditionAxisSetting(TestConditionInfo info, out string errorMessage)
        {
            bool bRet = true;
            errorMessage = "";

            RelayControlDataBlock dataBlock = new RelayControlDataBlock();
            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //向目标驱动器发送读取信息指令
            Thread.Sleep(5000);

            // The relay results are not checked before this point. A failed relay command does not
            // skip the drive steps; it only makes the final result false.
            if (!USBCommunicate.IsOpen && !USBCommunicate.Open(1))
            {
                errorMessage = "打开驱动器失败！";
                bRet = false;
            }
            else
            {
                Kernel.Instance.WarningManagement.Update();
                List<WarningRecord> warningRecords = Kernel.Instance.WarningManagement.Current;
                if (warningRecords.Count > 0 && warningRecords[0].Name != "正常")
                {
                    errorMessage = "驱动器异常报警，报警号：" + warningRecords[0].Number;
                    bRet = false;
                }
                else
                {
                    //设置轴地址为15
                    SetAxisAddressDataBlock setAxisAddress = new SetAxisAddressDataBlock();
                    // Address 15 is written, the drive is power-cycled by opening KR2 for 3 s, and
                    // the address is read back. The test then writes address 1 back to the drive.
                    setAxisAddress.Address = 15;
                    bRet &= setAxisAddress.Update();

                    Thread.Sleep(2000);
                    if (!bRet)
                    {
                        errorMessage = "设置待测驱动器轴地址失败！";
                    }
                    else
                    {
                        //断开供电
                        USBCommunicate.Close();
                        //断开KR2
                        dataBlock.RelayNum = 2;
                        dataBlock.OperateCommand = (byte)SwitchOperate.Open;
                        // The link is closed before KR2 opens. The reconnect after power returns
                        // opens a fresh link.
                        bRet &= dataBlock.Update();
                        Thread.Sleep(3000);

                        //上电
                        dataBlock.RelayNum = 2;
                        dataBlock.OperateCommand = (byte)SwitchOperate.Close;
                        bRet &= dataBlock.Update();

                        Thread.Sleep(5000);
                        if (!USBCommunicate.IsOpen && !USBCommunicate.Open(1))
                        {
                            errorMessage = "打开驱动器失败！";
                            bRet = false;
                        }
                        else
                        {
                            ReadAxisAddressDataBlock readAxisAddress = new ReadAxisAddressDataBlock();
                            bRet &= readAxisAddress.Update();
                            // The address is compared even if the read failed; its Update result
                            // is ANDed on its own.
                            if (readAxisAddress.Address != 15)
                            {
                                errorMessage = "轴地址检查不通过！";
                                bRet = false;
                            }
                            else
                            {
                                //恢复，设置轴地址为1
                                setAxisAddress.Address = 1;
                                bRet &= setAxisAddress.Update();

                                Thread.Sleep(2000);
                                if (!bRet)
                                {
                                    errorMessage = "设置待测驱动器轴地址失败！";
                                }
                            }
                        }
                    }
                }
            }

            //断开KR2
            dataBlock.RelayNum = 2;
            // KR2 is opened before the link is closed here. KR5 is then sent a Close command, so
            // after this test KR5 is left closed while KR1 and KR2 are open.
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            USBCommunicate.Close();
            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);
            return bRet;
        }

        //复位测试工装：断开所有继电器和IO输出，然后上电恢复驱动器出厂参数
        public static bool RebackforTest()
        {
            bool bRet = true;
            // Static, so it uses no instance state. Every relay from KR1 to KR6 is commanded open,
            // whatever state it is in.
            RelayControlDataBlock dataBlock = new RelayControlDataBlock();
            dataBlock.RelayNum = 1;//断开KR1
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            dataBlock.RelayNum = 3;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            dataBlock.RelayNum = 4;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            dataBlock.RelayNum = 6;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            SetBoardOutputIODataBlock setOutputIODataBlock = new SetBoardOutputIODataBlock();
            setOutputIODataBlock.SelectedPort = 0;
            setOutputIODataBlock.PortValue = 1;
            // Board output ports 0 and 1 are set to 1, the level the port and interface tests
            // restore.
            bRet &= setOutputIODataBlock.Update();

            setOutputIODataBlock.SelectedPort = 1;
            setOutputIODataBlock.PortValue = 1;
            bRet &= setOutputIODataBlock.Update();

            //闭合KR1、KR2上电
            dataBlock.RelayNum = 1;
            // Only KR1 and KR2 are closed to power the drive; KR5 and the DC supply are not used
            // here.
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            Thread.Sleep(5000);
            //发送参数复位指令
            if (!USBCommunicate.IsOpen && !USBCommunicate.Open(1))
            {
                // A failed connection marks the result false, but the default-restore and EEPROM
                // flush are still attempted.
                bRet = false;
            }
            // Factory defaults are restored and flushed to EEPROM with pauses after each call.
            // Then the link is closed and KR2 and KR1 are opened.
            bRet &= Kernel.Instance.ParameterManager.SetDefaultValue(true);
            Thread.Sleep(500);
            bRet &= Kernel.Instance.ParameterManager.FlushEeprom();
            Thread.Sleep(2000);
            USBCommunicate.Close();

            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);
            return bRet;
        }

        /// <summary>
        /// Closes KR1, KR5 and KR2, sets the supply to 31.0 V at 0.01 A, switches it on and waits 1
        /// s. It does not open a drive link, and its result is the AND of all five board commands.
        /// </summary>
        public static bool OpenServoElec()
        {
            bool bRet = true;
            RelayControlDataBlock dataBlock = new RelayControlDataBlock();

            //闭合KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            //闭合KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Close;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            //设置强电电流电压，设置电流为1，电压为310，此指令响应后没有电参数变化，以此指令对应后的第二个查询指令接收的数据为准
            DirectCurrentSettingDataBlock directSettingBlock = new DirectCurrentSettingDataBlock();
            directSettingBlock.SetCurrent = 1;      //这里单位是0.01A
            directSettingBlock.SetVoltage = 310;    //单位为0.1V
            bRet &= directSettingBlock.Update();

            Thread.Sleep(2000);

            //打开强电
            DirectCurrentPowerSwitchDataBlock powerSwitchBlock = new DirectCurrentPowerSwitchDataBlock();
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Close;//闭合
            bRet &= powerSwitchBlock.Update();

            Thread.Sleep(1000);//等待1秒使其上电完成

            return bRet;
        }

        /// <summary>
        /// Undoes OpenServoElec in reverse order: supply off, then KR2, KR5 and KR1. There is no
        /// pause between the relays, only a final 2 s wait.
        /// </summary>
        public static bool CloseServoElec()
        {
            bool bRet = true;
            RelayControlDataBlock dataBlock = new RelayControlDataBlock();
            DirectCurrentPowerSwitchDataBlock powerSwitchBlock = new DirectCurrentPowerSwitchDataBlock();
            //关闭直流电源
            powerSwitchBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= powerSwitchBlock.Update();

            //断开KR2
            dataBlock.RelayNum = 2;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR5
            dataBlock.RelayNum = 5;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            //断开KR1
            dataBlock.RelayNum = 1;
            dataBlock.OperateCommand = (byte)SwitchOperate.Open;
            bRet &= dataBlock.Update();

            Thread.Sleep(2000);

            return bRet;
        }

    }
}
