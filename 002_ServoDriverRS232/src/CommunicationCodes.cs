/*
 * Builds one-byte command codes by putting a command group in the low four bits and a mode in the
 * high four bits. Each code is computed once, when the type is initialized. They are static
 * readonly fields, not constants, so they cannot be used as switch case labels. No (group, mode)
 * pair repeats and both parts stay within 0–15, so every code here is distinct.
 */
namespace ServoDriverRS232
{
    public static class CommunicationCodes
    {
        /// <summary>
        /// Command and mode must each be 0–15. A command above 15 spills into the mode bits, and a
        /// mode above 15 is cut off by the byte cast. Example: MakeCommand(2, 11) = 2 | (11
        /// &lt;&lt; 4) = 2 | 176 = 0xB2.
        /// </summary>
        public static byte MakeCommand(int command, int mode)
        {
            return (byte)(command | (mode << 4));
        }

        /// <summary>
        /// Group 0, where the mode becomes the high nibble: ReadSoftwareVersion is 0x10 and
        /// ReadMotorModel is 0x60.
        /// </summary>
        public static readonly byte ReadSoftwareVersion = MakeCommand(0, 1);
        public static readonly byte UpgradeProgram = MakeCommand(0, 2);
        public static readonly byte ReadAxisAddress = MakeCommand(0, 4);
        public static readonly byte ReadDriveModel = MakeCommand(0, 5);
        public static readonly byte ReadMotorModel = MakeCommand(0, 6);

        /// <summary>
        /// Group 1 runs from SetErrorMask at 0x01 to RS485CommnuicationProtocolParameter at 0x91.
        /// Mode 6 is not used.
        /// </summary>
        public static readonly byte SetErrorMask = MakeCommand(1, 0);
        public static readonly byte ReadErrorMask = MakeCommand(1, 1);
        public static readonly byte SetMotorSn = MakeCommand(1, 2);
        public static readonly byte SetDriverSn = MakeCommand(1, 3);
        public static readonly byte DriverRegister = MakeCommand(1, 4);
        public static readonly byte SetAxisAddress = MakeCommand(1, 5);
        public static readonly byte CaptureExecutePermissions = MakeCommand(1, 7);
        public static readonly byte RS232CommnuicationProtocolParameter = MakeCommand(1, 8);
        public static readonly byte RS485CommnuicationProtocolParameter = MakeCommand(1, 9);

        /// <summary>
        /// Group 2 uses every mode from 0 to 14, so the codes run from 0x02 (ReadStatus) to 0xE2
        /// (ReadExternalGratingAndPulseSum).
        /// </summary>
        public static readonly byte ReadStatus = MakeCommand(2, 0);
        public static readonly byte ReadInstructionPulseCounter = MakeCommand(2, 1);
        public static readonly byte ReadFeedbackPulseCounter = MakeCommand(2, 2);
        public static readonly byte ReadDriverLVT = MakeCommand(2, 3);
        public static readonly byte ReadSpeed = MakeCommand(2, 4);
        public static readonly byte ReadTorque = MakeCommand(2, 5);
        public static readonly byte ReadDeviation = MakeCommand(2, 6);
        public static readonly byte ReadInputPortBit = MakeCommand(2, 7);
        public static readonly byte ReadOutputPortBit = MakeCommand(2, 8);
        public static readonly byte ForceOutput = MakeCommand(2, 9);
        public static readonly byte ReadStatusInputOutput = MakeCommand(2, 10);
        public static readonly byte ReadSimuInputVoltage = MakeCommand(2, 11);
        public static readonly byte ReadExternalGrating = MakeCommand(2,12);
        public static readonly byte ReadAbsoluteEncoder = MakeCommand(2,13);
        public static readonly byte ReadExternalGratingAndPulseSum = MakeCommand(2, 14);

        /// <summary>
        /// Groups 5 and 6 each have a single code with mode 0, which is 0x05 and 0x06.
        /// </summary>
        public static readonly byte EncoderCountClear = MakeCommand(5, 0);

