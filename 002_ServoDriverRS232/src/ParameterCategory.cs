using System;


namespace ServoDriverRS232
{
    /// <summary>
    /// sorting parameter by assortment;
    /// </summary>
    public class ParameterCategory : ModelBase
    {
        /// <summary>
        /// ParameterCategory ID
        /// </summary>
        private int index;
        /// <summary>
        /// ParameterCategory ID
        /// </summary>
        public int Index
        {
            get { return index; }
            set
            {
                index = value;
                OnPropertyChanged("Index");
            }
        }

        private String name = String.Empty;
        /// <summary>
        /// the name of parameter
        /// </summary>
        public String Name
        {
            get { return name; }
            set
            {
                name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Comma-separated parameter numbers as text, e.g. "1,2,3,4,6". The string is not parsed or
        /// checked here.
        /// </summary>
        private String collection = String.Empty;
        /// <summary>
        /// the list of parameter in assortment
        /// for example: 1,2,3,4,6
        /// </summary>
        public String Collection
        {
            get { return collection; }
            set
            {
                collection = value;
                OnPropertyChanged("Collection");
            }
        }

        /// <summary>
        /// Starts at 1 rather than 0. Nothing here keeps it in step with the entries listed in
        /// Collection.
        /// </summary>
        private int count = 1;      //非公有
        /// <summary>
        /// the count of parameter which is in assortment
        /// </summary>
        public int Count
        {
            get { return count; }
            set
            {
                count = value;
                OnPropertyChanged("Count");
            }
        }
    }
}
