/*
 * Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0, Excel 8.0) behind the
 * System.Data.OleDb classes, a Windows component that Mono lacks (its OleDb classes throw). Written
 * from the program's two Excel imports, its only callers, with the members they call. It is
 * compiled into 001_ObvaVexApp as a linked file, where these types take precedence over
 * System.Data's (warning CS0436). The work is handed to NPOI: the .xls named by the connection
 * string's Data Source is read, and the query form SELECT [a],[b],... FROM [Sheet$] is answered with
 * a table of those columns, taken from the sheet whose first row holds the headers, one row per
 * following non-empty row, cells as text. A missing file, sheet or column throws, as Jet does.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }
    }

    public class OleDbCommand
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; private set; }

        public OleDbConnection Connection { get; private set; }
    }

    public class OleDbDataAdapter
    {
        private OleDbCommand _command;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            _command = selectCommand;
        }

        /// <summary>
        /// Adds the query's rows to dataSet as the table srcTable and returns their number.
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            Match source = Regex.Match(_command.Connection.ConnectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase);
            Match query = Regex.Match(_command.CommandText, @"^\s*SELECT\s+(.+?)\s+FROM\s+\[(.+)\$\]\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!source.Success || !query.Success)
            {
                throw new InvalidOperationException("Unsupported connection string or query.");
            }
            string[] names = Regex.Matches(query.Groups[1].Value, @"\[([^\]]*)\]").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

            ISheet sheet;
            using (FileStream fs = new FileStream(source.Groups[1].Value.Trim(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                sheet = new HSSFWorkbook(fs).GetSheet(query.Groups[2].Value);
            }
            if (sheet == null)
            {
                throw new InvalidOperationException("'" + query.Groups[2].Value + "$' is not a valid name.");
            }

            DataFormatter formatter = new DataFormatter();
            IRow header = sheet.GetRow(0);
            DataTable table = new DataTable(srcTable);
            int[] columns = new int[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                ICell cell = header == null ? null : header.Cells.FirstOrDefault(c => formatter.FormatCellValue(c) == names[i]);
                if (cell == null)
                {
                    throw new InvalidOperationException("No value given for one or more required parameters: " + names[i]);
                }
                columns[i] = cell.ColumnIndex;
                table.Columns.Add(names[i], typeof(string));
            }

            for (int r = 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null || row.Cells.All(c => formatter.FormatCellValue(c) == ""))
                {
                    continue;
                }
                DataRow dr = table.NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    string text = formatter.FormatCellValue(row.GetCell(columns[i]));
                    dr[i] = text == "" ? (object)DBNull.Value : text;
                }
                table.Rows.Add(dr);
            }
            dataSet.Tables.Add(table);
            return table.Rows.Count;
        }
    }
}
