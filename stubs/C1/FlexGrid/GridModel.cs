// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): the row/column model, enums and
// event types that the parts call. Rows and columns keep their own cell values (unbound mode);
// in bound mode the data rows read and write the DataRowView they stand for, by column Name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// The enums here define only the members listed; their numeric values come from declaration
    /// order and are not taken from ComponentOne.
    /// </summary>
    public enum TextAlignEnum { LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom, RightTop, RightCenter, RightBottom, GeneralTop, GeneralCenter, GeneralBottom }
    public enum SelectionModeEnum { Default, Cell, CellRange, Row, RowRange, Column, ColumnRange, ListBox }
    public enum AllowMergingEnum { None, Free, RestrictRows, RestrictCols, RestrictAll, FixedOnly, Spill, Custom, Nodes }
    [Flags] public enum ScrollFlags { None = 0, DelayedScroll = 1, AlwaysVisible = 2, ScrollByRowColumn = 4 }
    public enum FileFormatEnum { TextComma, TextTab, TextCustom, Excel }
    [Flags] public enum FileFlags { None = 0, IncludeFixedCells = 1, VisibleOnly = 2, SelectedRowsOnly = 4 }

    /// <summary>A rectangle of cells; TopRow/BottomRow are normalised.</summary>
    public struct CellRange
    {
        public int r1, c1, r2, c2;
        public CellRange(int r1, int c1, int r2, int c2) { this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; }
        public int TopRow { get { return Math.Min(r1, r2); } }
        public int BottomRow { get { return Math.Max(r1, r2); } }
        public int LeftCol { get { return Math.Min(c1, c2); } }
        public int RightCol { get { return Math.Max(c1, c2); } }
        internal bool Contains(int r, int c) { return r >= TopRow && r <= BottomRow && c >= LeftCol && c <= RightCol; }
    }

    public struct HitTestInfo
    {
        int _row, _col;
        internal HitTestInfo(int row, int col) { _row = row; _col = col; }
        public int Row { get { return _row; } }
        public int Column { get { return _col; } }
    }

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public bool Cancel { get; set; }
    }
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
        public CellRange OldRange { get; private set; }
        public CellRange NewRange { get; private set; }
        public bool Cancel { get; set; }
    }
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);

    public class Row
    {
        internal readonly C1FlexGrid Grid;
        internal readonly Dictionary<Column, object> Data = new Dictionary<Column, object>();
        internal DataRowView DataRow;   // bound data row, null for fixed/unbound rows
        internal int _index;
        bool _selected;

        internal Row(C1FlexGrid grid) { Grid = grid; }

        public int Index { get { return _index; } }
        public bool AllowMerging { get; set; }
        public bool Selected
        {
            get { return _selected; }
            set { if (_selected != value) { _selected = value; Grid.RepaintGrid(); } }
        }
        public object this[string colName]
        {
            get { return Grid[_index, colName]; }
            set { Grid[_index, colName] = value; }
        }
        public object this[int col]
        {
            get { return Grid[_index, col]; }
            set { Grid[_index, col] = value; }
        }
    }

    public class Column
    {
        internal readonly C1FlexGrid Grid;
        internal int _index;
        internal string _caption;
        int _width = -1;
        bool _visible = true;
        string _name;

        internal Column(C1FlexGrid grid) { Grid = grid; AllowEditing = true; AllowResizing = true; TextAlign = TextAlignEnum.GeneralCenter; TextAlignFixed = TextAlignEnum.CenterCenter; }

        public int Index { get { return _index; } }
        public string Name { get { return _name ?? string.Empty; } set { _name = value; Grid.RepaintGrid(); } }
        /// <summary>The column heading: the cell in the first fixed row.</summary>
        public string Caption
        {
            get { return Grid.Rows.Fixed > 0 ? Convert.ToString(Grid.GetData(0, _index)) : (_caption ?? string.Empty); }
            set { _caption = value; if (Grid.Rows.Fixed > 0) Grid.Rows[0].Data[this] = value; Grid.RepaintGrid(); }
        }
        public bool Visible { get { return _visible; } set { _visible = value; Grid.LayoutChanged(); } }
        /// <summary>
        /// When no width has been set, this getter returns the collection's DefaultSize; C1FlexGrid
        /// itself returns -1 for a column that uses the default width.
        /// </summary>
        public int Width { get { return _width < 0 ? Grid.Cols.DefaultSize : _width; } set { _width = value; Grid.LayoutChanged(); } }
        internal bool HasWidth { get { return _width >= 0; } }
        public string Format { get; set; }
        public Type DataType { get; set; }
        public IDictionary DataMap { get; set; }
        public TextAlignEnum TextAlign { get; set; }
        public TextAlignEnum TextAlignFixed { get; set; }
        public bool AllowEditing { get; set; }
        public bool AllowMerging { get; set; }
        public bool AllowResizing { get; set; }
    }

    public class RowCollection : IEnumerable
    {
        readonly C1FlexGrid _grid;
        internal readonly List<Row> List = new List<Row>();
        readonly bool _snapshot;
        int _fixed = 1;

        internal RowCollection(C1FlexGrid grid, bool snapshot) { _grid = grid; _snapshot = snapshot; DefaultSize = 17; }

        public Row this[int index] { get { return List[index]; } }
        public int DefaultSize { get; set; }
        public int Fixed
        {
            get { return _fixed; }
            set
            {
                _fixed = value;
                if (List.Count < value) Count = value;
                _grid.LayoutChanged();
            }
        }
        public int Count
        {
            get { return List.Count; }
            set
            {
                if (_snapshot) throw new InvalidOperationException();
                if (_grid.IsBound) _grid.Unbind();
                while (List.Count > value) List.RemoveAt(List.Count - 1);
                while (List.Count < value) List.Add(new Row(_grid) { _index = List.Count });
                _grid.RowsChanged();
            }
        }
        /// <summary>The selected rows: flagged rows in ListBox mode, otherwise the rows of the selection.</summary>
        public RowCollection Selected { get { return _grid.SelectedRows(); } }
        public Row Add()
        {
            Count = Count + 1;
            return List[List.Count - 1];
        }
        public void Remove(int index) { _grid.RemoveItem(index); }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
        internal void Renumber() { for (int i = 0; i < List.Count; i++) List[i]._index = i; }
    }

    public class ColumnCollection : IEnumerable
    {
        readonly C1FlexGrid _grid;
        internal readonly List<Column> List = new List<Column>();
        int _fixed = 1;

        internal ColumnCollection(C1FlexGrid grid) { _grid = grid; DefaultSize = 75; }

        public int DefaultSize { get; set; }
        public int Fixed
        {
            get { return _fixed; }
            set { _fixed = value; if (List.Count < value) Count = value; _grid.LayoutChanged(); }
        }
        public int Count
        {
            get { return List.Count; }
            set
            {
                while (List.Count > value) List.RemoveAt(List.Count - 1);
                while (List.Count < value) List.Add(new Column(_grid) { _index = List.Count });
                _grid.LayoutChanged();
            }
        }
        public Column this[int index] { get { return List[index]; } }
        public Column this[string name]
        {
            get
            {
                Column c = Find(name);
                if (c == null) throw new ArgumentException("Column not found: " + name);
                return c;
            }
        }
        public bool Contains(string name) { return Find(name) != null; }
        public Column Add()
        {
            Count = Count + 1;
            return List[List.Count - 1];
        }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
        internal Column Find(string name)
        {
            foreach (Column c in List) if (c.Name == name) return c;
            foreach (Column c in List) if (string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }
    }
}
