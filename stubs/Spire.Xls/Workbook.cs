// Stand-in for Spire.XLS (a paid library not served here): the workbook and worksheet members
// that the program calls, handing the reading and writing of .xlsx files on to MiniExcel.
using System.Collections.Generic;
using System.Data;
using MiniExcelLibs;

namespace Spire.Xls
{
    public class Workbook
    {
        public List<Worksheet> Worksheets { get; } = new List<Worksheet> { new Worksheet() };

        public void LoadFromFile(string fileName)
        {
            Worksheets.Clear();
            foreach (string sheetName in MiniExcel.GetSheetNames(fileName))
            {
                Worksheets.Add(new Worksheet { data = MiniExcel.QueryAsDataTable(fileName, useHeaderRow: true, sheetName: sheetName) });
            }
        }

        /// <summary>Saves the first worksheet as an .xlsx file.</summary>
        public void SaveToFile(string fileName)
        {
            MiniExcel.SaveAs(fileName, Worksheets[0].data, printHeader: Worksheets[0].columnHeaders, overwriteFile: true);
        }
    }

    public class Worksheet
    {
        internal DataTable data = new DataTable();
        internal bool columnHeaders = true;

        /// <summary>The sheet's rows, its first row giving the column names.</summary>
        public DataTable ExportDataTable()
        {
            return data.Copy();
        }

        /// <summary>Puts the table into the sheet from its first cell; firstRow and firstColumn are not used.</summary>
        public void InsertDataTable(DataTable dataTable, bool columnHeaders, int firstRow, int firstColumn)
        {
            data = dataTable.Copy();
            this.columnHeaders = columnHeaders;
        }
    }
}
