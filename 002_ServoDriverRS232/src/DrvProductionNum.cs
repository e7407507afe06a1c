/*
 * Builds a drive serial number string from three numeric fields, returning null when the sequence
 * number does not fit in four digits.
 */
using System;

namespace ServoDriverRS232
{
    public class DrvProductionNum
    {
        public int MakerNum;//厂商编号
        public int Date;//生产日期
        public int Number;
  
        /// <summary>
        /// Example: MakerNum 123, Date 1234, Number 7 give "00123" + "1234" + "0007". PadLeft only
        /// adds zeros and never cuts, so wider values pass through at full length.
        /// </summary>
        public string ProductionSn
        {
            get
            {
                string sn = null;
                //字节0-7
                sn = Convert.ToString(MakerNum).PadLeft(5, '0');

                //字节8-11
                sn += Convert.ToString(Date).PadLeft(4, '0');

                //字节12-15
                if (Number >= 0 && Number <= 9999)
                {
                    sn += Convert.ToString(Number).PadLeft(4, '0');
                }
                else
                {
                    return null;
                }

                return sn;
            }
        }
    }
}
