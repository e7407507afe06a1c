/*
 * Holds one sampled signal, keeping its raw samples, a moving-average smoothed value and a scaled
 * display value per point, plus the running raw minimum and maximum. AddWaveData finds the block
 * entry whose address and bit width match this signal, appends its samples with indices continuing
 * from the last point, and computes each new point's values as it arrives. Changing SmoothGrade or
 * UnitFactor recomputes every stored point before the change notification is raised. Reset empties
 * the points and restarts the min/max tracking, and the constructor calls it.
 */
using System;
using System.Collections.Generic;

namespace ServoDriverRS232
{
    /// <summary>
    /// 一路可采集的波形信号及其采集到的数据点
    /// (文件名不用 Waveform.cs：在不区分大小写的文件系统上它与窗体的 WaveForm.cs 同名)
    /// </summary>
    public class Waveform : ModelBase
    {
        #region Define Field
        private bool enableCollect;
        private int smoothGrade;
        /// <summary>
        /// Starts at 1 so a display value equals its smoothed value until a factor is set; a factor
        /// of 0 would make every display value 0.
        /// </summary>
        private double unitFactor = 1;
        #endregion

        #region Define Attribute
        /// <summary>
        /// 信号名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 信号地址
        /// </summary>
        public int Address { get; set; }
        /// <summary>
        /// 数据位数 (16 或 32)
        /// </summary>
        public int DataBits { get; set; }
        /// <summary>
        /// 是否有符号数
        /// </summary>
        public bool Sign { get; set; }
        /// <summary>
        /// 地址是否可由用户设定
        /// </summary>
        public bool IsCustomAddress { get; set; }
        /// <summary>
        /// 已复制到曲线的点数
        /// </summary>
        public int LastCopyOffset { get; set; }
        /// <summary>
        /// 原始数据最大值
        /// </summary>
        public int WaveDataMaximum { get; set; }
        /// <summary>
        /// 原始数据最小值
        /// </summary>
        public int WaveDataMinimum { get; set; }
        /// <summary>
        /// 采集到的数据点
        /// </summary>
        public List<WaveformData> WaveformPoints { get; private set; }

        /// <summary>
        /// 是否采集
        /// </summary>
        public bool EnableCollect
        {
            get { return this.enableCollect; }
            set
            {
                this.enableCollect = value;
                this.OnPropertyChanged("EnableCollect");
            }
        }

        /// <summary>
        /// 平滑等级：显示值取最近 SmoothGrade 个原始值的平均，0 表示不平滑
        /// </summary>
        public int SmoothGrade
        {
            get { return this.smoothGrade; }
            set
            {
                this.smoothGrade = value;
                // Recomputing before notifying means handlers already read display values for the
                // new grade.
                this.Recalculate();
                this.OnPropertyChanged("SmoothGrade");
            }
        }

        /// <summary>
        /// 单位倍率：显示值 = 平滑值 × UnitFactor
        /// </summary>
        public double UnitFactor
        {
            get { return this.unitFactor; }
            set
            {
                this.unitFactor = value;
                this.Recalculate();
                this.OnPropertyChanged("UnitFactor");
            }
        }
        #endregion

        #region Define Function
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="address">信号地址</param>
        public Waveform(int address)
        {
            this.Address = address;
            this.WaveformPoints = new List<WaveformData>();
            this.Reset();
        }

        /// <summary>
        /// 清除数据点，最大最小值回到初始
        /// </summary>
        public void Reset()
        {
            this.WaveformPoints.Clear();
            this.LastCopyOffset = 0;
            // The minimum and maximum start at opposite extremes so that the first sample in
            // AddWaveData replaces both; while no points exist, the minimum is greater than the
            // maximum.
            this.WaveDataMaximum = int.MinValue;
            this.WaveDataMinimum = int.MaxValue;
        }

        /// <summary>
        /// 把接收块中本信号地址的数据追加到数据点
        /// </summary>
        /// <returns>接收块中没有本信号的地址时返回 false</returns>
        public bool AddWaveData(WaveformSendReviceMonitorDataDataBlock block)
        {
            // Only the first entry matching both Address and DataBits is used, and true is
            // returned even when its Size is 0; later matching entries in the same block are
            // ignored.
            foreach (var item in block.WaveItem)
            {
                if (item.Address != this.Address || item.DataBits != this.DataBits)
                {
                    continue;
                }
                // Indices continue from the last stored point: if the last US is 9, the block
                // starts at 10; after Reset they start again at 0.
                int us = this.WaveformPoints.Count == 0 ? 0 : this.WaveformPoints[this.WaveformPoints.Count - 1].US + 1;
                for (int i = 0; i < item.Size; i++)
                {
                    WaveformData data = new WaveformData();
                    data.US = us++;
                    // 16 位无符号数去掉符号扩展
                    data.Original = (!this.Sign && this.DataBits == 16) ? item.Data[i] & 0xFFFF : item.Data[i];
                    this.WaveformPoints.Add(data);
                    // Calculate reads only this point and earlier ones, so each new point can be
                    // finished at once without touching older points.
                    this.Calculate(this.WaveformPoints.Count - 1);
                    if (data.Original > this.WaveDataMaximum)
                        this.WaveDataMaximum = data.Original;
                    if (data.Original < this.WaveDataMinimum)
                        this.WaveDataMinimum = data.Original;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 按当前平滑等级和单位倍率重算所有点的显示值
        /// </summary>
        private void Recalculate()
        {
            for (int i = 0; i < this.WaveformPoints.Count; i++)
            {
                this.Calculate(i);
            }
        }

        /// <summary>
        /// 计算一个点的平滑值和显示值
        /// </summary>
        private void Calculate(int index)
        {
            // A grade of 0 is treated as 1, so a point averages only itself; with grade 4 at index
            // 2 the window is clamped to indices 0..2, which is three points.
            int first = Math.Max(0, index - Math.Max(this.smoothGrade, 1) + 1);
            // A long sum keeps a window of large int samples from overflowing before the division.
            long sum = 0;
            for (int i = first; i <= index; i++)
            {
                sum += this.WaveformPoints[i].Original;
            }
            WaveformData data = this.WaveformPoints[index];
            // Integer division truncates: originals 3, 4, 4 give 11 / 3 = 3; the display cast
            // truncates too, so 3 × 0.5 gives 1.
            data.SmoothVal = (int)(sum / (index - first + 1));
            data.Val = (int)(data.SmoothVal * this.unitFactor);
            // Storing the point back at its index keeps the new values in the list even if
            // WaveformData is a value type and only a copy was edited.
            this.WaveformPoints[index] = data;
        }
        #endregion
    }
}
