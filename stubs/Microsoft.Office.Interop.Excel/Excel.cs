// Stands in for Microsoft.Office.Interop.Excel, the COM interop of the Excel host program. There is no
// Excel process here: Application holds workbooks in memory and writes them with NPOI 2.4.1 (.xls for
// xlExcel8/xlWorkbookNormal, .xlsx for xlOpenXMLWorkbook). Only the members the parts call are here:
// Application (Workbooks, Version, Hwnd, Quit), Workbooks.Add (new sheet or a template file),
// Workbook (Sheets/Worksheets, SaveAs, Close), Sheets[i], Worksheet (Cells[r,c] = value, UsedRange,
// Columns, Rows[r]), Range (NumberFormatLocal, AutoFit) and the enums they pass.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATChart = -4109, xlWBATExcel4IntlMacroSheet = 4, xlWBATExcel4MacroSheet = 3, xlWBATWorksheet = -4167 }

    public enum XlFileFormat { xlOpenXMLWorkbook = 51, xlExcel8 = 56, xlWorkbookNormal = -4143 }

    public enum XlSaveAsAccessMode { xlExclusive = 3, xlNoChange = 1, xlShared = 2 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }

        public Workbooks Workbooks { get; private set; }

        /// <summary>NPOI writes the file formats of Excel 12 (2007): .xls (BIFF8) and .xlsx.</summary>
        public string Version { get { return "12.0"; } }

        /// <summary>No Excel window exists; 0 is the null window handle.</summary>
        public int Hwnd { get { return 0; } }

        public void Quit()
        {
            foreach (Workbook book in Workbooks.Items.ToArray()) book.Close(false, null, null);
        }
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        internal readonly List<Workbook> Items = new List<Workbook>();

        /// <summary>A new workbook: an empty worksheet (XlWBATemplate) or a copy of the template file named.</summary>
        public Workbook Add(object Template)
        {
            IWorkbook book;
            string path = Template as string;
            if (path != null)
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    book = WorkbookFactory.Create(stream);
            }
            else
            {
                book = new HSSFWorkbook();
                book.CreateSheet("Sheet1");
            }
            Workbook workbook = new Workbook(this, book);
            Items.Add(workbook);
            return workbook;
        }
    }

    public class _Workbook
    {
        readonly Workbooks owner;
        internal IWorkbook Book;

        internal _Workbook(Workbooks owner, IWorkbook book) { this.owner = owner; Book = book; }

        public Sheets Sheets { get { return new Sheets(this); } }

        public Sheets Worksheets { get { return Sheets; } }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            bool xlsx = FileFormat is XlFileFormat ? (XlFileFormat)FileFormat == XlFileFormat.xlOpenXMLWorkbook
                : ((string)Filename).EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase);
            if (xlsx != (Book is XSSFWorkbook)) Book = CopyTo(Book, xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook());
            using (FileStream stream = new FileStream((string)Filename, FileMode.Create, FileAccess.Write))
                Book.Write(stream);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges && Filename is string)
                SaveAs(Filename, null, null, null, null, null, XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);
            owner.Items.Remove((Workbook)this);
        }

        /// <summary>The cell text and text format of every sheet, into a workbook of the other file format.</summary>
        static IWorkbook CopyTo(IWorkbook from, IWorkbook to)
        {
            DataFormatter formatter = new DataFormatter();
            for (int s = 0; s < from.NumberOfSheets; s++)
            {
                ISheet source = from.GetSheetAt(s), target = to.CreateSheet(source.SheetName);
                ICellStyle text = null;
                for (int r = source.FirstRowNum; r <= source.LastRowNum; r++)
                {
                    IRow row = source.GetRow(r);
                    if (row == null) continue;
                    IRow newRow = target.CreateRow(r);
                    foreach (ICell cell in row.Cells)
                    {
                        ICell newCell = newRow.CreateCell(cell.ColumnIndex);
                        newCell.SetCellValue(formatter.FormatCellValue(cell));
                        if (cell.CellStyle.GetDataFormatString() == "@")
                        {
                            if (text == null) { text = to.CreateCellStyle(); text.DataFormat = to.CreateDataFormat().GetFormat("@"); }
                            newCell.CellStyle = text;
                        }
                    }
                }
            }
            return to;
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Workbooks owner, IWorkbook book) : base(owner, book) { }
    }

    public class Sheets
    {
        readonly _Workbook book;
        internal Sheets(_Workbook book) { this.book = book; }

        /// <summary>Sheets are counted from 1, as in Excel.</summary>
        public object get_Item(object Index) { return new Worksheet(book, book.Book.GetSheetAt(Convert.ToInt32(Index) - 1)); }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public object this[object Index] { get { return get_Item(Index); } }
    }

    public class _Worksheet
    {
        internal readonly _Workbook Book;
        internal readonly ISheet Sheet;

        internal _Worksheet(_Workbook book, ISheet sheet) { Book = book; Sheet = sheet; }

        /// <summary>All cells; Cells[row, column] (from 1) sets a cell.</summary>
        public Range Cells { get { return new Range(this, 0, 0, int.MaxValue, int.MaxValue); } }

        /// <summary>The block from the first to the last row and column that hold a cell (A1 on an empty sheet).</summary>
        public Range UsedRange
        {
            get
            {
                int lastCol = 0;
                for (int r = Sheet.FirstRowNum; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row != null && row.LastCellNum > lastCol) lastCol = row.LastCellNum;
                }
                return new Range(this, Sheet.FirstRowNum, 0, Sheet.LastRowNum, Math.Max(lastCol - 1, 0));
            }
        }

        public Range Columns { get { return new Range(this, 0, 0, int.MaxValue, int.MaxValue); } }

        /// <summary>All rows; Rows[row] (from 1) is one row.</summary>
        public Range Rows { get { return new Range(this, 0, 0, int.MaxValue, int.MaxValue); } }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(_Workbook book, ISheet sheet) : base(book, sheet) { }
    }

    public class Range
    {
        readonly _Worksheet owner;
        readonly int firstRow, firstCol, lastRow, lastCol;

        internal Range(_Worksheet owner, int firstRow, int firstCol, int lastRow, int lastCol)
        {
            this.owner = owner; this.firstRow = firstRow; this.firstCol = firstCol; this.lastRow = lastRow; this.lastCol = lastCol;
        }

        /// <summary>Sets the cell at (row, column), counted from 1 inside this range; the value is written as text.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            set
            {
                int r = firstRow + Convert.ToInt32(RowIndex) - 1, c = firstCol + Convert.ToInt32(ColumnIndex) - 1;
                ICell cell = GetCell(r, c);
                if (value == null) cell.SetCellType(CellType.Blank);
                else if (value is double || value is int || value is decimal) cell.SetCellValue(Convert.ToDouble(value));
                else cell.SetCellValue(value.ToString());
            }
        }

        /// <summary>The row at RowIndex, counted from 1 inside this range.</summary>
        public object this[object RowIndex]
        {
            get { int r = firstRow + Convert.ToInt32(RowIndex) - 1; return new Range(owner, r, firstCol, r, lastCol); }
        }

        /// <summary>The number format of every cell of the range (e.g. "@" = text).</summary>
        public object NumberFormatLocal
        {
            set
            {
                IWorkbook book = owner.Book.Book;
                ICellStyle style = book.CreateCellStyle();
                style.DataFormat = book.CreateDataFormat().GetFormat((string)value);
                for (int r = firstRow; r <= Math.Min(lastRow, owner.Sheet.LastRowNum); r++)
                    for (int c = firstCol; c <= lastCol && c < Math.Max(LastCol(r), firstCol + 1); c++)
                        GetCell(r, c).CellStyle = style;
            }
        }

        /// <summary>Widens each used column of the range to its content.</summary>
        public object AutoFit()
        {
            int last = 0;
            for (int r = owner.Sheet.FirstRowNum; r <= owner.Sheet.LastRowNum; r++) last = Math.Max(last, LastCol(r));
            for (int c = firstCol; c < last && c <= lastCol; c++) owner.Sheet.AutoSizeColumn(c);
            return true;
        }

        int LastCol(int r)
        {
            IRow row = owner.Sheet.GetRow(r);
            return row == null ? 0 : row.LastCellNum;
        }

        ICell GetCell(int r, int c)
        {
            IRow row = owner.Sheet.GetRow(r) ?? owner.Sheet.CreateRow(r);
            return row.GetCell(c) ?? row.CreateCell(c);
        }
    }
}
