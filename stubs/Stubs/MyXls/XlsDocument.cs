/*
 * Stand-in for the MyXls library (org.in2bits.MyXls), written from XlsHelper.RenderXls, its only
 * caller. The work is handed to NPOI: the document is an .xls workbook with one sheet per table of
 * the DataSet, named after the table, holding a header row of column names and then the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace org.in2bits.MyXls
{
    public class XlsDocument
    {
        private HSSFWorkbook _book = new HSSFWorkbook();

        public XlsDocument(DataSet ds)
        {
            Workbook = new Workbook();
            foreach (DataTable table in ds.Tables)
            {
                ISheet sheet = _book.CreateSheet(table.TableName);
                IRow header = sheet.CreateRow(0);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    header.CreateCell(c).SetCellValue(table.Columns[c].ColumnName);
                }
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        row.CreateCell(c).SetCellValue(Convert.ToString(table.Rows[r][c]));
                    }
                }
                Workbook.Worksheets.Add(new Worksheet(sheet));
            }
        }

        public string FileName { get; set; }

        public Workbook Workbook { get; private set; }

        /// <summary>
        /// Writes the workbook as FileName in the folder; an existing file is replaced only when
        /// overwrite is true.
        /// </summary>
        public void Save(string folder, bool overwrite)
        {
            using (FileStream fs = new FileStream(Path.Combine(folder, FileName), overwrite ? FileMode.Create : FileMode.CreateNew))
            {
                _book.Write(fs);
            }
        }
    }

    public class Workbook
    {
        public Workbook()
        {
            Worksheets = new List<Worksheet>();
        }

        public List<Worksheet> Worksheets { get; private set; }
    }

    public class Worksheet
    {
        public Worksheet(ISheet sheet)
        {
            Rows = new Rows(sheet);
        }

        public Rows Rows { get; private set; }
    }

    /// <summary>
    /// The sheet's rows, counted from 1.
    /// </summary>
    public class Rows
    {
        private ISheet _sheet;

        public Rows(ISheet sheet)
        {
            _sheet = sheet;
        }

        public int Count
        {
            get { return _sheet.PhysicalNumberOfRows; }
        }

        public Row this[int index]
        {
            get { return new Row(_sheet.GetRow(index - 1)); }
        }
    }

    public class Row
    {
        private IRow _row;

        public Row(IRow row)
        {
            _row = row;
        }

        public int CellCount
        {
            get { return _row.LastCellNum; }
        }

        /// <summary>
        /// The cell in column col, counted from 1.
        /// </summary>
        public ICell CellAtCol(ushort col)
        {
            return _row.GetCell(col - 1);
        }
    }
}
