// Stand-in for the ExcelDataReader 2.x API (namespace Excel): the reader interface, with only the
// members the program calls. The work is done by ExcelDataReader 3.6.0 (see OpenXmlReader).
namespace Excel
{
    /// <summary>
    /// Reads a workbook row by row, one sheet after another.
    /// </summary>
    public interface IExcelDataReader
    {
        /// <summary>
        /// Name of the current sheet.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Kept as a setting only: as in 2.x it does not change what Read() returns, so the first
        /// Read() of a sheet still gives row 1.
        /// </summary>
        bool IsFirstRowAsColumnNames { get; set; }

        /// <summary>
        /// Number of columns of the current sheet.
        /// </summary>
        int FieldCount { get; }

        /// <summary>
        /// Moves to the next row of the current sheet; false after the last row.
        /// </summary>
        bool Read();

        /// <summary>
        /// The cell's value as text (numbers in the current culture), or null for an empty cell.
        /// </summary>
        string GetString(int i);

        /// <summary>
        /// Moves to the next sheet; false after the last sheet.
        /// </summary>
        bool NextResult();
    }
}
