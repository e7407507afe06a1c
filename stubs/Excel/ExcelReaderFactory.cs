// Stand-in for the ExcelDataReader 2.x API (namespace Excel): the factory, with only the member the
// program calls. It hands on to ExcelDataReader 3.6.0.
using System.IO;

namespace Excel
{
    /// <summary>
    /// Opens workbooks for reading.
    /// </summary>
    public static class ExcelReaderFactory
    {
        /// <summary>
        /// Opens an .xlsx workbook on its first sheet, before row 1.
        /// </summary>
        public static IExcelDataReader CreateOpenXmlReader(Stream fileStream)
        {
            return new OpenXmlReader(ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(fileStream));
        }
    }
}
