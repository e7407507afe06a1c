/*
 * Defines the request and reply frames for the servo driver's RS232 commands, one DataBlock or
 * DataBlock2 subclass per command. Each constructor hands the base two payload sizes and a command
 * code. In each class here, the first size equals the bytes its OnSendCommand itself writes, and
 * the second is one more than the bytes its OnReceiverCommand itself reads. OnSendCommand writes
 * the request properties into IBufferWrite in a fixed wire order. OnReceiverCommand reads reply
 * fields from IBufferRead in the same strict order, so the properties act as request input and
 * then as reply output. The waveform blocks must be used in order: configure the start block, then
 * copy its channel layout with SetWaveAddress before a data reply is parsed.
 */
using System;
using System.Linq;
using ServoDriverRS232;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace ServoDriverRS232
{
    [CommuicationCommand(Text = "开始读取外部光栅尺偏差、脉冲总和")]
    public class ReadExternalGratingAndPulseSumDataBlock : DataBlock
    {
        public ReadExternalGratingAndPulseSumDataBlock()
            : base(0, 9, 0,CommunicationCodes.ReadExternalGratingAndPulseSum,false)
        {
        }

        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public int FeedbackPulseSum { get; private set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public int Deviation { get; private set; }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // The reply is two 32-bit values, pulse sum first and deviation second; swapping these
            // reads would swap the two properties.
            FeedbackPulseSum = bufferRead.ReadInt32();
            Deviation = bufferRead.ReadInt32();
            return true;
        }
    
    }

    #region 分别读写参数
    [CommuicationCommand(Text = "开始分别读取参数")]
    public class ReadParamterDataBlock : DataBlock
    {
        public ReadParamterDataBlock()
            : base(2, 5, 0,CommunicationCodes.ReadParamter,true)
        {
        }

        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int Category { get; set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int No { get; set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public int Value { get; private set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // In C#'s default unchecked context these casts keep only the low 8 bits, so Category
            // 300 would go out as 44; category and number must fit 0–255.
            bufferWrite.WriteByte((byte)Category);
            bufferWrite.WriteByte((byte)No);
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // Value stays at its default 0 until a reply has been parsed.
            Value = bufferRead.ReadInt32();
            return true;
        }

    
    }


    [CommuicationCommand(Text = "读取EEP参数")]
    public class ReadParamterEepDataBlock : DataBlock
    {
        /// <summary>
        /// Same 2-byte request and 4-byte reply layout as ReadParamterDataBlock; only the command
        /// code passed to the base differs.
        /// </summary>
        public ReadParamterEepDataBlock()
            : base(2, 5, 0, CommunicationCodes.ReadParamterEep,true)
        {
 
        }

        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int Category { get; set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int No { get; set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public int Value { get; private set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte((byte)Category);
            bufferWrite.WriteByte((byte)No);
        }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            Value = bufferRead.ReadInt32();
            return true;
        }

    }

    [CommuicationCommand(Text="开始分别写入参数")]
    public class ParamterWriteDataBlock : DataBlock
    {
        public ParamterWriteDataBlock()
            : base(6, 1, 0,CommunicationCodes.WriteParamter,true)
        {
        }

        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int Category { get; set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int No { get; set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int Value { get; set; }

        /// <summary>
        /// The request is a category byte, a number byte and the 32-bit value, 6 bytes in all; no
        /// reply data is parsed, so the base is told only one byte comes back.
        /// </summary>
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte((byte)Category);
            bufferWrite.WriteByte((byte)No);
            bufferWrite.WriteInt32(Value);
        }
    }

    [CommuicationCommand(Text = "参数写入EEPROM")]
    public class ParamterFlushToEepromDataBlock : DataBlock
    {
        public ParamterFlushToEepromDataBlock()
            : base(0, 1, 0, CommunicationCodes.ParamterFlushToEeprom, false)
        {
            // Sets both read and write timeouts to 3000 in place of whatever the base constructor
            // set.
            this.ReadTimeout = 3000;
            this.WriteTimeout = 3000;
        }
    }



    #endregion

    /// <summary>
    /// 参考S:>EC>RS232协议>DataFlowDefine>ParameterSetup.xls 工作表ReadParameterByAddr
    /// </summary>
    public class ReadParameterByAddressDataBlock : DataBlock
    {
        public ReadParameterByAddressDataBlock()
            : base(5, 5, 0,CommunicationCodes.ReadParameterByAddr,true)
        {

        }


        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public byte PrType { get; set; }
        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int Address { get; set; }
        [CommuicationDirectionAttribute(CommuicationDirection.SendAndReceiver)]
        public int Value { get; set; }

        /// <summary>
        /// PrType goes out as one byte and Address as a full 32-bit value, 5 bytes in all.
        /// </summary>
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(this.PrType);
            bufferWrite.WriteInt32(this.Address);
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // Only Value is read back; PrType and Address keep the values set before sending.
            Value = bufferRead.ReadInt32();
            return true;
        }
    }

    /// <summary>
    /// 参考S:>EC>RS232协议>DataFlowDefine>ParameterSetup.xls 工作表WriteParameterByAddr
    /// </summary>
    public class WriteParameterByAddressDataBlock : DataBlock
    {
        public WriteParameterByAddressDataBlock()
            : base(9, 1, 0,CommunicationCodes.WriteParameterByAddr,true)
        {
        }


        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public byte PrType { get; set; }
        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int Address { get; set; }
        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int Value { get; set; }


        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(this.PrType);
            bufferWrite.WriteInt32(this.Address);
            bufferWrite.WriteInt32(Value);
        }

    }


    #region 参数属性

    [CommuicationCommand(Text = "参数属性的个别读出")]
    public class ParamterPropertyDataBlock : DataBlock
    {
        public ParamterPropertyDataBlock()
            : base(2, 17, 0,CommunicationCodes.ReadParamterProperty,true)
        {
        }

        [CommuicationDirectionAttribute(CommuicationDirection.SendAndReceiver)]
        public int Category { get; set; }

        [CommuicationDirectionAttribute(CommuicationDirection.SendAndReceiver)]
        public int No { get; set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public int Value { get; private set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public int Max { get; private set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public int Min { get; private set; }


        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public BitVector32 Property { get; private set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte((byte)Category);
            bufferWrite.WriteByte((byte)No);
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // The reply first echoes category and number, which overwrite the ones sent. On the
            // wire Min comes before Max, the reverse of their declaration order.
            Category = bufferRead.ReadByte();
            No = bufferRead.ReadByte();
            Value = bufferRead.ReadInt32();
            Min = bufferRead.ReadInt32();
            Max = bufferRead.ReadInt32();
            // The last two bytes are a 16-bit flag word wrapped in a BitVector32 so single bits
            // can be tested with a mask.
            Property = new BitVector32(bufferRead.ReadInt16());
            return true;
        }
    }



    [CommuicationCommand(Text = "参数属性的复数读出")]
    public class ReadMultiplePropertyParamterDataBlock : DataBlock
    {
        public ReadMultiplePropertyParamterDataBlock()
            : base(16, 129, 0,CommunicationCodes.ReadMultiplePropertyParamter,true)
        {
            // Eight slots are fixed by the sizes: 8 × 2 bytes sent = 16, and 8 × 16 bytes read =
            // 128. The caller fills CategoryNo before sending.
            this.CategoryNo = new ParameterCategoryNo[8];
            this.Properties = new ParameterProperty[8];
        }

        [CommuicationDirectionAttribute(CommuicationDirection.SendAndReceiver)]
        public ParameterCategoryNo[] CategoryNo { get; private set; }

        [CommuicationDirectionAttribute(CommuicationDirection.SendAndReceiver)]
        public ParameterProperty[] Properties { get; private set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // All eight entries are sent whatever they hold, so unused slots still go out.
            foreach (ParameterCategoryNo t in CategoryNo)
            {
                bufferWrite.WriteByte((byte)t.Category);
                bufferWrite.WriteByte((byte)t.No);
            }
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // Each 16-byte record is category, number, value, min, max and flags. The bound comes
            // from Properties but CategoryNo is indexed too, so both arrays must keep the same
            // length.
            for (int i = 0; i < Properties.Length; i++)
            {
                // The echoed pair replaces the category and number that were sent.
                CategoryNo[i].Category = bufferRead.ReadByte();
                CategoryNo[i].No = bufferRead.ReadByte();
                Properties[i].Value = bufferRead.ReadInt32();
                Properties[i].Min = bufferRead.ReadInt32();
                Properties[i].Max = bufferRead.ReadInt32();
                Properties[i].Property = new BitVector32(bufferRead.ReadInt16());
            }

            return true;
        }

    }


    [CommuicationCommand(Text = "参数的复数写入")]
    public class WriteMultipleParamterDataBlock : DataBlock
    {
        public WriteMultipleParamterDataBlock()
            : base(48, 17, 0,CommunicationCodes.WriteMultipleParamter,true)
        {
            // 48 = 8 records × (1 + 1 + 4) bytes sent; 17 covers 8 × 2 echoed bytes plus one.
            this.CategoryNoValue = new CategoryNoValue[8];
        }

        [CommuicationDirectionAttribute(CommuicationDirection.SendAndReceiver)]
        public CategoryNoValue[] CategoryNoValue { get; private set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // The caller fills all eight entries; each goes out as a category byte, a number byte
            // and a 32-bit value.
            foreach (CategoryNoValue t in this.CategoryNoValue)
            {
                bufferWrite.WriteByte((byte)t.Category);
                bufferWrite.WriteByte((byte)t.No);
                bufferWrite.WriteInt32(t.Value);
            }
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // Each entry is rebuilt from the echoed category and number with Value 0, so the
            // values the caller wrote are gone once the reply is parsed.
            Array.Clear(this.CategoryNoValue, 0, this.CategoryNoValue.Length);

            for (int i = 0; i < this.CategoryNoValue.Length; i++)
            {
                int category = bufferRead.ReadByte();
                int no = bufferRead.ReadByte();
                this.CategoryNoValue[i] = new CategoryNoValue()
                                     {
                                         Category = category,
                                         No = no,
                                         Value = 0
                                     };
            }
            return true;
        }
    }



    [CommuicationCommand(Text = "参数恢复出厂设置")]
    public class SetDefaultParameterDataBlock : DataBlock
    {
        public SetDefaultParameterDataBlock()
            : base(1, 1, 0,CommunicationCodes.SetdefaultParameter,true)
        {
            // Sets the same 3000 read and write timeouts as ParamterFlushToEepromDataBlock.
            this.ReadTimeout = 3000;
            this.WriteTimeout = 3000;

        }
        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public bool ResetAll { get; set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // The flag travels as a single byte: 1 when ResetAll is true, otherwise 0.
            if (this.ResetAll)
            {
                bufferWrite.WriteByte(1);
            }
            else
            {
                bufferWrite.WriteByte(0);
            }
        }

    }

    #endregion


    #region 参数EEP\DEF


    [CommuicationCommand(Text = "参数EEP值复数读出")]
    public class ReadMultipleParamterEepDataBlock : DataBlock
    {
        public ReadMultipleParamterEepDataBlock()
            : base(32, 97, 0, CommunicationCodes.ReadMultipleParamterEep,true)
        {
            // Sixteen pairs give 16 × 2 = 32 bytes out and 16 × (2 + 4) = 96 bytes in.
            this.CategoryNo = new ParameterCategoryNo[16];
            this.EepValue = new int[16];
        }

        [CommuicationDirectionAttribute(CommuicationDirection.SendAndReceiver)]
        public ParameterCategoryNo[] CategoryNo { get; private set; }

        [CommuicationDirectionAttribute(CommuicationDirection.SendAndReceiver)]
        public int[] EepValue { get; private set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            foreach (ParameterCategoryNo t in this.CategoryNo)
            {
                bufferWrite.WriteByte((byte)t.Category);
                bufferWrite.WriteByte((byte)t.No);
            }
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // The bound is CategoryNo.Length but EepValue is indexed too, so both arrays must stay
            // 16 long. Each record is category byte, number byte, then the 32-bit value.
            for (int i = 0; i < this.CategoryNo.Length; i++)
            {
                this.CategoryNo[i].Category = bufferRead.ReadByte();
                this.CategoryNo[i].No = bufferRead.ReadByte();
                this.EepValue[i] = bufferRead.ReadInt32();
            }
            return true;
        }

       
    }

    [CommuicationCommand(Text = "参数DEF值复数读出")]
    public class ReadMultipleParamterDefDataBlock : DataBlock
    {
        public ReadMultipleParamterDefDataBlock()
            : base(32, 97, 0,CommunicationCodes.RendMuitipleParameterDef,true)
        {
            // Same layout as the EEP block: 16 pairs out, 16 six-byte records back, with the
            // values going to DefValue.
            this.CategoryNo = new ParameterCategoryNo[16];
            this.DefValue = new int[16];
        }

        [CommuicationDirectionAttribute(CommuicationDirection.SendAndReceiver)]
        public ParameterCategoryNo[] CategoryNo { get; private set; }

        [CommuicationDirectionAttribute(CommuicationDirection.SendAndReceiver)]
        public int[] DefValue { get; private set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            foreach (ParameterCategoryNo t in this.CategoryNo)
            {
                bufferWrite.WriteByte((byte)t.Category);
                bufferWrite.WriteByte((byte)t.No);
            }
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            for (int i = 0; i < this.CategoryNo.Length; i++)
            {
                this.CategoryNo[i].Category = bufferRead.ReadByte();
                this.CategoryNo[i].No = bufferRead.ReadByte();
                this.DefValue[i] = bufferRead.ReadInt32();
            }
            return true;
        }
    

    }


    #endregion

    #region 警报

    [CommuicationCommand(Text = "开始读取当前警报数据")]
    public class AlarmDataBlock : DataBlock
    {
        public AlarmDataBlock()
            : base(0, 3, 0,CommunicationCodes.ReadAlarm,false)
        {
        }
        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public int Major { get; private set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public int Minor { get; private set; }
        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // Two single-byte codes, major then minor.
            Major = bufferRead.ReadByte();
            Minor = bufferRead.ReadByte();
            return true;
        }
    }

    [CommuicationCommand(Text = "开始批量读取警报历史记录")]
    public class ReadAlarmHistoryDataBlock : DataBlock
    {
        public ReadAlarmHistoryDataBlock()
            : base(0, 29, 0,CommunicationCodes.ReadAlarmHistory,false)
        {
            // Fourteen entries × 2 bytes = 28 bytes read, the 29 passed to the base less one.
            this.History = new AlarmHistoryNumber[14];
        }

        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public AlarmHistoryNumber[] History { get; private set; }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            for (int i = 0; i < this.History.Length; i++)
            {
                // Major must be read before minor to keep each pair aligned. Each entry is
                // replaced, so the array holds only the latest reply.
                int major = bufferRead.ReadByte();
                int minor = bufferRead.ReadByte();
                this.History[i] = new AlarmHistoryNumber()
                                      {
                                          Major = major,
                                          Minor = minor
                                      };
            }
            return true;
        }
    }

    /// <summary>
    /// 清除警报历史记录10H#
    /// </summary>
    [CommuicationCommand(Text = "清除警报历史记录")]
    public class ClearAlarmHistoryDataBlock : DataBlock
    {
        /// <summary>
        /// No payload either way; the command code alone makes the request.
        /// </summary>
        public ClearAlarmHistoryDataBlock()
            : base(0, 1, 0,CommunicationCodes.ClearAlarmHistory,false)
        {
        }
    }

    /// <summary>
    /// 解除警报（8EH）
    /// </summary>
    [CommuicationCommand(Text = "解除警报")]
    public class RemoveAlarmDataBlock : DataBlock
    {
        public RemoveAlarmDataBlock()
            : base(0, 1, 0,CommunicationCodes.RemoveAlarm,false)
        {
        }
    }
    #endregion

    /// <summary>
    /// 清除绝对位置数据（38H）
    /// </summary>
    [CommuicationCommand(Text = "清除绝对位置数据")]
    public class ClearAbsolutePositionDataBlock : DataBlock
    {
        /// <summary>
        /// Like the alarm-clearing blocks, this sends only the command code and parses no reply
        /// data.
        /// </summary>
        public ClearAbsolutePositionDataBlock()
            : base(0, 1, 0,CommunicationCodes.ClearAbsolutePosition,false)
        {
        }
    }

    #region 波形监视

    /// <summary>
    /// 波形监视开始指令（86H）
    /// </summary>
    public class WaveformStartOrStopMonitorDataBlock : DataBlock
    {
        public WaveformStartOrStopMonitorDataBlock()
            : base(22, 1, 0,CommunicationCodes.WaveformStartOrStopMonitor,true)
        {
            // 22 bytes = action byte + interval byte + 4 channels × (4-byte address + 1-byte bit
            // width).
            this.TotalDataBits = 64;
            this.Address = new int[4];
            // DataBits is sized from Address so the send loop can index both arrays as parallel
            // channels.
            this.DataBits = new int[this.Address.Length];
        }

        public readonly int TotalDataBits;

        public WaveformCollectAction CollectAction { get; set; }
        public Int32 SamplingInterval { get; set; }

        public Int32[] Address { get; private set; }

        public Int32[] DataBits { get; private set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte((byte)CollectAction);
            // SamplingInterval is an Int32, but only its low byte is sent.
            bufferWrite.WriteByte((byte)SamplingInterval);
            for (int i = 0; i < Address.Length; i++)
            {
                bufferWrite.WriteInt32(Address[i]);
                // SetWaveAddress later reads this width; a width of 32 makes the channel take two
                // wave slots.
                bufferWrite.WriteByte((byte)DataBits[i]);
            }
            base.OnSendCommand(bufferWrite);
        }
    }

    /// <summary>
    /// 波形监视发送接收监视数据（87H）
    /// </summary>
    public class WaveformSendReviceMonitorDataDataBlock : DataBlock
    {
        /// <summary>
        /// Four channel slots share one frame of at most 100 16-bit samples. The reply size is 100
        /// × 2 data bytes + 4 size bytes + 1.
        /// </summary>
        private const int waveMaxCount = 4;
        private const int waveMaxLength = 100;
        public WaveformSendReviceMonitorDataDataBlock() :
            base(0, waveMaxLength * 2 + waveMaxCount + 1,0,CommunicationCodes.WaveformSendReviceMonitorData,false)
        {
            this.WaveItem = new WaveItemFormat[waveMaxCount];
            for (int i = 0; i < waveMaxCount; i++)
            { 
                // WaveItemFormat is a struct, so indexing the array changes the element itself;
                // copying an element into a local first would leave the array unchanged.
                WaveItem[i].Data = new Int32[waveMaxLength];
            }
        }

        public WaveItemFormat[] WaveItem { get; private set; }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            for (int i = 0; i < waveMaxCount; i++)
            {
                // Integer division drops an odd trailing byte, so a count of 41 gives 20 points.
                this.WaveItem[i].Size = bufferRead.ReadByte()/2;//160表示有80个点的数据
                // The cap of 100 points keeps the loop below inside Data, which holds only 100
                // entries.
                if (this.WaveItem[i].Size > waveMaxLength)
                {
                    this.WaveItem[i].Size = waveMaxLength;
                }
            }

            for (int i = 0; i < waveMaxCount; i++)
            {
                // Channels follow one another in slot order, each giving Size consecutive samples.
                for (int t = 0; t < this.WaveItem[i].Size; t++)
                {
                    this.WaveItem[i].Data[t] = bufferRead.ReadInt16();//Int16  -32768~32767
                }
            }
            // The frame always holds 100 samples, so the unused tail must be read off to keep
            // later reads aligned. Sizes 80 and 20 leave nothing to skip, while sizes 40 and 20
            // leave 40 samples. If the sizes add up past 100, nothing is skipped.
            int size = 0;
            for (int i = 0; i < this.WaveItem.Length; i++)
            {
                size += this.WaveItem[i].Size;
            }

            for (int i = size; i < waveMaxLength; i++)//100 个数据的总长度
            {
                bufferRead.ReadInt16();
            }

            //对于4个字节数据进行组合
            for (int i = 0; i < waveMaxCount; i++)
            {
                // A 32-bit channel keeps its low half in slot i and its high half in slot i + 1,
                // both using slot i's Size. The 65535 masks undo the sign extension of ReadInt16,
                // so low -1 (0xFFFF) and high 1 give 0x0001FFFF = 131071 in slot i. DataBits comes
                // only from SetWaveAddress; without that call every width is 0 and no pairs are
                // joined.
                if (this.WaveItem[i].DataBits == 32 && i + 1 < waveMaxCount)
                {
                    for (int t = 0; t < this.WaveItem[i].Size; t++)
                    {
                        this.WaveItem[i].Data[t] = (this.WaveItem[i].Data[t] & 65535) | ((this.WaveItem[i + 1].Data[t] & 65535) << 16);
                    }
                    // Skips the high-half slot so it is not handled as a channel of its own.
                    i++;
                }
 
            }

            return base.OnReceiverCommand(bufferRead);
        }

        /// <summary>
        /// Copies the start block's channel layout into the wave slots; call it before a data reply
        /// is parsed. A 32-bit channel takes two slots, and the second gets Address 0. When the
        /// slots run out, the remaining channels are dropped: widths {32,16,16,16} fill the slots
        /// with channel 0, its high half, channel 1 and channel 2, and channel 3 is not stored.
        /// </summary>
        public void SetWaveAddress(WaveformStartOrStopMonitorDataBlock startInfo)
        {
            int j = 0;
            for (int i = 0; i < startInfo.Address.Length; i++)
            {
                if (j >= WaveItem.Count())
                {
                    return;
                }
                WaveItem[j].Address = startInfo.Address[i];
                WaveItem[j].DataBits = startInfo.DataBits[i];
                if (WaveItem[j].DataBits == 32)
                {
                    // A 32-bit channel that lands in the last slot has no room for its high half,
                    // so it is stored alone. The join loop then leaves it as it is because i + 1 <
                    // 4 fails.
                    if (j + 1 < WaveformSendReviceMonitorDataDataBlock.waveMaxCount)
                    {
                        j++;
                        WaveItem[j].Address = 0;
                    }
                   
                }
                j++;
            }
        }

        #region 波形数据结构

        public struct WaveItemFormat
        {
            public Int32 Address { get; set; }

            public Int32 Size { get; set; }

            public Int32 DataBits { get; set; }

            public Int32[] Data { get; set; }
        }

        #endregion
    }



    /// <summary>
    /// 波形监视触发条件变更指令(96H)
    /// </summary>
    public class WaveformTriggerConditionsDataBlock : DataBlock
    {

        /// <summary>
        /// 25 bytes = three control bytes + two trigger sources × (4-byte address + bit width +
        /// filter + 4-byte level + slope).
        /// </summary>
        public WaveformTriggerConditionsDataBlock()
            : base(25, 1, 0,CommunicationCodes.WaveformTriggerConditions,true)
        {
        }

        public Int32 TriggerPosition { get; set; }
        public Int32 SingleTrigger { get; set; }
        public Int32 TriggerConditions { get; set; }
        public Int32 AddressA { get; set; }
        public Int32 DataBitsA { get; set; }
        public Int32 FilterA { get; set; }
        public Int32 TriggerLevelA { get; set; }
        public Int32 SlopeA { get; set; }
        public Int32 AddressB { get; set; }
        public Int32 DataBitsB { get; set; }
        public Int32 FilterB { get; set; }
        public Int32 TriggerLevelB { get; set; }
        public Int32 SlopeB { get; set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // Every setting except the addresses and trigger levels is cut to its low byte.
            bufferWrite.WriteByte((byte)TriggerPosition);
            bufferWrite.WriteByte((byte)SingleTrigger);
            bufferWrite.WriteByte((byte)TriggerConditions);
            bufferWrite.WriteInt32(AddressA);
            bufferWrite.WriteByte((byte)DataBitsA);
            bufferWrite.WriteByte((byte)FilterA);
            bufferWrite.WriteInt32(TriggerLevelA);
            bufferWrite.WriteByte((byte)SlopeA);
            bufferWrite.WriteInt32(AddressB);
            bufferWrite.WriteByte((byte)DataBitsB);
            bufferWrite.WriteByte((byte)FilterB);
            bufferWrite.WriteInt32(TriggerLevelB);
            bufferWrite.WriteByte((byte)SlopeB);
            base.OnSendCommand(bufferWrite);
        }
    }


    #endregion

    #region 试运行

    /// <summary>
    /// 试运行参数内容建立(90H)
    /// </summary>
    public class SetupTestRunParameter : DataBlock
    {
        /// <summary>
        /// 5 bytes = parameter number byte + 32-bit value.
        /// </summary>
        public SetupTestRunParameter()
            : base(5, 1, 0,CommunicationCodes.TestRunParamSetup,true)
        {
 
        }

        public Int32 ParameterNumber { get; set; }
        public Int32 ParameterValue { get; set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte((byte)this.ParameterNumber);
            bufferWrite.WriteInt32(this.ParameterValue);
            base.OnSendCommand(bufferWrite);
        }
    }

    /// <summary>
    /// 试运行状态读取(92H)
    /// </summary>
    public class ReadTestRunState : DataBlock
    {
        public ReadTestRunState()
            : base(0, 14, 0,CommunicationCodes.TestRunReadState,false)
        {
 
        }

        public Byte Moving { get; set; }
        public Int32 MinPulse { get; set; }
        public Int32 CurrentPulse { get; set; }
        public Int32 MaxPulse { get; set; }


        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // 13 bytes in this order: moving flag byte, then min, current and max pulse as 32-bit
            // values.
            this.Moving = bufferRead.ReadByte();
            this.MinPulse = bufferRead.ReadInt32();
            this.CurrentPulse = bufferRead.ReadInt32();
            this.MaxPulse = bufferRead.ReadInt32();
            return base.OnReceiverCommand(bufferRead);
        }
    }

    /// <summary>
    /// 试运行指令（91H）
    /// </summary>
    public class CommandTestRun : DataBlock
    {
        public CommandTestRun()
            : base(1, 1, 0,CommunicationCodes.TestRunCommand,true)
        {

        }

        public Byte JogCmd { get; set; }


        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(this.JogCmd);
            base.OnSendCommand(bufferWrite);
        }
    }

    /// <summary>
    /// 	试运行窗口关闭(93H)
    /// </summary>
    public class TestRunFormClosed : DataBlock
    {
        public TestRunFormClosed()
            : base(1, 1, 0,CommunicationCodes.TestRunFormClosed,true)
        {
        }

        public Byte OperateCmd { get; set; }
        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(this.OperateCmd);
            base.OnSendCommand(bufferWrite);
        }

    }


    /// <summary>
    /// 参数调整读增益(96H)
    /// </summary>
    public class CommandReadGain : DataBlock
    {

        /// <summary>
        /// The request is class and number bytes; the reply is only the 32-bit value, with no echo.
        /// </summary>
        public CommandReadGain()
            : base(2, 5, 0,CommunicationCodes.ReadGain,true)
        {

        }

        public Byte PrClass { get; set; }
        public Byte PrNum { get; set; }
        public int ParmValue { get; set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(this.PrClass);
            bufferWrite.WriteByte(this.PrNum);
            base.OnSendCommand(bufferWrite);
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.ParmValue = bufferRead.ReadInt32();
            return base.OnReceiverCommand(bufferRead);
        }
    }

    #endregion

    #region 机内频率解析
    public class ReadFrequencyDataBlock : DataBlock
    {
        public ReadFrequencyDataBlock()
            : base(0, 5, 0,CommunicationCodes.ReadFrequency,false)
        { 
        }
        public int Frequency { get; set; }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // The whole reply is one 32-bit frequency value.
            this.Frequency = bufferRead.ReadInt32();
            return base.OnReceiverCommand(bufferRead);
        }

    
    }

    public class ReadFftDataDataBlock : DataBlock
    {
        public const int FrameMaxLength = 25;
        /// <summary>
        /// 107 = 1 type + 1 status + 2 start + 2 end + 25 × 4 sample bytes + 1.
        /// </summary>
        public ReadFftDataDataBlock()
            : base(5, 4 * FrameMaxLength + 7,0,CommunicationCodes.ReadFftAnalysisData,true)
        {
            this.Buffer = new int[FrameMaxLength];
        }


        public Byte  DataType { get; set; }
        public Byte  DataStatus { get; set; }
        public Int32 StartIndex { get; set; }
        public Int32 EndIndex { get; set; }
        /// <summary>
        /// Buffer must keep at least FrameMaxLength entries, because the reply loop writes that
        /// many whatever its length.
        /// </summary>
        public Int32[] Buffer { get; set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(this.DataType);
            // The indexes go out as 16-bit values, so anything outside -32768..32767 keeps only
            // its low 16 bits.
            bufferWrite.WriteInt16((short)this.StartIndex);
            bufferWrite.WriteInt16((short)this.EndIndex);
            base.OnSendCommand(bufferWrite);
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // The reply echoes the type and index range, overwriting the request fields, and adds
            // a status byte before the 25 values.
            this.DataType = bufferRead.ReadByte();
            this.DataStatus = bufferRead.ReadByte();
            this.StartIndex = bufferRead.ReadInt16();
            this.EndIndex = bufferRead.ReadInt16();
            for (int i = 0; i < ReadFftDataDataBlock.FrameMaxLength; i++)
            {
                Buffer[i] = bufferRead.ReadInt32();
            }

            return base.OnReceiverCommand(bufferRead);
        }
    
    }

    #endregion

    #region 电路板测试
    public class BoardTestDataBlock : DataBlock
    {
        public BoardTestDataBlock()
            : base(9, 9, 0,CommunicationCodes.BoardTest,true)
        { 
            
        }

        public bool Read { get; set; }
        public Int32 ItemNumber { get; set; }
        public Int32 ItemValue { get; set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // The first byte is 0 when Read is true and 1 otherwise, followed by item number and
            // value.
            if (Read)
            {
                bufferWrite.WriteByte(0);
            }
            else
            {
                bufferWrite.WriteByte(1);
            }
 
            bufferWrite.WriteInt32(this.ItemNumber);
            bufferWrite.WriteInt32(this.ItemValue);
            base.OnSendCommand(bufferWrite);
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // The reply returns item number and value, overwriting the ones that were sent.
            this.ItemNumber = bufferRead.ReadInt32();
            this.ItemValue = bufferRead.ReadInt32();
            return base.OnReceiverCommand(bufferRead);
        }
    }

    #endregion

    #region 轴地址变更
    public class ReadAxisAddressDataBlock : DataBlock
    {
        public ReadAxisAddressDataBlock()
            : base(0, 5, 0,CommunicationCodes.ReadAxisAddress,false)
        { 
        }

        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public Int32 Address { get; set; }
       

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // The reply is one 32-bit address.
            this.Address = bufferRead.ReadInt32();
            return base.OnReceiverCommand(bufferRead);
        }
    }


    public class SetAxisAddressDataBlock : DataBlock
    {
        public SetAxisAddressDataBlock()
            : base(4, 1, 0,CommunicationCodes.SetAxisAddress,true)
        { 
            
        }

        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public Int32 Address { get; set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // The new address goes out as a full 32-bit value, 4 bytes.
            bufferWrite.WriteInt32(this.Address);
            base.OnSendCommand(bufferWrite);
        }
    }
    #endregion

    #region 加强测试模式

    /// <summary>
    /// 继电器控制-AC伺服专用(EFH)
    /// </summary>
    public class RelayControlDataBlock : DataBlock2
    {
        public RelayControlDataBlock()
            : base(2, 1, 0, CommunicationCodes.TestRelayControl,true)
        {
        }

        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public byte RelayNum { get; set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public byte OperateCommand { get; set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public byte ErrorCode { get; set; }


        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // Relay number then operation code, 2 bytes. ErrorCode is not set by the overrides
            // here, which leave the reply to DataBlock2.
            bufferWrite.WriteByte(this.RelayNum);
            bufferWrite.WriteByte(this.OperateCommand);
            base.OnSendCommand(bufferWrite);
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            return base.OnReceiverCommand(bufferRead);
        }
    }

    /// <summary>
    /// 直流电源开关-AC伺服专用(EFH)
    /// </summary>
    public class DirectCurrentPowerSwitchDataBlock : DataBlock2
    {
        public DirectCurrentPowerSwitchDataBlock()
            : base(1, 1, 0, CommunicationCodes.TestDCPowerSwitch,true)
        {

        }

        /// <summary>
        ///  操作代码
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public byte OperateCommand { get; set; }

        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public byte ErrorCode { get; set; }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(this.OperateCommand);
            base.OnSendCommand(bufferWrite);
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            return base.OnReceiverCommand(bufferRead);
        }
    }


    /// <summary>
    /// 直流电源设定
    /// </summary>
    public class DirectCurrentSettingDataBlock : DataBlock2
    {
        public DirectCurrentSettingDataBlock()
            : base(4, 1, 0, CommunicationCodes.TestDirectCurrentSetting,true)
        {
        }

        /// <summary>
        ///  设定电压
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public Int16 SetVoltage { get; set; }

        /// <summary>
        /// 设定电流
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public Int16 SetCurrent { get; set; }

        /// <summary>
        /// 错误代码
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public byte ErrorCode { get; set; }


        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // The voltage is sent ×10 and the current ×1000, each cut to 16 bits. 24 V gives 240,
            // and 3 gives 3000, but 33 gives 33000, which wraps to -32536.
            int tempVoltage = this.SetVoltage*10;
            bufferWrite.WriteInt16((short)tempVoltage);
            int tempCurrent = this.SetCurrent*1000;
            bufferWrite.WriteInt16((short)tempCurrent);
            base.OnSendCommand(bufferWrite);
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            return base.OnReceiverCommand(bufferRead);
        }
    }
    /// <summary>
    /// 电路板直流电源操作
    /// </summary>
    public class BoardOperateDirectCurrentDataBlock : DataBlock2
    {
        /// <summary>
        /// Sends no payload; reading the one reply byte is left to DataBlock2.
        /// </summary>
        public BoardOperateDirectCurrentDataBlock()
            : base(0, 1,0, CommunicationCodes.TestDCBoardOperate,true)
        { 
        }

        /// <summary>
        /// 错误代码
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public byte ErrorCode { get; set; }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            return base.OnReceiverCommand(bufferRead);
        }

    }

    #endregion


}
