/*
 * Defines the fixed byte layouts for a servo driver's serial commands, one class per command, each
 * built on DataBlock (one on DataBlock2). The base constructor receives the command code and
 * sizes. Blocks that send data override OnSendCommand to write their Send-tagged properties in
 * wire order. Blocks that receive data override OnReceiverCommand to read the reply into
 * Receiver-tagged properties. In every class here, the first constructor argument equals the
 * number of bytes OnSendCommand writes, and the second is one more than the number of bytes
 * OnReceiverCommand reads, or 1 when nothing is read. Any change to a layout therefore has to
 * change those numbers to match.
 */
using System.Diagnostics.Contracts;
using System;
using System.Collections.Specialized;
using System.Text;

namespace ServoDriverRS232
{
    /// <summary>
    /// Read-only request: nothing is sent, and the reply carries six version bytes, which is why
    /// the second constructor argument is 7.
    /// </summary>
    [CommuicationCommand(Text = "开始读取软件版本信息")]
    public class ReadSoftwareVersionDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte DspHighVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte DspLowVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte DspDbgVersion {get;private set;}
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte FpgaHighVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte FpgaLowVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte FpgaDbgVersion { get; private set; }
        public ReadSoftwareVersionDataBlock()
            : base(0, 7, 0, CommunicationCodes.ReadSoftwareVersion, false)
        {
        }
        /// <summary>
        /// Reads the six bytes in a fixed order: the three DSP bytes (high, low, dbg), then the
        /// three FPGA bytes. Swapping any two lines would swap the values the caller sees.
        /// </summary>
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.DspHighVersion = bufferRead.ReadByte();
            this.DspLowVersion = bufferRead.ReadByte();
            this.DspDbgVersion = bufferRead.ReadByte();
            this.FpgaHighVersion = bufferRead.ReadByte();
            this.FpgaLowVersion = bufferRead.ReadByte();
            this.FpgaDbgVersion = bufferRead.ReadByte();
            return true;
        }
    }
    /// <summary>
    /// Same request code and six-byte reply layout as ReadSoftwareVersionDataBlock, but built on
    /// DataBlock2 and without a CommuicationCommand attribute. A layout change here has to be
    /// repeated in the other class by hand.
    /// </summary>
    public class ReadSoftwareVersionDataBlockCommu2 : DataBlock2
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte DspHighVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte DspLowVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte DspDbgVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte FpgaHighVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte FpgaLowVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte FpgaDbgVersion { get; private set; }
        public ReadSoftwareVersionDataBlockCommu2()
            : base(0, 7, 0, CommunicationCodes.ReadSoftwareVersion, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.DspHighVersion = bufferRead.ReadByte();
            this.DspLowVersion = bufferRead.ReadByte();
            this.DspDbgVersion = bufferRead.ReadByte();
            this.FpgaHighVersion = bufferRead.ReadByte();
            this.FpgaLowVersion = bufferRead.ReadByte();
            this.FpgaDbgVersion = bufferRead.ReadByte();
            return true;
        }
    }

    /// <summary>
    /// Shorter variant of the software version reply: four bytes with no dbg bytes, so the second
    /// argument is 5 rather than 7.
    /// </summary>
    [CommuicationCommand(Text = "开始读取软件版本信息")]
    public class ReadSoftwareVersionDataBlock2 : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte DspHighVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte DspLowVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte FpgaHighVersion { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public byte FpgaLowVersion { get; private set; }
        public ReadSoftwareVersionDataBlock2()
            : base(0, 5, 0, CommunicationCodes.ReadSoftwareVersion, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // Unlike the six-byte variants, this reply puts each low byte before its high byte.
            // The read order follows that layout, not the order of the property declarations.
            this.DspLowVersion = bufferRead.ReadByte();
            this.DspHighVersion = bufferRead.ReadByte();
            this.FpgaLowVersion = bufferRead.ReadByte();
            this.FpgaHighVersion = bufferRead.ReadByte();
            return true;
        }
    }


    /// <summary>
    /// Uses the same CommunicationCodes.ReadSoftwareVersion code as the software version blocks but
    /// expects a reply of only one Int16, hence the 3.
    /// </summary>
    [CommuicationCommand(Text = "开始读取Boot程序版本")]
    public class ReadBootVersionDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int16 BootVersion { get; private set; }
        public ReadBootVersionDataBlock()
            : base(0, 3, 0, CommunicationCodes.ReadSoftwareVersion, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.BootVersion = bufferRead.ReadInt16();
            return true;
        }
    }

    /// <summary>
    /// The reply holds three Int16 values and a 20-byte name: 2+2+2+20 = 26 bytes, so the second
    /// argument is 27.
    /// </summary>
    [CommuicationCommand(Text = "开始读取驱动器机型")]
    public class ReadDriveModelDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 MakeNum { get; set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Date { get; set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Number { get; set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public string Name { get; set; }
        public ReadDriveModelDataBlock()
            : base(0, 27, 0, CommunicationCodes.ReadDriveModel, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // The ushort cast keeps MakeNum non-negative. A raw Int16 of -1 becomes 65535 here,
            // while Date and Number below are sign-extended and would stay -1.
            this.MakeNum = (ushort)bufferRead.ReadInt16();
            this.Date = bufferRead.ReadInt16();
            this.Number = bufferRead.ReadInt16();
            // Exactly 20 bytes are always consumed, even when the name is short, so that the
            // reader stays aligned with the fixed-size field.
            byte[] bBuf = new byte[20];
            for (int i = 0; i < bBuf.Length; i++)
            {
                bBuf[i] = bufferRead.ReadByte();
            }
            // Only the first byte is tested. A name that starts with a zero byte is reported as
            // null, whatever the remaining 19 bytes hold.
            if (bBuf[0] == 0)
            {
                this.Name = null;
            }
            else
            {
                // Encoding.ASCII.GetString decodes all 20 bytes, so a shorter name keeps its
                // trailing zero bytes as '\0' characters, and bytes above 0x7F come out as '?'.
                this.Name = Encoding.ASCII.GetString(bBuf);
            }
            return true;
        }
    }

    /// <summary>
    /// Same request code as ReadDriveModelDataBlock but a different reply: Int16 Year, a
    /// single-byte Month, Int16 Number and a 20-byte name, 25 bytes in all, hence 26.
    /// </summary>
    [CommuicationCommand(Text = "开始读取驱动器机型")]
    public class ReadDriveModelDataBlock2 : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Year { get; set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Month { get; set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Number { get; set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public string Name { get; set; }
        public ReadDriveModelDataBlock2()
            : base(0, 26, 0, CommunicationCodes.ReadDriveModel, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.Year = bufferRead.ReadInt16();
            // Month is one byte on the wire, which is the only layout difference that makes this
            // reply one byte shorter than ReadDriveModelDataBlock's.
            this.Month = bufferRead.ReadByte();
            this.Number = bufferRead.ReadInt16();
            byte[] bBuf = new byte[20];
            for (int i = 0; i < bBuf.Length; i++)
            {
                bBuf[i] = bufferRead.ReadByte();
            }
            if (bBuf[0] == 0)
            {
                this.Name = null;
            }
            else
            {
                this.Name = Encoding.ASCII.GetString(bBuf);
            }
            return true;
        }
    }
    /// <summary>
    /// Same 25-byte reply layout and name handling as ReadDriveModelDataBlock2, sent under the
    /// ReadMotorModel code.
    /// </summary>
    [CommuicationCommand(Text = "开始读取电机机型")]
    public class ReadMotorModelDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Year { get; set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Month { get; set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Number { get; set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public string Name { get; set; }
        public ReadMotorModelDataBlock()
            : base(0, 26, 0, CommunicationCodes.ReadMotorModel, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.Year = bufferRead.ReadInt16();
            this.Month = bufferRead.ReadByte();
            this.Number = bufferRead.ReadInt16();
            byte[] bBuf = new byte[20];
            for (int i = 0; i < bBuf.Length; i++)
            {
                bBuf[i] = bufferRead.ReadByte();
            }
            if (bBuf[0] == 0)
            {
                this.Name = null;
            }
            else
            {
                this.Name = Encoding.ASCII.GetString(bBuf);
            }
            return true;
        }
    }
    #region seting
    /// <summary>
    /// Sends 12 mask bytes and receives no payload, so the arguments are (12, 1).
    /// </summary>
    [CommuicationCommand(Text = "设置错误屏蔽码")]
    public class SetErrorMaskDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Send)]
        public Byte[] ErrorMask { get; set; }
        public SetErrorMaskDataBlock()
            : base(12, 1, 0, CommunicationCodes.SetErrorMask, true)
        {
            // The 12-byte array matches the 12 declared in the constructor. ErrorMask has a public
            // setter, and OnSendCommand writes whatever length the array has.
            this.ErrorMask = new Byte[12];
        }
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            for (int i = 0; i < ErrorMask.Length; i++)
            {
                bufferWrite.WriteByte(ErrorMask[i]);
            }
        }
    }
    /// <summary>
    /// Reads back 12 mask bytes, so the second argument is 13.
    /// </summary>
    [CommuicationCommand(Text = "读取错误屏蔽码")]
    public class ReadErrorMaskDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Byte[] ErrorMask { get; set; }
        public ReadErrorMaskDataBlock()
            : base(0, 13, 0, CommunicationCodes.ReadErrorMask, false)
        {
            this.ErrorMask = new Byte[12];
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // Fills the existing array in place. A caller that kept a reference to ErrorMask sees
            // the new values without re-reading the property.
            for (int i = 0; i < ErrorMask.Length; i++)
            {
                ErrorMask[i] = bufferRead.ReadByte();
            }
            // The result of base.OnReceiverCommand is returned after the 12 bytes are read, rather
            // than a plain true.
            return base.OnReceiverCommand(bufferRead);
        }
    }
    /// <summary>
    /// The wire layout totals 37 bytes when MotorModel has its default 12 bytes. Year, Month and
    /// PolsePairs take 1 byte each, nine Int16 fields take 18, MotorModel takes 12, and Angle and
    /// SetSpeed take 2 each.
    /// </summary>
    [CommuicationCommand(Text = "写入电机序列号")]
    public class WriteMotorSnDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Year { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Month { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Number { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 MaxSpeedx1_2 { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Current { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Torque { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 MaxTorque { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Inertia { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Bemf { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Resistance { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Inductance { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 PolsePairs { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Angle { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 SetSpeed { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Byte[] MotorModel { get; set; }
        public WriteMotorSnDataBlock()
            : base(37, 1, 0, CommunicationCodes.SetMotorSn, true)
        {
            this.MotorModel = new Byte[12];
            // Both timeouts are raised to 3 * 1000 for this block only, and WriteDriverSnDataBlock
            // does the same. The base value is not changed.
            this.ReadTimeout = 3 * 1000;
            this.WriteTimeout = 3 * 1000;
        }
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // The properties are Int32 but travel as narrower types, and the casts keep only the
            // low bits. A Year of 300 is sent as 44 (300 - 256).
            bufferWrite.WriteByte((byte)this.Year);
            bufferWrite.WriteByte((byte)this.Month);
            // Int16 casts wrap outside -32768..32767. For example, 40000 is sent as -25536 (40000
            // - 65536).
            bufferWrite.WriteInt16((Int16)this.Number);
            bufferWrite.WriteInt16((Int16)this.MaxSpeedx1_2);//MaxSpeedx1_2
            bufferWrite.WriteInt16((Int16)this.Current);
            bufferWrite.WriteInt16((Int16)this.Torque);
            bufferWrite.WriteInt16((Int16)this.MaxTorque);
            bufferWrite.WriteInt16((Int16)this.Inertia);
            bufferWrite.WriteInt16((Int16)this.Bemf);
            bufferWrite.WriteInt16((Int16)this.Resistance);
            bufferWrite.WriteInt16((Int16)this.Inductance);
            // The wire order differs from the declaration order: PolsePairs comes before the
            // MotorModel bytes, and Angle and SetSpeed follow them.
            bufferWrite.WriteByte((byte)this.PolsePairs);
            for (int i = 0; i < MotorModel.Length; i++)
            {
                bufferWrite.WriteByte(MotorModel[i]);
            }
            bufferWrite.WriteInt16((Int16)this.Angle);
            bufferWrite.WriteInt16((Int16)this.SetSpeed);
        }
    }
    /// <summary>
    /// Three Int16 values and a 16-byte model field give 2+2+2+16 = 22 bytes sent, with no reply
    /// payload.
    /// </summary>
    [CommuicationCommand(Text = "写入驱动器序列号")]
    public class WriteDriverSnDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 MakeNumber { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Date { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int32 Number { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Byte[] DriverModel { get; set; }
        public WriteDriverSnDataBlock()
            : base(22, 1, 0, CommunicationCodes.SetDriverSn, true)
        {
            this.DriverModel = new Byte[16];
            this.ReadTimeout = 3 * 1000;
            this.WriteTimeout = 3 * 1000;
        }
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // Int32 values are cut down to Int16, so anything outside the Int16 range wraps as in
            // WriteMotorSnDataBlock.
            bufferWrite.WriteInt16((Int16)this.MakeNumber);
            bufferWrite.WriteInt16((Int16)this.Date);
            bufferWrite.WriteInt16((Int16)this.Number);
            // Writes every byte of DriverModel. The 22 in the constructor holds only while the
            // array keeps its 16-byte length.
            for (int i = 0; i < DriverModel.Length; i++)
            {
                bufferWrite.WriteByte(DriverModel[i]);
            }
        }
    }
    /// <summary>
    /// Sends the 20 bytes of RegData as they are, with no reply payload.
    /// </summary>
    [CommuicationCommand(Text = "驱动器注册")]
    public class DriverRegisterDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Send)]
        public Byte[] RegData { get; set; }
        public DriverRegisterDataBlock()
            : base(20, 1, 0, CommunicationCodes.DriverRegister, true)
        {
            this.RegData = new Byte[20];
        }
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            for (int i = 0; i < RegData.Length; i++)
            {
                bufferWrite.WriteByte(RegData[i]);
            }
        }
    }

    /// <summary>
    /// One byte sent, no reply payload.
    /// </summary>
    [CommuicationCommand(Text = "获取、开放执行权限")]
    public class CaptureExecutePermissionsDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Send)]
        public Boolean Capture { get; private set; }
        public CaptureExecutePermissionsDataBlock()
            : base(1, 1, 0, CommunicationCodes.CaptureExecutePermissions, true)
        {
        }
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // The flag is encoded as 1 for true and 0 for false.
            bufferWrite.WriteByte((byte)(this.Capture ? 1 : 0));
        }
    }

    /// <summary>
    /// Sends four single-byte protocol parameters in the order T1, T2, T6, RTY, with no reply
    /// payload.
    /// </summary>
    [CommuicationCommand(Text = "RS232通信协议参数的设定")]
    public class RS232CommnuicationProtocolParameterDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Send)]
        public byte T1 { get; private set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public byte T2 { get; private set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public byte T6 { get; private set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public byte RTY { get; private set; }
        public RS232CommnuicationProtocolParameterDataBlock()
            : base(4, 1, 0, CommunicationCodes.RS232CommnuicationProtocolParameter, true)
        {
        }
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(this.T1);
            bufferWrite.WriteByte(this.T2);
            bufferWrite.WriteByte(this.T6);
            bufferWrite.WriteByte(this.RTY);
        }
    }
    /// <summary>
    /// Same four-byte layout and order as the RS232 block, under the RS485 code.
    /// </summary>
    [CommuicationCommand(Text = "RS485通信协议参数的设定")]
    public class RS485CommnuicationProtocolParameterDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Send)]
        public byte T1 { get; private set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public byte T2 { get; private set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public byte T6 { get; private set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public byte RTY { get; private set; }
        public RS485CommnuicationProtocolParameterDataBlock()
            : base(4, 1, 0, CommunicationCodes.RS485CommnuicationProtocolParameter, true)
        {
        }
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(this.T1);
            bufferWrite.WriteByte(this.T2);
            bufferWrite.WriteByte(this.T6);
            bufferWrite.WriteByte(this.RTY);
            // Unlike the RS232 block, this one calls base.OnSendCommand after writing its four
            // bytes.
            base.OnSendCommand(bufferWrite);
        }
    }
    /// <summary>
    /// One request byte goes out and one status byte comes back, hence (1, 2).
    /// </summary>
    [CommuicationCommand(Text = "编码器计数清零")]
    public class EncoderCountClearDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Send)]
        public Byte Request { get; set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Byte Status { get; set; }
        public EncoderCountClearDataBlock()
            : base(1, 2, 0, CommunicationCodes.EncoderCountClear, true)
        {
        }
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(this.Request);
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.Status = bufferRead.ReadByte();
            return true;
        }
    }

    /// <summary>
    /// Sends one byte and reads one status byte back, hence (1, 2).
    /// </summary>
    [CommuicationCommand(Text = "零漂调整")]
    public class AnalogAdujustDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Send)]
        public Byte SerialNumber { get; set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Byte Status { get; set; }
        /// <summary>
        /// Has no CommuicationDirection attribute and is not read or written by this class's send
        /// or receive methods.
        /// </summary>
        public Int32 ErrorCode { get; set; }
        public AnalogAdujustDataBlock()
            : base(1, 2, 0, CommunicationCodes.AnalogQuantityAdjust, true)
        {
        }
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(this.SerialNumber);
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.Status = bufferRead.ReadByte();
            return true;
        }
    }

    /// <summary>
    /// The reply is two bytes, a control mode and a status bit set, decoded into separate flags and
    /// a direction.
    /// </summary>
    [CommuicationCommand(Text = "开始读取状态")]
    public class ReadStatusDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Boolean IsTorqueLimit { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Boolean IsDBPermissibleSpeed { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Direction MotorDirection { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public ControlMode ControlMode { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public StatusKind ReadStatusKind { get; private set; }
        public ReadStatusDataBlock()
            : base(0, 3, 0, CommunicationCodes.ReadStatus, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // The control mode byte comes first, so the status byte must be read second.
            this.ControlMode = (ControlMode)bufferRead.ReadByte();
            StatusKind tStatusKind = (StatusKind)bufferRead.ReadByte();
            this.ReadStatusKind = tStatusKind;
            // Bit 0 sets the torque-limit flag and bit 1 sets the DB-speed flag. Both flags are
            // reset on every read.
            this.IsTorqueLimit = false;
            this.IsDBPermissibleSpeed = false;
            if ((tStatusKind & StatusKind.TorqueLimit) == StatusKind.TorqueLimit)
            {
                this.IsTorqueLimit = true;
            }
            if ((tStatusKind & StatusKind.DBPermissibleSpeed) == StatusKind.DBPermissibleSpeed)
            {
                this.IsDBPermissibleSpeed = true;
            }
            // Direction is reset to None on each read, so a status with neither rotation bit set
            // reports None instead of the previous direction.
            this.MotorDirection = Direction.None;
            if ((tStatusKind & StatusKind.MotorNegativeRotation) == StatusKind.MotorNegativeRotation)
            {
                this.MotorDirection = Direction.Negative;

            }
            // The positive check runs after the negative one. If both rotation bits are set,
            // MotorDirection ends up Positive.
            if ((tStatusKind & StatusKind.MotorPositiveRotation) == StatusKind.MotorPositiveRotation)
            {
                this.MotorDirection = Direction.Positive;
            }
            // The result of base.OnReceiverCommand is returned instead of a plain true.
            return base.OnReceiverCommand(bufferRead);
        }
    }

    /// <summary>
    /// Reads one Int32 counter, so the second argument is 5.
    /// </summary>
    [CommuicationCommand(Text = "用从起始点的绝对座标发送指令的当前位置")]
    public class ReadInstructionPulseCounterDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Counter { get; private set; }
        public ReadInstructionPulseCounterDataBlock()
            : base(0, 5, 0, CommunicationCodes.ReadInstructionPulseCounter, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.Counter = bufferRead.ReadInt32();
            return true;
        }
    }
    /// <summary>
    /// Same single-Int32 layout as the instruction pulse counter, under the feedback counter code.
    /// </summary>
    [CommuicationCommand(Text = "用从起始点的绝对座标发送反馈脉冲计数器的当前位置")]
    public class ReadFeedbackPulseCounterDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Counter { get; private set; }
        public ReadFeedbackPulseCounterDataBlock()
            : base(0, 5, 0, CommunicationCodes.ReadFeedbackPulseCounter, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.Counter = bufferRead.ReadInt32();
            return true;
        }
    }

    /// <summary>
    /// Four Int16 values make 8 bytes, hence 9. Unlike most blocks here, these properties carry no
    /// CommuicationDirection attribute.
    /// </summary>
    [CommuicationCommand(Text = "读取驱动器负载/电源电压/温度")]
    public class ReadDriverLVTDataBlock : DataBlock
    {
        public short LoadRate { get; private set; }  //驱动器负载率
        public short RebirthLoadRate { get; private set; }  //再生负载率

        public short SupplyVoltage { get; private set; }  //供电电压
        public short DriverTemperature { get; private set; } //驱动器温度
        public ReadDriverLVTDataBlock()
            : base(0, 9, 0, CommunicationCodes.ReadDriverLVT, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.LoadRate = bufferRead.ReadInt16();  //驱动器负载率
            this.RebirthLoadRate = bufferRead.ReadInt16();  //再生负载率
            this.SupplyVoltage = bufferRead.ReadInt16();  //供电电压
            this.DriverTemperature = (short)bufferRead.ReadInt16(); //驱动器温度
            // The result of base.OnReceiverCommand is returned after the four values are read.
            return base.OnReceiverCommand(bufferRead);
        }
    }
    /// <summary>
    /// Reads one Int16 speed value, 2 bytes, hence 3.
    /// </summary>
    [CommuicationCommand(Text = "开始读取当前速度")]
    public class ReadSpeedDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int16 Data { get; private set; }
        public ReadSpeedDataBlock()
            : base(0, 3, 0, CommunicationCodes.ReadSpeed, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.Data = bufferRead.ReadInt16();
            return true;
        }
    }

    /// <summary>
    /// Same one-Int16 layout as ReadSpeedDataBlock, under the torque code.
    /// </summary>
    [CommuicationCommand(Text = "开始读取当前转矩指令")]
    public class ReadTorqueDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int16 Data { get; private set; }
        public ReadTorqueDataBlock()
            : base(0, 3, 0, CommunicationCodes.ReadTorque, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.Data = bufferRead.ReadInt16();
            return true;
        }
    }
    /// <summary>
    /// Two Int32 values are read in order, the command offset first and then the encoder offset, 8
    /// bytes in all.
    /// </summary>
    [CommuicationCommand(Text = "开始读取当前的偏差计数器值")]
    public class ReadDeviationDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 CommandPositionOffset { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 EncoderPositionOffset { get; private set; }
        public ReadDeviationDataBlock()
            : base(0, 9, 0, CommunicationCodes.ReadDeviation, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.CommandPositionOffset = bufferRead.ReadInt32();
            this.EncoderPositionOffset = bufferRead.ReadInt32();
            return true;
        }
    }
    /// <summary>
    /// An Int32 and an Int16 make 6 bytes, hence 7. Both are exposed as BitVector32 so single bits
    /// can be tested.
    /// </summary>
    [CommuicationCommand(Text = "各输入信号的逻辑依照参数上的分配设定")]
    public class ReadInputPortBitDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public BitVector32 Ports { get; private set; }//Int32
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public BitVector32 PhysicalValue { get; private set; }//Int16
        public ReadInputPortBitDataBlock()
            : base(0, 7, 0, CommunicationCodes.ReadInputPortBit, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.Ports = new BitVector32(bufferRead.ReadInt32());
            // The Int16 is sign-extended to int. A raw 0x8001 (-32767) therefore also sets bits 16
            // to 31 in PhysicalValue, not only bits 0 and 15.
            this.PhysicalValue = new BitVector32((int)bufferRead.ReadInt16());
            return true;
        }
    }
    /// <summary>
    /// Reads an Int32, an Int16 and a second Int16, 8 bytes in all, hence 9.
    /// </summary>
    [CommuicationCommand(Text = "各输入信号的逻辑依照参数上的分配设定")]
    public class ReadOutputPortBitDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public BitVector32 OutputPort { get; private set; }//Int32
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public BitVector32 PhysicalValue { get; private set; }//Int16
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Warning { get; private set; }
        public ReadOutputPortBitDataBlock()
            : base(0, 9, 0, CommunicationCodes.ReadOutputPortBit, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.OutputPort = new BitVector32(bufferRead.ReadInt32());
            this.PhysicalValue = new BitVector32((int)bufferRead.ReadInt16());
            // The Int16 warning is sign-extended into the Int32 property, so a raw 0xFFFF reads as
            // -1.
            this.Warning = bufferRead.ReadInt16();
            return true;
        }
    }
    /// <summary>
    /// One enable byte plus an Int16 port value make the 3 bytes sent.
    /// </summary>
    [CommuicationCommand(Text = "强制输出端口")]
    public class ForceOutputDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Send)]
        public Boolean Enable { get; set; }
        [CommuicationDirection(CommuicationDirection.Send)]
        public Int16 PortValue { get; set; }
        public ForceOutputDataBlock()
            : base(3, 1, 0, CommunicationCodes.ForceOutput, true)
        {
        }
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // The enable flag becomes 1 or 0 and is written before the port value.
            if (this.Enable)
            {
                bufferWrite.WriteByte(1);
            }
            else
            {
                bufferWrite.WriteByte(0);
            }
            bufferWrite.WriteInt16(this.PortValue);
        }
    }

    /// <summary>
    /// Reads 1+1+4+4+1+1+2 = 14 bytes, hence 15. The order below is the wire order.
    /// </summary>
    [CommuicationCommand(Text = "开始读取状态、输入信号、输出信号")]
    public class ReadStatusInputOutputDataBlock : DataBlock
    {
        /// <summary>
        /// ControlModel and DriverStatus are read from the reply like the others, but they carry no
        /// CommuicationDirection attribute.
        /// </summary>
        public Byte ControlModel { get; private set; }

        public Byte DriverStatus { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 LogicInputValue { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 LogicOutputValue { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Byte MainErrorCode { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Byte SecondaryErrorCode { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int16 Warnning { get; private set; }
        public ReadStatusInputOutputDataBlock()
            : base(0, 15, 0, CommunicationCodes.ReadStatusInputOutput, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.ControlModel = bufferRead.ReadByte();
            this.DriverStatus = bufferRead.ReadByte();
            this.LogicInputValue = bufferRead.ReadInt32();
            this.LogicOutputValue = bufferRead.ReadInt32();
            this.MainErrorCode = bufferRead.ReadByte();
            this.SecondaryErrorCode = bufferRead.ReadByte();
            this.Warnning = bufferRead.ReadInt16();
            return true;
        }
    }

    /// <summary>
    /// Reads two Int16 values, 4 bytes, hence 5. Their properties have no direction attribute.
    /// </summary>
    [CommuicationCommand(Text = "读取模拟输入电压")]
    public class ReadSimuInputVoltageDataBlock : DataBlock
    {
        public Int16 SimuInputValue1 { get; private set; }
        public Int16 SimuInputValue2 { get; private set; }
        public ReadSimuInputVoltageDataBlock()
            : base(0, 5, 0, CommunicationCodes.ReadSimuInputVoltage, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.SimuInputValue1 = bufferRead.ReadInt16();
            this.SimuInputValue2 = bufferRead.ReadInt16();
            return true;
        }
    }
    /// <summary>
    /// Reads Int16 id, Int16 status, then a 48-bit position split into an Int32 low part and an
    /// Int16 high part: 10 bytes, hence 11.
    /// </summary>
    [CommuicationCommand(Text = "开始读取外部光栅尺")]//ReadExternalGrating
    public class ReadExternalGratingDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int16 EncoderId { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int16 ExternalGratingStatus { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int64 AbsolutePosition { get; private set; }
        public ReadExternalGratingDataBlock()
            : base(0, 11, 0, CommunicationCodes.ReadExternalGrating, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.EncoderId = bufferRead.ReadInt16();
            this.ExternalGratingStatus = bufferRead.ReadInt16();
            // Casting to UInt32 before widening keeps the low 32 bits from being sign-extended. A
            // raw -1 becomes 4294967295.
            Int64 data1 = (UInt32)bufferRead.ReadInt32();
            // The high part is widened from Int16 with its sign, so the combined position keeps
            // the sign of the 48-bit value.
            Int64 data2 = bufferRead.ReadInt16();
            // Shift binds tighter than OR, so this is data1 | (data2 << 32). With a low part of
            // 4294967295 and a high part of 1 it gives 8589934591. With a high part of -1 the
            // result is -1.
            this.AbsolutePosition = data1 | data2 << 32;
            return true;
        }
    }
    /// <summary>
    /// Reads Int16 id, Int16 status, Int32 Lap and an Int16 multi-turn count, 10 bytes, hence 11.
    /// </summary>
    [CommuicationCommand(Text = "开始读取绝对式编码器")]//ReadAbsoluteEncoder
    public class ReadAbsoluteEncoderDataBlock : DataBlock
    {
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int16 EncoderId { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int16 Status { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 Lap { get; private set; }
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 MultiTurn { get; private set; }
        public ReadAbsoluteEncoderDataBlock()
            : base(0, 11, 0, CommunicationCodes.ReadAbsoluteEncoder, false)
        {
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.EncoderId = bufferRead.ReadInt16();
            this.Status = bufferRead.ReadInt16();
            this.Lap = bufferRead.ReadInt32();
            // The ushort cast keeps MultiTurn in 0..65535, so a raw -1 is reported as 65535 rather
            // than -1.
            this.MultiTurn = (ushort)bufferRead.ReadInt16();
            return true;
        }
    }
    #endregion
}
