/*
 * Plain data holder that pairs an integer ID and an integer parameter value with a display name;
 * each property only reads or writes its backing field, with no checks.
 */
namespace ServoDriverRS232
{
    /// <summary>   
    /// 增益特性参数实体类   
    /// </summary>   
    public class GainCharacterParam
    {
        private int _ID;
        private int _ParamValue;
        private string _ShowName;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int ParamValue
        {
            get { return _ParamValue; }
            set { _ParamValue = value; }
        }

        public string ShowName
        {
            get { return _ShowName; }
            set { _ShowName = value; }
        }
    }
}
