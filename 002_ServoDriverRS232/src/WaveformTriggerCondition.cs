/*
 * Collects the trigger settings chosen in the interface (the selection items, the A and B signals
 * and their levels) and sends them to the drive through a WaveformTriggerConditionsDataBlock.
 * Update copies every setting into the single block held by this instance, putting 0 in place of
 * any missing selection or signal, and returns that block's own result. Count is set from a user
 * setting at construction and is not part of what Update sends.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 波形采集触发条件
    /// </summary>
    public class WaveformTriggerCondition : ModelBase
    {
        #region Define Field
        private bool enable;
        /// <summary>
        /// One block is made per instance and reused by every Update call, which overwrites all of
        /// its fields each time.
        /// </summary>
        private WaveformTriggerConditionsDataBlock conditionDb = new WaveformTriggerConditionsDataBlock();
        #endregion

        #region Define Attribute
        /// <summary>
        /// 触发条件是否有效，界面的条件面板绑定到此属性
        /// </summary>
        public bool Enable
        {
            get { return this.enable; }
            set
            {
                this.enable = value;
                // The field is stored before notifying, so bound panels read the new value.
                this.OnPropertyChanged("Enable");
            }
        }
        /// <summary>
        /// 采集点数，达到后停止采集
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 触发位置
        /// </summary>
        public WaveformSelection TriggerPosition { get; set; }
        /// <summary>
        /// 单次触发
        /// </summary>
        public WaveformSelection SingleTrigger { get; set; }
        /// <summary>
        /// 触发条件
        /// </summary>
        public WaveformSelection TriggerConditions { get; set; }
        /// <summary>
        /// A 信号
        /// </summary>
        public Waveform WaveformA { get; set; }
        /// <summary>
        /// A 信号滤波
        /// </summary>
        public WaveformSelection FilterA { get; set; }
        /// <summary>
        /// A 信号触发电平
        /// </summary>
        public int TriggerLevelA { get; set; }
        /// <summary>
        /// A 信号触发边沿
        /// </summary>
        public WaveformSelection SlopeA { get; set; }
        /// <summary>
        /// B 信号
        /// </summary>
        public Waveform WaveformB { get; set; }
        /// <summary>
        /// B 信号滤波
        /// </summary>
        public WaveformSelection FilterB { get; set; }
        /// <summary>
        /// B 信号触发电平
        /// </summary>
        public int TriggerLevelB { get; set; }
        /// <summary>
        /// B 信号触发边沿
        /// </summary>
        public WaveformSelection SlopeB { get; set; }
        #endregion

        #region Define Function
        /// <summary>
        /// 构造函数：采集点数缺省为一屏显示的点数 (为 0 时触发采集一开始就结束)
        /// </summary>
        public WaveformTriggerCondition()
        {
            // The setting is read only once here, so later changes to it leave an existing
            // condition's Count unchanged.
            this.Count = Properties.User.Default.WaveformMonitorCount;
        }

        /// <summary>
        /// 把触发条件发送到驱动器；未选择的项按 0 发送
        /// </summary>
        public bool Update()
        {
            this.conditionDb.TriggerPosition = ValueOf(this.TriggerPosition);
            this.conditionDb.SingleTrigger = ValueOf(this.SingleTrigger);
            this.conditionDb.TriggerConditions = ValueOf(this.TriggerConditions);
            // With no signal chosen, both the address and the bit width are sent as 0.
            this.conditionDb.AddressA = this.WaveformA == null ? 0 : this.WaveformA.Address;
            this.conditionDb.DataBitsA = this.WaveformA == null ? 0 : this.WaveformA.DataBits;
            this.conditionDb.FilterA = ValueOf(this.FilterA);
            // Levels are sent as entered, with no check against the signal's bit width or sign.
            this.conditionDb.TriggerLevelA = this.TriggerLevelA;
            this.conditionDb.SlopeA = ValueOf(this.SlopeA);
            this.conditionDb.AddressB = this.WaveformB == null ? 0 : this.WaveformB.Address;
            this.conditionDb.DataBitsB = this.WaveformB == null ? 0 : this.WaveformB.DataBits;
            this.conditionDb.FilterB = ValueOf(this.FilterB);
            this.conditionDb.TriggerLevelB = this.TriggerLevelB;
            this.conditionDb.SlopeB = ValueOf(this.SlopeB);
            // The outcome is exactly what the block's Update reports; this method adds no retry.
            return this.conditionDb.Update();
        }

        /// <summary>
        /// Maps a drop-down choice to its drive value, and an empty choice to 0 instead of failing
        /// on null.
        /// </summary>
        private static int ValueOf(WaveformSelection selection)
        {
            return selection == null ? 0 : selection.Value;
        }
        #endregion
    }
}
