/*
 * Drives a servo trial run over the driver link through request blocks that are kept and reused.
 * It sets trial parameters, issues jog and operate commands, and reads back motion state, pulse
 * range, the servo-on input and the status kind. Each method reports whether its block's Update
 * succeeded, and the public fields hold the last readings.
 */
namespace ServoDriverRS232
{
    public class TrialRunManager
    {
        /// <summary>
        /// 操作有效，即运行范围内
        /// </summary>
        public bool RunWithRange = true;

        /// <summary>
        /// 伺服开关状态
        /// </summary>
        public bool ServoIsOpen;

        /// <summary>
        /// 电机运行状况
        /// </summary>
        public bool Moving;

        /// <summary>
        /// 最小值
        /// </summary>
        public int MinPulseValue;

        /// <summary>
        /// 当前状态值
        /// </summary>
        public int CurrentPulseValue;

        /// <summary>
        /// 最大值
        /// </summary>
        public int MaxPulseValue;

        /// <summary>
        /// 当前试机的命令
        /// </summary>
        public TrialRunCommand CurrentCommand = TrialRunCommand.None;


        /// <summary>
        /// One instance of each request block is kept and reused across calls, so every call on the
        /// same manager goes through the same objects.
        /// </summary>
        ReadInputPortBitDataBlock ripbdb = new ReadInputPortBitDataBlock();
        //写入试机参数
        SetupTestRunParameter strp = new SetupTestRunParameter();
        //读取试机电机状况
        ReadTestRunState rtrs = new ReadTestRunState();
        //执行试机命令
        CommandTestRun ctr = new CommandTestRun();
        //读取状态数据
        ReadStatusDataBlock rsdb = new ReadStatusDataBlock();

        /// <summary>
        /// 设置试机参数
        /// </summary>
        /// <param name="number"></param>
        /// <param name="value"></param>
        public bool SetupRunParameter(int number, int value)
        {
            // Number and value are loaded into the block before Update sends them; the return
            // value simply mirrors Update.
            strp.ParameterNumber = number;
            strp.ParameterValue = value;

            if (strp.Update())
            {
                return true;
            }

            return false;
        }

        public bool ReadRunState()
        {
            // On a failed read, Moving and all pulse fields keep their previous values.
            if (rtrs.Update())
            {
                if (rtrs.Moving == 0)
                {
                    Moving = false;
                }
                else
                {
                    Moving = true;
                }
                CurrentPulseValue = rtrs.CurrentPulse;

                // The reported min and max are widened to include the current pulse: with MinPulse
                // 100 and CurrentPulse 80, MinPulseValue becomes 80.
                if (rtrs.CurrentPulse < rtrs.MinPulse)
                {
                    MinPulseValue = rtrs.CurrentPulse;
                }
                else
                {
                    MinPulseValue = rtrs.MinPulse;
                }

                if (rtrs.CurrentPulse > rtrs.MaxPulse)
                {
                    MaxPulseValue = rtrs.CurrentPulse;
                }
                else
                {
                    MaxPulseValue = rtrs.MaxPulse;
                }

                return true;
            }
            return false;
        }

        public bool ExcuteTrialCmd(TrialRunCommand cmd)
        {
            // CurrentCommand is recorded before sending, so it holds cmd even when Update fails.
            CurrentCommand = cmd;

            // The enum value is cast straight to the byte that is sent as the jog command.
            ctr.JogCmd = (byte)cmd;
            if (ctr.Update())
            {
                return true;
            }
            return false;
        }

        public bool ExcuteOperateCmd(OperateCommand cmd)
        {
            // A new block is created for each operate command rather than reused like the others.
            TestRunFormClosed cc = new TestRunFormClosed();
            cc.OperateCmd = (byte)cmd;
            if (cc.Update())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 返回伺服开关状态 true:placode on  false:placode off
        /// </summary>
        /// <returns></returns>
        public bool GetServoStatus()
        {
            // A failed read is reported as servo off, which cannot be told apart from a real off
            // state.
            bool result = false;
            if (ripbdb.Update())
            {
                int state = ripbdb.Ports.Data;
                // Bit 0x04 of the input port data is the servo-on flag: data 0x06 gives true and
                // 0x03 gives false.
                if ((state & 0x04) == 0)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        public bool ReadStatusKind()
        {
            bool result = false;
            // Returns true only when the read succeeds and the status kind is TorqueLimit; a
            // failed read returns false.
            if (rsdb.Update())
            {
                if (rsdb.ReadStatusKind == StatusKind.TorqueLimit)
                {
                    result = true;
                }
            }

            return result;
        }

       
    }
}
