/*
 * Provides bindable view-model types for parameter editing. FilterSetting exposes the frequency,
 * width and depth of one filter as notifying properties backed by three ParameterEntry objects,
 * and reads or writes those three entries in a fixed order. ParameterCompare pairs a parameter's
 * original value (Value) with a proposed one (NewValue). ParamUpdatedRecord keeps a list of such
 * pairs, keyed by assortment and number, holding only parameters whose net change is not zero.
 * FilterMode is a plain id/value/name holder with no change notification.
 */
using System.Collections.Generic;
using System.Linq;

namespace ServoDriverRS232
{
    /// <summary>
    /// 滤波器设置参数数据模型
    /// </summary>
    public class FilterSetting : ModelBase
    {
        private string _number;
        public ParameterEntry FrequencyParam;
        public ParameterEntry WidthParam;
        public ParameterEntry DepthParam;

        /// <summary>
        /// Display label only. It is not sent to or read from the drive.
        /// </summary>
        public string Number
        {
            get { return _number; }
            set
            {
                _number = value;
                OnPropertyChanged("Number");
            }
        }

        /// <summary>
        /// Reads through to the backing entry and returns 0 when none is set. The setter ignores
        /// the assignment, and raises no notification, when the entry is null.
        /// </summary>
        public int Frequency
        {
            get
            {
                if (FrequencyParam != null)
                    return FrequencyParam.Value;
                else
                    return 0;
            }
            set
            {
                if (FrequencyParam != null)
                {
                    FrequencyParam.Value = value;
                    OnPropertyChanged("Frequency");
                }
            }
        }

        public int Width
        {
            get
            {
                if (WidthParam != null)
                    return WidthParam.Value;
                else
                    return 0;
            }
            set
            {
                if (WidthParam != null)
                {
                    WidthParam.Value = value;
                    OnPropertyChanged("Width");
                }
            }
        }

        public int Depth
        {
            get
            {
                if (DepthParam != null)
                    return DepthParam.Value;
                else
                    return 0;
            }
            set
            {
                if (DepthParam != null)
                {
                    DepthParam.Value = value;
                    OnPropertyChanged("Depth");
                }
            }
        }

        /// <summary>
        /// The arguments come in the order frequency, depth, width. This differs from the
        /// frequency, width, depth order used by Receive and Send.
        /// </summary>
        public FilterSetting(ParameterEntry freq, ParameterEntry depth, ParameterEntry width)
        {
            FrequencyParam = freq;
            DepthParam = depth;
            WidthParam = width;
        }

        /// <summary>
        /// Fails at once if any backing entry is missing. Otherwise it reads frequency, width, then
        /// depth and stops at the first failure, so entries read before the failure keep their new
        /// values.
        /// </summary>
        public bool Receive()
        {
            if (FrequencyParam == null ||
                WidthParam == null ||
                DepthParam == null)
            {
                return false;
            }
            if (!FrequencyParam.ReceiveValue())
                return false;
            if (!WidthParam.ReceiveValue())
                return false;
            if (!DepthParam.ReceiveValue())
                return false;

            return true;
        }

        /// <summary>
        /// Writes in the same order as Receive and stops at the first failed send. Values already
        /// sent are not rolled back.
        /// </summary>
        public bool Send()
        {
            if (FrequencyParam == null ||
                WidthParam == null ||
                DepthParam == null)
            {
                return false;
            }
            if (!FrequencyParam.SendValue())
                return false;
            if (!WidthParam.SendValue())
                return false;
            if (!DepthParam.SendValue())
                return false;

            return true;
        }
    }

    /// <summary>
    /// 移动平滑滤波器的两种模式：正常，快速的
    /// </summary>
    public class FilterMode
    {
        private int _id;
        private int _paramValue;
        private string _showName;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int ParamValue
        {
            get { return _paramValue; }
            set { _paramValue = value; }
        }

        public string ShowName
        {
            get { return _showName; }
            set { _showName = value; }
        }
    }

    /// <summary>
    /// 两个参数的值的比较，用在更改控制模式时候
    /// </summary>
    public class ParameterCompare : ParameterEntry
    {
        /// <summary>
        /// Holds the proposed value. The inherited Value holds the original value.
        /// </summary>
        private int newValue;
        public int NewValue
        {
            get { return newValue; }
            set
            {
                newValue = value;
                OnPropertyChanged("NewValue");
            }
        }

        /// <summary>
        /// Copies the metadata of the existing entry and keeps its value as the original. newVal
        /// becomes the proposed value.
        /// </summary>
        public ParameterCompare(ParameterEntry peOld, int newVal)
        {
            Assortment = peOld.Assortment;
            No = peOld.No;
            ParameterName = peOld.ParameterName;
            Value = peOld.Value;
            Unit = peOld.Unit;
            Message = peOld.Message;

            NewValue = newVal;
        }

        /// <summary>
        /// The reverse form. The metadata and proposed value come from peNew, while the original
        /// value is passed in separately.
        /// </summary>
        public ParameterCompare(int oldValue, ParameterEntry peNew)
        {
            Assortment = peNew.Assortment;
            No = peNew.No;
            ParameterName = peNew.ParameterName;
            Value = oldValue;
            Unit = peNew.Unit;
            Message = peNew.Message;

            NewValue = peNew.Value;
        }


    }

    /// <summary>
    /// 被修改的参数列表，用于更改控制模式时候保存以前的值用
    /// </summary>
    public class ParamUpdatedRecord
    {
        public List<ParameterCompare> UpdatedParameterList = new List<ParameterCompare>();

        /// <summary>
        /// The metadata comes from peOld. Only the value is taken from peNew.
        /// </summary>
        public void AddChangedParameter(ParameterEntry peOld, ParameterEntry peNew)
        {
            AddChangedParameter(peOld, peNew.Value);
        }

        public void AddChangedParameter(ParameterEntry peOld, int newValue)
        {
            ParameterCompare pc = new ParameterCompare(peOld, newValue);
            AddChangedParameter(pc);
        }

        public void AddChangedParameter(int oldValue, ParameterEntry peNew)
        {
            ParameterCompare pc = new ParameterCompare(oldValue, peNew);
            AddChangedParameter(pc);
        }

        /// <summary>
        /// A pair with no change is ignored. For a parameter already recorded, the first original
        /// value is kept and only NewValue is replaced, so the record shows the net change. E.g.
        /// 10→20 is stored as (10,20). A later 20→30 updates it to (10,30), and a later 30→10
        /// removes it.
        /// </summary>
        public void AddChangedParameter(ParameterCompare prCompare)
        {
            if (prCompare.Value == prCompare.NewValue)
            {
                return;
            }

            // The match uses assortment and number only. At most one entry per parameter is kept.
            ParameterCompare existPc = UpdatedParameterList.FirstOrDefault(d => d.Assortment == prCompare.Assortment && d.No == prCompare.No);
            if (existPc == null)
            {
                UpdatedParameterList.Add(prCompare);
            }
            else
            {
                existPc.NewValue = prCompare.NewValue;
                if (existPc.Value == existPc.NewValue)
                {
                    UpdatedParameterList.Remove(existPc);
                }
            }
        }
    }
}
