/*
 * Describes one formatted field: where it starts in a string, how many symbols it spans, and a
 * list of options. Each option pairs a sign with its meaning and optional extra info, and
 * SelectIndex records which option is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServoDriverRS232
{
    public class FormatRecord
    {
        /// <summary>
        /// 描述
        /// </summary>
        public string Sign { get; set; }

        /// <summary>
        /// 含义
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 附加信息：参数名字/参数值，此字段可无
        /// </summary>
        public List<string> Info { get; set; }
    }
    public class FormatItem
    {
        /// <summary>
        /// 说明
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// 偏移量，从第几个字符串开始
        /// </summary>
        public int Offset { get; set; }

        /// <summary>
        /// 符号长度
        /// </summary>
        public int SymbolLength { get; set; }

        /// <summary>
        /// 记录明细,如定位模式：0-内部,1-外部
        /// </summary>
        public List<FormatRecord> Options { get; set; }

        int _selectIndex;

        /// <summary>
        /// 当前序号
        /// </summary>
        public int SelectIndex
        {
            get { return _selectIndex; }
            set
            {
                if (Options != null)
                {
                    // Out-of-range values, including -1, are ignored without error, so the index
                    // keeps its previous value.
                    if (value >= 0 && value < Options.Count)
                        _selectIndex = value;
                }
            }
        }
        public FormatItem(string descrip, int offset)
        {
            // -1 means no option is selected; because the setter rejects -1, this state can be
            // left but never re-entered.
            _selectIndex = -1;
            Options = new List<FormatRecord>();

            Description = descrip;
            Offset = offset;
        }
    }
}
