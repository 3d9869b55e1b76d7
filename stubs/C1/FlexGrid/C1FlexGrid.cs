// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid.C1FlexGrid): a grid control that paints
// its own cells. Fixed and scrollable rows/columns, cell values by index or column name, binding to a
// DataTable/DataView (generated columns or columns matched by Name), formats, DataMap, bool check
// cells, merged equal header cells, selection modes (Cell/Row/ranges/ListBox), in-place editing with
// BeforeEdit/AfterEdit, Before/AfterSelChange and SelChange (Cancel honoured), CellChanged,
// AddItem/RemoveItem, FindRow, AutoSizeCols, HitTest, LoadGrid of custom text files, and the
// ColumnInfo string:
//   "<cols>,<fixed cols>,0,0,0,<default col width>,Columns:<i>{Name:"X";Caption:"Y";Width:25;
//    Visible:False;DataType:System.Boolean;Format:"0.00";TextAlign:RightCenter;AllowEditing:False;}\t..."
// StyleInfo is kept as given (styles are not parsed).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class C1FlexGrid : Control, ISupportInitialize
    {
        readonly RowCollection _rows;
        readonly ColumnCollection _cols;
        readonly VScrollBar _vScroll = new VScrollBar();
        readonly HScrollBar _hScroll = new HScrollBar();
        object _dataSource;
        DataView _view;
        string _columnInfo;
        bool _redraw = true;
        int _row = -1, _col = -1, _rowSel = -1, _colSel = -1;
        int _topRow, _leftCol;   // first scrollable row/column shown
        SelectionModeEnum _selectionMode = SelectionModeEnum.Default;
        Control _editor;
        int _editRow, _editCol;
        int _anchorRow = -1;

        public C1FlexGrid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            _rows = new RowCollection(this, false);
            _cols = new ColumnCollection(this);
            AllowEditing = true;
            AutoGenerateColumns = true;
            ClipSeparators = "\t\r";
            _vScroll.Dock = DockStyle.Right;
            _hScroll.Dock = DockStyle.Bottom;
            _vScroll.ValueChanged += delegate { _topRow = _vScroll.Value; Invalidate(); };
            _hScroll.ValueChanged += delegate { _leftCol = _hScroll.Value; Invalidate(); };
            Controls.Add(_vScroll);
            Controls.Add(_hScroll);
            _cols.Count = 10;
            _rows.Count = 50;
        }

        #region events
        public event EventHandler SelChange;
        public event RangeEventHandler BeforeSelChange;
        public event RangeEventHandler AfterSelChange;
        public event RowColEventHandler CellChanged;
        public event RowColEventHandler BeforeEdit;
        public event RowColEventHandler AfterEdit;
        #endregion

        #region properties
        public RowCollection Rows { get { return _rows; } }
        public ColumnCollection Cols { get { return _cols; } }
        public bool AllowEditing { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public AllowMergingEnum AllowMerging { get; set; }
        /// <summary>
        /// Only stored in this stub, which handles no clipboard keys, while C1FlexGrid copies and
        /// pastes with the standard shortcuts when AutoClipboard is true.
        /// </summary>
        public bool AutoClipboard { get; set; }
        public ScrollFlags ScrollOptions { get; set; }
        public bool DoubleBuffer { get; set; }
        public bool ExtendLastCol { get; set; }
        /// <summary>
        /// Only stored in this stub, while C1FlexGrid shows a tooltip with the full text of a cell
        /// that is cut off when this is true.
        /// </summary>
        public bool ShowCellLabels { get; set; }
        public string StyleInfo { get; set; }
        /// <summary>Column and row separators of LoadGrid(TextCustom): first char splits cells, second splits rows.</summary>
        public string ClipSeparators { get; set; }
        public int Row { get { return _row; } }
        public int Col { get { return _col; } }
        public int RowSel { get { return _rowSel; } }
        public CellRange Selection { get { return new CellRange(_row, _col, _rowSel, _colSel); } }
        public SelectionModeEnum SelectionMode
        {
            get { return _selectionMode; }
            set { _selectionMode = value; RepaintGrid(); }
        }
        public bool Redraw
        {
            get { return _redraw; }
            set { _redraw = value; if (value) LayoutChanged(); }
        }

        public string ColumnInfo
        {
            get { return _columnInfo; }
            set { _columnInfo = value; ParseColumnInfo(value); }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set { SetDataBinding(value, null); }
        }
        internal bool IsBound { get { return _view != null; } }
        #endregion

        #region cell data
        public object this[int row, int col]
        {
            get { return GetData(row, col); }
            set { SetData(row, col, value); }
        }
        public object this[int row, string colName]
        {
            get { return GetData(row, _cols[colName].Index); }
            set { SetData(row, _cols[colName].Index, value); }
        }

        public object GetData(int row, int col)
        {
            Row r = _rows[row];
            Column c = _cols[col];
            if (r.DataRow != null && r.DataRow.DataView.Table.Columns.Contains(c.Name))
                return r.DataRow.Row[c.Name];
            object v;
            return r.Data.TryGetValue(c, out v) ? v : null;
        }

        public bool SetData(int row, int col, object value)
        {
            Row r = _rows[row];
            Column c = _cols[col];
            if (r.DataRow != null && r.DataRow.DataView.Table.Columns.Contains(c.Name))
            {
                DataColumn dc = r.DataRow.DataView.Table.Columns[c.Name];
                r.DataRow.Row[c.Name] = Coerce(value, dc.DataType) ?? DBNull.Value;
            }
            else
            {
                r.Data[c] = row >= _rows.Fixed && c.DataType != null ? Coerce(value, c.DataType) : value;
            }
            RepaintGrid();
            if (CellChanged != null) CellChanged(this, new RowColEventArgs(row, col));
            return true;
        }

        static object Coerce(object value, Type type)
        {
            if (value == null || value == DBNull.Value || type == null || type.IsInstanceOfType(value)) return value;
            try
            {
                if (value is string && ((string)value).Length == 0 && type != typeof(string)) return null;
                decimal n;
                if (type == typeof(bool) && decimal.TryParse(value as string, NumberStyles.Any, CultureInfo.InvariantCulture, out n)) return n != 0; // "1"/"0" in a check column
                return Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.CurrentCulture);
            }
            catch (Exception) { return value; }
        }

        /// <summary>The text a cell shows: DataMap lookup, then the column Format.</summary>
        internal string GetDataDisplay(int row, int col)
        {
            object v = GetData(row, col);
            if (v == null || v == DBNull.Value) return string.Empty;
            Column c = _cols[col];
            if (row >= _rows.Fixed)
            {
                if (c.DataMap != null)
                {
                    if (c.DataMap.Contains(v)) return Convert.ToString(c.DataMap[v]);
                    string key = Convert.ToString(v);
                    foreach (DictionaryEntry de in c.DataMap)
                        if (Convert.ToString(de.Key) == key) return Convert.ToString(de.Value);
                }
                if (!string.IsNullOrEmpty(c.Format) && v is IFormattable)
                    return ((IFormattable)v).ToString(c.Format, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }
        #endregion

        #region binding
        public void SetDataBinding(object dataSource, string dataMember)
        {
            Unbind();
            _dataSource = dataSource;
            DataTable table = dataSource as DataTable;
            if (table == null && dataSource is DataSet)
                table = string.IsNullOrEmpty(dataMember) ? ((DataSet)dataSource).Tables[0] : ((DataSet)dataSource).Tables[dataMember];
            _view = dataSource as DataView ?? (table != null ? table.DefaultView : null);
            if (_view == null) { _dataSource = null; RowsChanged(); return; }
            if (AutoGenerateColumns)
            {
                int fixedCols = _cols.Fixed;
                _cols.List.RemoveRange(fixedCols, _cols.List.Count - fixedCols);
                foreach (DataColumn dc in _view.Table.Columns)
                {
                    Column c = _cols.Add();
                    c.Name = dc.ColumnName;
                    c.DataType = dc.DataType;
                    c.Caption = dc.Caption;
                }
            }
            _view.ListChanged += View_ListChanged;
            LoadBoundRows();
        }

        internal void Unbind()
        {
            if (_view != null) _view.ListChanged -= View_ListChanged;
            _view = null;
            _dataSource = null;
            _rows.List.RemoveRange(_rows.Fixed, Math.Max(0, _rows.List.Count - _rows.Fixed));
        }

        void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) { RepaintGrid(); return; }
            LoadBoundRows();
        }

        void LoadBoundRows()
        {
            HashSet<DataRow> selected = new HashSet<DataRow>();
            for (int i = _rows.Fixed; i < _rows.List.Count; i++)
                if (_rows.List[i].Selected && _rows.List[i].DataRow != null) selected.Add(_rows.List[i].DataRow.Row);
            _rows.List.RemoveRange(_rows.Fixed, Math.Max(0, _rows.List.Count - _rows.Fixed));
            foreach (DataRowView drv in _view)
                _rows.List.Add(new Row(this) { DataRow = drv, Selected = selected.Contains(drv.Row) });
            RowsChanged();
        }
        #endregion

        #region rows and columns
        public void AddItem(object[] items)
        {
            Row r = _rows.Add();
            for (int i = 0; i < items.Length && i < _cols.Count; i++)
                if (items[i] != null) r.Data[_cols[i]] = items[i];
            RepaintGrid();
        }
        public void AddItem(string[] items) { AddItem((object[])items); }

        public void RemoveItem(int index)
        {
            Row r = _rows[index];
            if (r.DataRow != null) { r.DataRow.Delete(); return; }
            _rows.List.RemoveAt(index);
            RowsChanged();
        }

        public int FindRow(object objFind, int rowStart, int col, bool wrap)
        {
            string text = Convert.ToString(objFind);
            int count = _rows.Count;
            for (int n = 0; n < count; n++)
            {
                int r = rowStart + n;
                if (r >= count) { if (!wrap) break; r -= count - _rows.Fixed; }
                if (r < _rows.Fixed || r >= count) continue;
                object v = GetData(r, col);
                if (Equals(v, objFind) || Convert.ToString(v) == text) return r;
            }
            return -1;
        }

        public RowCollection SelectedRows()
        {
            RowCollection sel = new RowCollection(this, true);
            foreach (Row r in _rows.List)
            {
                if (r._index < _rows.Fixed) continue;
                bool inRange = _selectionMode != SelectionModeEnum.ListBox && _row >= _rows.Fixed
                    && r._index >= Math.Min(_row, _rowSel) && r._index <= Math.Max(_row, _rowSel);
                if (r.Selected || inRange) sel.List.Add(r);
            }
            return sel;
        }

        internal void RowsChanged()
        {
            _rows.Renumber();
            int max = _rows.Count - 1;
            if (_row > max || _rowSel > max)
            {
                _row = Math.Min(_row, max); _rowSel = Math.Min(_rowSel, max);
            }
            if (_row < _rows.Fixed && _rows.Count > _rows.Fixed && _cols.Count > _cols.Fixed && _selectionMode != SelectionModeEnum.ListBox)
            {
                _row = _rowSel = _rows.Fixed; _col = _colSel = Math.Max(_col, _cols.Fixed);
            }
            LayoutChanged();
        }

        public void AutoSizeCols()
        {
            using (Graphics g = CreateGraphics())
            {
                for (int c = 0; c < _cols.Count; c++)
                {
                    if (!_cols[c].Visible) continue;
                    int w = 16;
                    for (int r = 0; r < _rows.Count; r++)
                    {
                        if (IsBoolCell(r, c)) continue;
                        int tw = (int)Math.Ceiling(g.MeasureString(GetDataDisplay(r, c), Font).Width) + 6;
                        if (tw > w) w = tw;
                    }
                    _cols[c].Width = Math.Min(w, 400);
                }
            }
            LayoutChanged();
        }

        public void LoadGrid(string fileName, FileFormatEnum format, FileFlags flags, Encoding encoding)
        {
            // Every format other than TextComma and TextCustom is read as tab-separated text in
            // this stub, so an Excel or binary grid file is not decoded, unlike C1FlexGrid, which
            // reads those formats.
            char colSep = format == FileFormatEnum.TextComma ? ',' : '\t', rowSep = '\n';
            if (format == FileFormatEnum.TextCustom && !string.IsNullOrEmpty(ClipSeparators))
            {
                colSep = ClipSeparators[0];
                if (ClipSeparators.Length > 1) rowSep = ClipSeparators[1];
            }
            string text = File.ReadAllText(fileName, encoding);
            List<string> lines = new List<string>(text.Split(rowSep));
            while (lines.Count > 0 && lines[lines.Count - 1].Trim('\r', '\n').Length == 0) lines.RemoveAt(lines.Count - 1);
            int width = 0;
            List<string[]> cells = new List<string[]>();
            foreach (string line in lines)
            {
                string[] parts = (rowSep == '\r' ? line.TrimStart('\n') : line.TrimEnd('\r')).Split(colSep);
                cells.Add(parts);
                width = Math.Max(width, parts.Length);
            }
            bool withFixed = (flags & FileFlags.IncludeFixedCells) != 0;
            int r0 = withFixed ? 0 : _rows.Fixed, c0 = withFixed ? 0 : _cols.Fixed;
            Unbind();
            _rows.List.Clear();
            _rows.Count = r0 + cells.Count;
            _cols.Count = c0 + width;
            for (int i = 0; i < cells.Count; i++)
                for (int j = 0; j < cells[i].Length; j++)
                    _rows[r0 + i].Data[_cols[c0 + j]] = cells[i][j];
            RowsChanged();
        }

        void ParseColumnInfo(string info)
        {
            if (string.IsNullOrEmpty(info)) return;
            int colon = info.IndexOf("Columns:", StringComparison.Ordinal);
            string[] head = (colon >= 0 ? info.Substring(0, colon) : info).Split(',');
            int n;
            if (head.Length > 0 && int.TryParse(head[0], out n)) _cols.Count = n;
            if (head.Length > 1 && int.TryParse(head[1], out n)) _cols.Fixed = n;
            if (head.Length > 5 && int.TryParse(head[5], out n) && n > 0) _cols.DefaultSize = n;
            if (colon < 0) return;
            foreach (string item in info.Substring(colon + 8).Split('\t'))
            {
                int brace = item.IndexOf('{');
                if (brace <= 0 || !int.TryParse(item.Substring(0, brace), out n) || n >= _cols.Count) continue;
                Column c = _cols[n];
                string body = item.Substring(brace + 1).TrimEnd('}');
                foreach (string pair in SplitPairs(body))
                {
                    int p = pair.IndexOf(':');
                    if (p <= 0) continue;
                    string key = pair.Substring(0, p).Trim();
                    string val = pair.Substring(p + 1).Trim();
                    if (val.Length >= 2 && val[0] == '"' && val[val.Length - 1] == '"') val = val.Substring(1, val.Length - 2);
                    switch (key)
                    {
                        case "Name": c.Name = val; break;
                        case "Caption": c.Caption = val; break;
                        case "Width": c.Width = int.Parse(val, CultureInfo.InvariantCulture); break;
                        case "Visible": c.Visible = bool.Parse(val); break;
                        case "AllowEditing": c.AllowEditing = bool.Parse(val); break;
                        case "Format": c.Format = val; break;
                        case "DataType": c.DataType = Type.GetType(val); break;
                        case "TextAlign": c.TextAlign = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), val); break;
                        case "TextAlignFixed": c.TextAlignFixed = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), val); break;
                    }
                }
            }
        }

        static IEnumerable<string> SplitPairs(string body)
        {
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            foreach (char ch in body)
            {
                if (ch == '"') quoted = !quoted;
                if (ch == ';' && !quoted) { yield return sb.ToString(); sb.Length = 0; }
                else sb.Append(ch);
            }
            if (sb.Length > 0) yield return sb.ToString();
        }
        #endregion

        #region selection
        public void Select(int row, int col) { Select(row, col, row, col); }
        /// <summary>
        /// The show argument is ignored: this stub always scrolls the new selection into view,
        /// while C1FlexGrid does so only when show is true.
        /// </summary>
        public void Select(int row, int col, bool show) { Select(row, col, row, col); }
        public void Select(CellRange range) { Select(range.r1, range.c1, range.r2, range.c2); }

        public void Select(int row, int col, int rowSel, int colSel)
        {
            CellRange oldRange = Selection, newRange = new CellRange(row, col, rowSel, colSel);
            if (BeforeSelChange != null)
            {
                RangeEventArgs e = new RangeEventArgs(oldRange, newRange);
                BeforeSelChange(this, e);
                if (e.Cancel) return;
            }
            _row = row; _col = col; _rowSel = rowSel; _colSel = colSel;
            if (_selectionMode == SelectionModeEnum.ListBox && (row != rowSel || col != colSel))
                foreach (Row r in _rows.List)
                    r.Selected = r._index >= _rows.Fixed && r._index >= newRange.TopRow && r._index <= newRange.BottomRow;
            ShowCell(rowSel, colSel);
            RepaintGrid();
            if (AfterSelChange != null) AfterSelChange(this, new RangeEventArgs(oldRange, newRange));
            if (SelChange != null) SelChange(this, EventArgs.Empty);
        }

        bool IsCellSelected(int r, int c)
        {
            if (r < _rows.Fixed || c < _cols.Fixed) return false;
            switch (_selectionMode)
            {
                case SelectionModeEnum.ListBox: return _rows[r].Selected;
                case SelectionModeEnum.Row:
                case SelectionModeEnum.RowRange: return r >= Math.Min(_row, _rowSel) && r <= Math.Max(_row, _rowSel);
                case SelectionModeEnum.Column:
                case SelectionModeEnum.ColumnRange: return c >= Math.Min(_col, _colSel) && c <= Math.Max(_col, _colSel);
                case SelectionModeEnum.Cell: return r == _row && c == _col;
                default: return Selection.Contains(r, c);
            }
        }
        #endregion

        #region layout and painting
        internal void RepaintGrid() { if (_redraw) Invalidate(); }

        internal void LayoutChanged()
        {
            if (!_redraw) return;
            int scrollRows = Math.Max(0, _rows.Count - _rows.Fixed);
            int scrollCols = Math.Max(0, _cols.Count - _cols.Fixed);
            int bodyH = ClientSize.Height - FixedHeight() - (_hScroll.Visible ? _hScroll.Height : 0);
            int pageRows = Math.Max(1, bodyH / Math.Max(1, _rows.DefaultSize));
            _vScroll.Maximum = Math.Max(0, scrollRows - 1);
            _vScroll.LargeChange = pageRows;
            _vScroll.Visible = scrollRows > pageRows || (ScrollOptions & ScrollFlags.AlwaysVisible) != 0;
            int totalW = 0;
            for (int c = 0; c < _cols.Count; c++) if (_cols[c].Visible) totalW += _cols[c].Width;
            _hScroll.Maximum = Math.Max(0, scrollCols - 1);
            _hScroll.LargeChange = 1;
            _hScroll.Visible = totalW > ClientSize.Width - (_vScroll.Visible ? _vScroll.Width : 0) || (ScrollOptions & ScrollFlags.AlwaysVisible) != 0;
            _topRow = Math.Min(_topRow, Math.Max(0, scrollRows - 1));
            _leftCol = Math.Min(_leftCol, Math.Max(0, scrollCols - 1));
            if (_vScroll.Value != _topRow) _vScroll.Value = _topRow;
            if (_hScroll.Value != _leftCol) _hScroll.Value = _leftCol;
            Invalidate();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutChanged(); }

        int FixedHeight() { return _rows.Fixed * _rows.DefaultSize; }

        /// <summary>Rows shown top to bottom with their y position.</summary>
        List<KeyValuePair<int, int>> ShownRows()
        {
            List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
            // Every row is laid out DefaultSize tall in this stub, while C1FlexGrid lets each row
            // have its own Height.
            int y = 0, h = _rows.DefaultSize;
            for (int r = 0; r < _rows.Fixed && r < _rows.Count; r++, y += h) list.Add(new KeyValuePair<int, int>(r, y));
            for (int r = _rows.Fixed + _topRow; r < _rows.Count && y < ClientSize.Height; r++, y += h) list.Add(new KeyValuePair<int, int>(r, y));
            return list;
        }

        /// <summary>Visible columns shown left to right with their x position.</summary>
        List<KeyValuePair<int, int>> ShownCols()
        {
            List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
            int x = 0;
            for (int c = 0; c < _cols.Count && x < ClientSize.Width; c++)
            {
                if (c >= _cols.Fixed && c < _cols.Fixed + _leftCol) continue;
                if (!_cols[c].Visible) continue;
                list.Add(new KeyValuePair<int, int>(c, x));
                x += _cols[c].Width;
            }
            return list;
        }

        Rectangle CellRect(int r, int c)
        {
            int y = -1, x = -1;
            foreach (var p in ShownRows()) if (p.Key == r) y = p.Value;
            foreach (var p in ShownCols()) if (p.Key == c) x = p.Value;
            if (x < 0 || y < 0) return Rectangle.Empty;
            return new Rectangle(x, y, _cols[c].Width, _rows.DefaultSize);
        }

        bool CanMerge(int r, int c)
        {
            bool isFixed = r < _rows.Fixed || c < _cols.Fixed;
            // Every AllowMerging value other than None and FixedOnly merges equal neighbours
            // across both rows and columns here, while C1FlexGrid gives modes such as Spill,
            // RestrictRows and RestrictCols their own rules.
            if (AllowMerging == AllowMergingEnum.None) return false;
            if (AllowMerging == AllowMergingEnum.FixedOnly && !isFixed) return false;
            return true;
        }

        /// <summary>The range of equal neighbouring cells that (r, c) merges with.</summary>
        CellRange MergedRange(int r, int c)
        {
            CellRange range = new CellRange(r, c, r, c);
            if (!CanMerge(r, c)) return range;
            string text = GetDataDisplay(r, c);
            if (text.Length == 0) return range;
            bool isFixedRow = r < _rows.Fixed;
            if (_rows[r].AllowMerging)
            {
                int c1 = c, c2 = c;
                while (c1 - 1 >= 0 && (c1 - 1 < _cols.Fixed) == (c < _cols.Fixed) && (!_cols[c1 - 1].Visible || GetDataDisplay(r, c1 - 1) == text)) c1--;
                while (c2 + 1 < _cols.Count && (c2 + 1 < _cols.Fixed) == (c < _cols.Fixed) && (!_cols[c2 + 1].Visible || GetDataDisplay(r, c2 + 1) == text)) c2++;
                while (c1 < c && !_cols[c1].Visible) c1++;
                while (c2 > c && !_cols[c2].Visible) c2--;
                range = new CellRange(r, c1, r, c2);
            }
            if (range.c1 == range.c2 && _cols[c].AllowMerging)
            {
                int r1 = r, r2 = r;
                while (r1 - 1 >= 0 && (r1 - 1 < _rows.Fixed) == isFixedRow && GetDataDisplay(r1 - 1, c) == text) r1--;
                while (r2 + 1 < _rows.Count && (r2 + 1 < _rows.Fixed) == isFixedRow && GetDataDisplay(r2 + 1, c) == text) r2++;
                range = new CellRange(r1, c, r2, c);
            }
            return range;
        }

        bool IsBoolCell(int r, int c)
        {
            if (r < _rows.Fixed) return false;
            Type t = _cols[c].DataType;
            if (t == typeof(bool)) return true;
            return GetData(r, c) is bool;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            var rows = ShownRows();
            var cols = ShownCols();
            Dictionary<int, int> rowY = new Dictionary<int, int>(), colX = new Dictionary<int, int>();
            foreach (var p in rows) rowY[p.Key] = p.Value;
            foreach (var p in cols) colX[p.Key] = p.Value;
            HashSet<long> done = new HashSet<long>();
            int h = _rows.DefaultSize;
            using (Pen grid = new Pen(SystemColors.ControlDark))
            {
                foreach (var rp in rows)
                {
                    foreach (var cp in cols)
                    {
                        int r = rp.Key, c = cp.Key;
                        if (done.Contains(((long)r << 32) | (uint)c)) continue;
                        CellRange m = MergedRange(r, c);
                        Rectangle rc = new Rectangle(cp.Value, rp.Value, 0, 0);
                        int bottom = rp.Value;
                        for (int rr = m.TopRow; rr <= m.BottomRow; rr++)
                        {
                            int yy;
                            if (!rowY.TryGetValue(rr, out yy)) continue;
                            rc.Y = Math.Min(rc.Y, yy); bottom = Math.Max(bottom, yy + h);
                            for (int cc = m.LeftCol; cc <= m.RightCol; cc++) done.Add(((long)rr << 32) | (uint)cc);
                        }
                        int right = cp.Value;
                        int left = cp.Value;
                        for (int cc = m.LeftCol; cc <= m.RightCol; cc++)
                        {
                            int xx;
                            if (!colX.TryGetValue(cc, out xx)) continue;
                            left = Math.Min(left, xx); right = Math.Max(right, xx + _cols[cc].Width);
                        }
                        rc = new Rectangle(left, rc.Y, right - left, bottom - rc.Y);
                        if (ExtendLastCol && c == cols[cols.Count - 1].Key) rc.Width = Math.Max(rc.Width, ClientSize.Width - rc.X);
                        PaintCell(g, grid, r, c, rc);
                    }
                }
            }
            base.OnPaint(e);
        }

        void PaintCell(Graphics g, Pen gridPen, int r, int c, Rectangle rc)
        {
            bool isFixed = r < _rows.Fixed || c < _cols.Fixed;
            bool selected = IsCellSelected(r, c);
            Color back = isFixed ? SystemColors.Control : selected ? SystemColors.Highlight : BackColor;
            Color fore = selected && !isFixed ? SystemColors.HighlightText : ForeColor;
            using (Brush b = new SolidBrush(back)) g.FillRectangle(b, rc);
            g.DrawRectangle(gridPen, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
            if (IsBoolCell(r, c))
            {
                object v = GetData(r, c);
                bool check = v is bool ? (bool)v : (v != null && v != DBNull.Value && Convert.ToString(v) == "True");
                Rectangle box = new Rectangle(rc.X + (rc.Width - 13) / 2, rc.Y + (rc.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(g, box, check ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
                return;
            }
            TextAlignEnum align = isFixed ? _cols[c].TextAlignFixed : _cols[c].TextAlign;
            if (align >= TextAlignEnum.GeneralTop)
            {
                object v = GetData(r, c);
                bool number = v != null && (v is decimal || v is double || v is float || v is int || v is long || v is short);
                align = number ? TextAlignEnum.RightCenter : TextAlignEnum.LeftCenter;
            }
            int a = (int)align;
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.Alignment = a / 3 == 0 ? StringAlignment.Near : a / 3 == 1 ? StringAlignment.Center : StringAlignment.Far;
            sf.LineAlignment = a % 3 == 0 ? StringAlignment.Near : a % 3 == 1 ? StringAlignment.Center : StringAlignment.Far;
            Rectangle textRect = Rectangle.Inflate(rc, -2, 0);
            using (Brush fb = new SolidBrush(fore)) g.DrawString(GetDataDisplay(r, c), Font, fb, textRect, sf);
        }

        void ShowCell(int r, int c)
        {
            if (r >= _rows.Fixed)
            {
                int pageRows = Math.Max(1, (ClientSize.Height - FixedHeight() - (_hScroll.Visible ? _hScroll.Height : 0)) / Math.Max(1, _rows.DefaultSize));
                int s = r - _rows.Fixed;
                if (s < _topRow) _topRow = s;
                else if (s >= _topRow + pageRows) _topRow = s - pageRows + 1;
            }
            // Horizontal scrolling here only moves left to reach the cell, while C1FlexGrid's
            // ShowCell also scrolls right to bring a column past the right edge into view.
            if (c >= _cols.Fixed && c - _cols.Fixed < _leftCol) _leftCol = c - _cols.Fixed;
            LayoutChanged();
        }

        public HitTestInfo HitTest(Point pt)
        {
            int row = -1, col = -1, h = _rows.DefaultSize;
            foreach (var p in ShownRows()) if (pt.Y >= p.Value && pt.Y < p.Value + h) row = p.Key;
            foreach (var p in ShownCols()) if (pt.X >= p.Value && pt.X < p.Value + _cols[p.Key].Width) col = p.Key;
            return new HitTestInfo(row, col);
        }
        public HitTestInfo HitTest(int x, int y) { return HitTest(new Point(x, y)); }
        #endregion

        #region mouse, keyboard, editing
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            FinishEdit(true);
            HitTestInfo hit = HitTest(e.Location);
            if (hit.Row < _rows.Fixed || hit.Column < 0 || e.Button != MouseButtons.Left) return;
            int col = Math.Max(hit.Column, _cols.Fixed);
            if (_selectionMode == SelectionModeEnum.ListBox)
            {
                if ((ModifierKeys & Keys.Shift) != 0 && _anchorRow >= _rows.Fixed)
                {
                    for (int r = _rows.Fixed; r < _rows.Count; r++)
                        _rows[r].Selected = r >= Math.Min(_anchorRow, hit.Row) && r <= Math.Max(_anchorRow, hit.Row);
                }
                else if ((ModifierKeys & Keys.Control) != 0)
                    _rows[hit.Row].Selected = !_rows[hit.Row].Selected;
                else
                {
                    for (int r = _rows.Fixed; r < _rows.Count; r++) _rows[r].Selected = r == hit.Row;
                    _anchorRow = hit.Row;
                }
                Select(hit.Row, col);
            }
            else if ((ModifierKeys & Keys.Shift) != 0 && (_selectionMode == SelectionModeEnum.RowRange || _selectionMode == SelectionModeEnum.CellRange || _selectionMode == SelectionModeEnum.Default))
                Select(_row, _col, hit.Row, col);
            else
                Select(hit.Row, col);
            if (_row == hit.Row && IsBoolCell(hit.Row, col) && hit.Column >= _cols.Fixed) StartEdit(hit.Row, col, null);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (_row >= _rows.Fixed && _col >= _cols.Fixed && !IsBoolCell(_row, _col)) StartEdit(_row, _col, null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int max = Math.Max(0, _rows.Count - _rows.Fixed - 1);
            _topRow = Math.Max(0, Math.Min(max, _topRow - Math.Sign(e.Delta) * 3));
            LayoutChanged();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || _rows.Count <= _rows.Fixed) return;
            int r = Math.Max(_row, _rows.Fixed), c = Math.Max(_col, _cols.Fixed);
            int page = Math.Max(1, _vScroll.LargeChange);
            switch (e.KeyCode)
            {
                case Keys.Up: r--; break;
                case Keys.Down: r++; break;
                case Keys.Left: c--; while (c > _cols.Fixed && !_cols[c].Visible) c--; break;
                case Keys.Right: c++; while (c < _cols.Count - 1 && !_cols[c].Visible) c++; break;
                case Keys.PageUp: r -= page; break;
                case Keys.PageDown: r += page; break;
                case Keys.Home: r = _rows.Fixed; break;
                case Keys.End: r = _rows.Count - 1; break;
                case Keys.F2: case Keys.Enter: StartEdit(r, c, null); e.Handled = true; return;
                case Keys.Space: if (IsBoolCell(r, c)) StartEdit(r, c, null); return;
                default: return;
            }
            r = Math.Max(_rows.Fixed, Math.Min(_rows.Count - 1, r));
            c = Math.Max(_cols.Fixed, Math.Min(_cols.Count - 1, c));
            if (_selectionMode == SelectionModeEnum.ListBox)
                for (int i = _rows.Fixed; i < _rows.Count; i++) _rows[i].Selected = i == r;
            Select(r, c);
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && e.KeyChar != ' ' && _row >= _rows.Fixed && _col >= _cols.Fixed)
            {
                StartEdit(_row, _col, e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        void StartEdit(int r, int c, string firstText)
        {
            if (!AllowEditing || !_cols[c].AllowEditing || r < _rows.Fixed || c < _cols.Fixed) return;
            RowColEventArgs be = new RowColEventArgs(r, c);
            if (BeforeEdit != null) BeforeEdit(this, be);
            if (be.Cancel) return;
            if (IsBoolCell(r, c))
            {
                object v = GetData(r, c);
                bool check = v is bool ? (bool)v : Convert.ToString(v) == "True";
                SetData(r, c, !check);
                if (AfterEdit != null) AfterEdit(this, new RowColEventArgs(r, c));
                return;
            }
            Rectangle rc = CellRect(r, c);
            if (rc.IsEmpty) return;
            IDictionary map = _cols[c].DataMap;
            if (map != null)
            {
                ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                foreach (DictionaryEntry de in map) cb.Items.Add(new MapItem(de.Key, Convert.ToString(de.Value)));
                object cur = GetData(r, c);
                foreach (MapItem mi in cb.Items) if (Convert.ToString(mi.Key) == Convert.ToString(cur)) cb.SelectedItem = mi;
                _editor = cb;
            }
            else
            {
                object v = GetData(r, c);
                TextBox tb = new TextBox { BorderStyle = BorderStyle.None, Text = firstText ?? (v == null || v == DBNull.Value ? string.Empty : Convert.ToString(v)) };
                _editor = tb;
            }
            _editRow = r; _editCol = c;
            _editor.Bounds = new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 2, rc.Height - 2);
            _editor.Font = Font;
            _editor.KeyDown += Editor_KeyDown;
            _editor.Leave += delegate { FinishEdit(true); };
            Controls.Add(_editor);
            _editor.Focus();
            if (_editor is TextBox) ((TextBox)_editor).Select(((TextBox)_editor).Text.Length, 0);
        }

        void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { FinishEdit(true); Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { FinishEdit(false); Focus(); e.Handled = true; }
        }

        void FinishEdit(bool commit)
        {
            Control ed = _editor;
            if (ed == null) return;
            _editor = null;
            if (commit)
            {
                object value = ed is ComboBox ? (((ComboBox)ed).SelectedItem is MapItem ? ((MapItem)((ComboBox)ed).SelectedItem).Key : GetData(_editRow, _editCol)) : ed.Text;
                if (!Equals(Convert.ToString(value), Convert.ToString(GetData(_editRow, _editCol))))
                    SetData(_editRow, _editCol, value);
            }
            Controls.Remove(ed);
            ed.Dispose();
            if (commit && AfterEdit != null) AfterEdit(this, new RowColEventArgs(_editRow, _editCol));
        }

        sealed class MapItem
        {
            public readonly object Key; readonly string _text;
            public MapItem(object key, string text) { Key = key; _text = text; }
            public override string ToString() { return _text; }
        }
        #endregion

        public void BeginInit() { }
        public void EndInit() { }
    }
}
