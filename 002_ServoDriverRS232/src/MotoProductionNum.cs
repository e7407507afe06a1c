/*
 * Builds an eight-character motor serial number from year, month and sequence number, returning
 * null if any field is out of range.
 */
using System;

namespace ServoDriverRS232
{
    public class MotoProductionNum
    { 
        public int Year;
        public int Month;
        public int Number;

        /// <summary>
        /// Example: Year 2023, Month 5, Number 42 give "23" + "05" + "0042" = "23050042".
        /// </summary>
        public string ProductionSn
        {
            get
            {
                string sn = null;
                //字节0、1
                if (Year > 2010 && Year < 2100)
                {
                    sn = (Year - 2000).ToString();
                }
                else
                {
                    return null;
                }

                //字节2、3
                if (Month > 0 && Month < 13)
                {
                    sn += Convert.ToString(Month).PadLeft(2, '0');
                }
                else
                {
                    return null;
                }

                //字节4、5、6、7

                if (Number >= 0 && Number <= 9999)
                {
                    // For the accepted range 0 to 9999, padding always yields exactly four digits.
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
