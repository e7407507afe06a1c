/*
 * Models one servo-drive parameter as a bindable record: its description (name, group, number,
 * limits, unit, attribute bits, input choices) plus its current and default values. Every setter
 * except COMBOText's stores the value and calls OnPropertyChanged with the property's name.
 * Reading and writing the drive is handed to ParameterCommunication, which gets the entry itself.
 * Clone deep-copies through a binary serialization round trip, and ParameterEntryComparer orders
 * entries by Assortment, then No.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace ServoDriverRS232
{
    /// <summary>
    /// [Serializable] is what lets BinaryFormatter in Clone accept this object, so the types of the
    /// fields must stay serializable for Clone to keep working.
    /// </summary>
    [Serializable()]
    public class ParameterEntry : ModelBase, System.ICloneable
    {
        private string parameterName = string.Empty;

        /// <summary>
        /// Group key; ParameterEntryComparer sorts on this before No.
        /// </summary>
        private int assortment;

        private int no;

        private int min;

        private int max;

        private string unit = string.Empty;

        /// <summary>
        /// Current value, kept apart from defValue and exposed through the virtual Value property,
        /// which a subclass may override.
        /// </summary>
        private int value;

        private int defValue;

        /// <summary>
        /// Bit field tested by AttrIsValid, with bit positions given by ParameterAttrBit.
        /// </summary>
        private int attribute;

        private int type;

        private ParameterInputType inputType;

        private double increaseValue;

        private string message = string.Empty;

        private int accuracy;

        /// <summary>
        /// Input choice strings joined by COMBOText; null until Inputs is assigned.
        /// </summary>
        private string[] inputs;

        public int Assortment
        {
            get { return assortment; }
            set
            {
                assortment = value;
                OnPropertyChanged("Assortment");
            }
        }

        public int No
        {
            get { return no; }
            set
            {
                no = value;
                OnPropertyChanged("No");
            }
        }

        public string ParameterName
        {
            get { return parameterName; }
            set
            {
                parameterName = value;
                OnPropertyChanged("ParameterName");
            }
        }

        public int Min
        {
            get { return min; }
            set
            {
                min = value;
                OnPropertyChanged("Min");
            }
        }

        public int Max
        {
            get { return max; }
            set
            {
                max = value;
                OnPropertyChanged("Max");
            }
        }

        /// <summary>
        /// Built on each read, e.g. Min -100 and Max 100 give "-100 ~ 100"; the Min and Max setters
        /// announce only their own names, not Range.
        /// </summary>
        public string Range
        {
            get { return string.Format("{0} ~ {1}", min, max); }
        }

        public virtual int Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                OnPropertyChanged("Value");
            }
        }

        public virtual int DefValue
        {
            get
            {
                return this.defValue;
            }

            set
            {
                this.defValue = value;
                OnPropertyChanged("DefValue");
            }
        }

        public int Attribute
        {
            get { return this.attribute; }
            set
            {
                this.attribute = value;
                OnPropertyChanged("Attribute");
            }
        }

        public int Type
        {
            get { return this.type; }
            set
            {
                this.type = value;
                OnPropertyChanged("Type");
            }
        }

        public ParameterInputType InputType
        {
            get { return inputType; }
            set
            {
                inputType = value;
                OnPropertyChanged("InputType");
            }
        }

        public double IncreaseValue
        {
            get { return increaseValue; }
            set
            {
                increaseValue = value;
                OnPropertyChanged("IncreaseValue");
            }
        }

        public int Accuracy
        {
            get { return accuracy; }
            set
            {
                accuracy = value;
                OnPropertyChanged("Accuracy");
            }
        }

        public string Unit
        {
            get
            {
                return this.unit;
            }

            set
            {
                this.unit = value;
                OnPropertyChanged("Unit");
            }
        }

        public string[] Inputs
        {
            get { return inputs; }
            set
            {
                inputs = value;
                OnPropertyChanged("Inputs");
            }
        }

        /// <summary>
        /// Joins Inputs with no separator, so {"0:Off", "1:On"} reads "0:Off1:On", and a null or
        /// empty array gives an empty string. The setter discards whatever is assigned and raises
        /// no change event.
        /// </summary>
        public string COMBOText
        {
            get
            {
                if (inputs == null)
                {
                    return string.Empty;
                }
                string combostr = string.Empty;
                foreach (string str in inputs)
                {
                    combostr += str;
                }
                return combostr;
            }

            set
            {
            }
        }

        public string Message
        {
            get { return message; }
            set
            {
                message = value;
                OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// Passes this entry to ParameterCommunication.ReceiveValue and returns its result;
        /// SendValue, Receive and ReceiveRamValue below follow the same pattern.
        /// </summary>
        public bool ReceiveValue()
        {
            return ParameterCommunication.ReceiveValue(this);
        }
        /// <summary>
        /// 下发参数
        /// </summary>
        /// <returns>是否成功</returns>
        public bool SendValue()
        {
            return ParameterCommunication.SendValue(this);
        }
        /// <summary>
        /// 接收参数描述
        /// </summary>
        /// <returns></returns>
        public bool Receive()
        {
            return ParameterCommunication.Receive(this);
        }
        /// <summary>
        /// 在发生异常时，重新读取内存的值
        /// </summary>
        /// <returns></returns>
        public bool ReceiveRamValue()
        {
            return ParameterCommunication.ReceiveRamValue(this);
        }
        /// <summary>
        /// 判断特定属性位是否为true
        /// </summary>
        /// <param name="bit"></param>
        /// <returns></returns>
        public bool AttrIsValid(ParameterAttrBit bit)
        {
            // Shifts 1 left by the enum's number to build the mask, so Readonly (8) tests 256 and
            // GainInhibit (1) tests 2; an Attribute of 258 is therefore both read-only and
            // gain-inhibited.
            if ((this.Attribute & (1 << (int)bit)) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 参数属性位定义
        /// </summary>
        public enum ParameterAttrBit
        {
            /// <summary>
            /// 禁止修改标志
            /// </summary>
            GainInhibit = 1,
            /// <summary>
            /// 改变后需重新上电
            /// </summary>
            Reboot = 4,
            /// <summary>
            /// 特殊用户参数
            /// </summary>
            SpecialUser = 5,
            /// <summary>
            /// 显示禁止标志
            /// </summary>
            DisplayDisable = 6,
            /// <summary>
            /// 未使用
            /// </summary>
            Unused = 7,
            /// <summary>
            /// 只读标志
            /// </summary>
            Readonly = 8
        }

        /// <summary>
        /// Serializes the whole object graph into memory and deserializes a new one, so reference
        /// fields such as Inputs come back as new arrays instead of shared ones. The caller must
        /// cast the returned object to ParameterEntry.
        /// </summary>
        public object Clone()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter b = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            b.Serialize(stream, this);
            // Rewinds to the start; after Serialize the position sits at the end, where
            // Deserialize would find nothing to read.
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            object cloneobj = b.Deserialize(stream);
            stream.Close();
            return cloneobj;
        }
    }

    /// <summary>
    /// Sorts by Assortment, then by No within one Assortment; null sorts before any entry and two
    /// nulls compare equal. Example: Assortment 1 with No 9 comes before Assortment 2 with No 0,
    /// since Assortment decides first.
    /// </summary>
    public class ParameterEntryComparer : IComparer<ParameterEntry>
    {
        public int Compare(ParameterEntry a, ParameterEntry b)
        {
            if (a == null && b == null)
            {
                return 0;
            }
            if (a == null)
            {
                return -1;
            }
            if (b == null)
            {
                return 1;
            }
            if (a.Assortment > b.Assortment)
            {
                return 1;
            }
            else if (a.Assortment < b.Assortment)
            {
                return -1;
            }
            else
            {
                // Reached only on an Assortment tie; an equal No as well returns 0, so entries
                // sharing both keep no defined order under an unstable sort.
                if (a.No > b.No)
                {
                    return 1;
                }
                else if (a.No == b.No)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
        }
    }

}
