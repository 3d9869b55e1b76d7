// Stands in for ComponentOne C1Excel (C1.C1Excel): reads an .xls/.xlsx workbook through NPOI.
// Sheets[i].Rows.Count is the number of rows up to the last used one; GetCell(r, c) gives null for a
// missing cell, and XLCell.Text/Value the shown text and the value of the cell.
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace C1.C1Excel
{
    public class C1XLBook
    {
        IWorkbook _book;
        public C1XLBook() { Sheets = new XLSheetCollection(this); }

        public XLSheetCollection Sheets { get; private set; }
        internal IWorkbook Workbook { get { return _book; } }

        public void Clear() { _book = null; }

        public void Load(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                _book = WorkbookFactory.Create(fs);
        }
    }

    public class XLSheetCollection
    {
        readonly C1XLBook _book;
        internal XLSheetCollection(C1XLBook book) { _book = book; }
        /// <summary>
        /// Before Load and after Clear, this stub reports no sheets, while a new or cleared
        /// C1XLBook holds one empty sheet.
        /// </summary>
        public int Count { get { return _book.Workbook == null ? 0 : _book.Workbook.NumberOfSheets; } }
        public XLSheet this[int index] { get { return new XLSheet(_book.Workbook.GetSheetAt(index)); } }
        public XLSheet this[string name] { get { return new XLSheet(_book.Workbook.GetSheet(name)); } }
    }

    public class XLSheet
    {
        readonly ISheet _sheet;
        internal XLSheet(ISheet sheet) { _sheet = sheet; Rows = new XLRowCollection(sheet); }
        public string Name { get { return _sheet.SheetName; } }
        public XLRowCollection Rows { get; private set; }

        public XLCell GetCell(int row, int col)
        {
            IRow r = _sheet.GetRow(row);
            ICell c = r == null ? null : r.GetCell(col);
            return c == null ? null : new XLCell(c);
        }
    }

    public class XLRowCollection
    {
        readonly ISheet _sheet;
        internal XLRowCollection(ISheet sheet) { _sheet = sheet; }
        public int Count { get { return _sheet.PhysicalNumberOfRows == 0 ? 0 : _sheet.LastRowNum + 1; } }
        public XLRow this[int index] { get { return new XLRow(_sheet.GetRow(index)); } }
    }

    public class XLRow
    {
        readonly IRow _row;
        internal XLRow(IRow row) { _row = row; }
        public int Index { get { return _row == null ? -1 : _row.RowNum; } }
    }

    public class XLCell
    {
        static readonly DataFormatter Formatter = new DataFormatter();
        readonly ICell _cell;
        internal XLCell(ICell cell) { _cell = cell; }

        /// <summary>The cell as Excel shows it.</summary>
        public string Text
        {
            get
            {
                if (_cell.CellType == CellType.Formula)
                {
                    switch (_cell.CachedFormulaResultType)
                    {
                        case CellType.String: return _cell.StringCellValue;
                        case CellType.Numeric: return Convert.ToString(_cell.NumericCellValue);
                        case CellType.Boolean: return _cell.BooleanCellValue.ToString();
                        default: return string.Empty;
                    }
                }
                return Formatter.FormatCellValue(_cell);
            }
        }

        public object Value
        {
            get
            {
                switch (_cell.CellType)
                {
                    case CellType.Numeric: return DateUtil.IsCellDateFormatted(_cell) ? (object)_cell.DateCellValue : _cell.NumericCellValue;
                    case CellType.Boolean: return _cell.BooleanCellValue;
                    case CellType.Blank: return null;
                    default: return Text;
                }
            }
        }
    }
}