        public static readonly byte AnalogQuantityAdjust = MakeCommand(6, 0);

        /// <summary>
        /// Group 7 uses modes 0–11, giving 0x07 through 0xB7 for RendMuitipleParameterDef.
        /// </summary>
        public static readonly byte ReadParamter = MakeCommand(7, 0);
        public static readonly byte WriteParamter = MakeCommand(7, 1);
        public static readonly byte ParamterFlushToEeprom = MakeCommand(7, 2);
        public static readonly byte ReadParameterByAddr = MakeCommand(7, 3);
        public static readonly byte WriteParameterByAddr = MakeCommand(7, 4);
        public static readonly byte ReadParamterEep = MakeCommand(7, 5);
        public static readonly byte ReadParamterProperty = MakeCommand(7, 6);
        public static readonly byte ReadMultiplePropertyParamter = MakeCommand(7, 7);
        public static readonly byte WriteMultipleParamter = MakeCommand(7, 8);
        public static readonly byte SetdefaultParameter = MakeCommand(7, 9);
        public static readonly byte ReadMultipleParamterEep = MakeCommand(7, 10);
        public static readonly byte RendMuitipleParameterDef = MakeCommand(7,11);

        /// <summary>
        /// Group 8 has three codes: 0x08, 0x18 and 0x28.
        /// </summary>
        public static readonly byte WaveformStartOrStopMonitor = MakeCommand(8, 0);
        public static readonly byte WaveformSendReviceMonitorData = MakeCommand(8, 1);
        public static readonly byte WaveformTriggerConditions = MakeCommand(8, 2);

        /// <summary>
        /// Group 9 leaves gaps in its modes: 0x09, 0x29, 0x39, 0x49, and 0xB9 for
        /// ClearAbsolutePosition.
        /// </summary>
        public static readonly byte ReadAlarm = MakeCommand(9,0);
        public static readonly byte ReadAlarmHistory= MakeCommand(9, 2);
        public static readonly byte ClearAlarmHistory = MakeCommand(9, 3);
        public static readonly byte RemoveAlarm = MakeCommand(9, 4);
        public static readonly byte ClearAbsolutePosition = MakeCommand(9, 11);

        /// <summary>
        /// Groups 3 and 4 are declared after group 9 but are still packed the same way: 0x03–0x33
        /// and 0x04–0x24.
        /// </summary>
        public static readonly byte TestRunParamSetup = MakeCommand(3, 0);
        public static readonly byte TestRunReadState = MakeCommand(3, 1);
        public static readonly byte TestRunCommand = MakeCommand(3, 2);
        public static readonly byte TestRunFormClosed = MakeCommand(3, 3);

        public static readonly byte ReadGain = MakeCommand(4, 0);
        public static readonly byte ReadFrequency = MakeCommand(4, 1);
        public static readonly byte ReadFftAnalysisData = MakeCommand(4, 2);

        /// <summary>
        /// Group 0x0F fills the whole low nibble, so these codes run from 0x0F to 0x9F.
        /// </summary>
        public static readonly byte BoardTest = MakeCommand(0x0F, 0);
        public static readonly byte TestRelayControl = MakeCommand(0x0F, 1);
        public static readonly byte TestDCPowerSwitch = MakeCommand(0x0F, 2);
        public static readonly byte TestDirectCurrentSetting = MakeCommand(0x0F, 3);
        public static readonly byte TestDCBoardOperate = MakeCommand(0x0F, 4);
        public static readonly byte TestReadFromBoard = MakeCommand(0x0F, 5);
        public static readonly byte TestSetServoRun = MakeCommand(0x0F, 6);
        public static readonly byte TestBoardOutputIO = MakeCommand(0x0F, 7);
        public static readonly byte TestBoardInputIO = MakeCommand(0x0F, 8);
        public static readonly byte TestReturnStatusAB = MakeCommand(0x0F, 9);
    }
}
