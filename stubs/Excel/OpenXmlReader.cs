// Stand-in for the ExcelDataReader 2.x API (namespace Excel): the .xlsx reader behind
// IExcelDataReader, handing each call on to an ExcelDataReader 3.6.0 reader.
using System;
using System.Globalization;

namespace Excel
{
    /// <summary>
    /// IExcelDataReader over an ExcelDataReader 3.6.0 reader.
    /// </summary>
    internal sealed class OpenXmlReader : IExcelDataReader
    {
        private readonly ExcelDataReader.IExcelDataReader reader;

        public OpenXmlReader(ExcelDataReader.IExcelDataReader reader)
        {
            this.reader = reader;
        }

        public string Name
        {
            get { return this.reader.Name; }
        }

        public bool IsFirstRowAsColumnNames { get; set; }

        public int FieldCount
        {
            get { return this.reader.FieldCount; }
        }

        public bool Read()
        {
            return this.reader.Read();
        }

        /// <summary>
        /// 3.6.0 GetString throws on a numeric or boolean cell; 2.x gave the value as text.
        /// </summary>
        public string GetString(int i)
        {
            object value = this.reader.GetValue(i);
            return value == null ? null : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public bool NextResult()
        {
            return this.reader.NextResult();
        }
    }
}
