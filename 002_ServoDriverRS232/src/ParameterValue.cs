/*
 * Plain record of a parameter key (Assortment, No), a Value and a SetFactoryValue flag.
 */
namespace ServoDriverRS232
{
    public class ParameterValue
    {
        public int Assortment { get; set; }

        public int No { get; set; }

        public bool SetFactoryValue { get; set; }

        public int Value { get; set; }
    }
}
