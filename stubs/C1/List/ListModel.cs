// Stands in for ComponentOne C1List (C1.Win.C1List): the shared column/split/style types and enums
// that C1Combo and C1List use. Display columns carry Visible and a width that AutoSize() fits to the
// data; data columns give the Value/Text of the list's current row. Style, GridLines and the image
// collection only keep what the designer sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace C1.Win.C1List
{
    public enum ComboStyleEnum { DropdownCombo, SimpleCombo, DropdownList }
    public enum LineStyleEnum { None, Single, Double, Raised, Inset }
    public enum DropdownPositionEnum { Default, AlignLeftOutsideBottom, AbsoluteLeft, BestFit, Custom }
    public enum CellTipEnum { NoCellTips, Anchored, Floating, DataColumn }
    public enum DataModeEnum { Normal, AddItem }
    public enum FlatModeEnum { Flat, Popup, Standard, System }
    public enum SelectionModeEnum { One, Simple, Extended, CheckBox }
    public enum DropModeEnum { Manual, Auto }
    public enum MatchColEnum { DisplayMember, CurrentMousePos, CurrentSelectedCol, AllCols, Column0, Column1, Column2, Column3 }

    public delegate void ChangeEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Style and GridLines only hold what is assigned and draw nothing; in the real list these
    /// settings change how rows and dividers look.
    /// </summary>
    public class Style
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
    }

    public class GridLines
    {
        public Color Color { get; set; }
        public LineStyleEnum Style { get; set; }
    }

    public class ImageCollection : List<Image>
    {
        public new int Add(Image image) { base.Add(image); return Count - 1; }
    }

    /// <summary>The list behind a combo or list: a DataView plus the current row.</summary>
    internal interface IListOwner
    {
        DataView View { get; }
        int CurrentRow { get; }
    }

    public class C1DataColumn
    {
        readonly IListOwner _owner;
        internal C1DataColumn(IListOwner owner, string dataField) { _owner = owner; DataField = dataField; Caption = dataField; }
        public string DataField { get; private set; }
        public string Caption { get; set; }
        public object Value
        {
            get
            {
                int r = _owner.CurrentRow;
                DataView v = _owner.View;
                if (v == null || r < 0 || r >= v.Count) return null;
                return v[r][DataField];
            }
        }
        public string Text { get { return Convert.ToString(Value); } }
    }

    public class C1DataColumnCollection : IEnumerable
    {
        internal readonly List<C1DataColumn> List = new List<C1DataColumn>();
        public int Count { get { return List.Count; } }
        public C1DataColumn this[int index] { get { return List[index]; } }
        public C1DataColumn this[string name]
        {
            get
            {
                foreach (C1DataColumn c in List) if (string.Equals(c.DataField, name, StringComparison.OrdinalIgnoreCase)) return c;
                throw new ArgumentException("Column not found: " + name);
            }
        }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class C1DisplayColumn
    {
        readonly IListOwner _owner;
        internal C1DisplayColumn(IListOwner owner, C1DataColumn dataColumn) { _owner = owner; DataColumn = dataColumn; Visible = true; Width = 80; }
        public C1DataColumn DataColumn { get; private set; }
        public bool Visible { get; set; }
        public int Width { get; set; }
        /// <summary>Fits the width to the caption and the longest text in the list.</summary>
        public void AutoSize()
        {
            DataView v = _owner.View;
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Font f = System.Windows.Forms.Control.DefaultFont;
                float w = g.MeasureString(DataColumn.Caption ?? string.Empty, f).Width;
                if (v != null)
                    foreach (DataRowView r in v) w = Math.Max(w, g.MeasureString(Convert.ToString(r[DataColumn.DataField]), f).Width);
                Width = (int)Math.Ceiling(w) + 10;
            }
        }
    }

    public class C1DisplayColumnCollection : IEnumerable
    {
        internal readonly List<C1DisplayColumn> List = new List<C1DisplayColumn>();
        public int Count { get { return List.Count; } }
        public C1DisplayColumn this[int index] { get { return List[index]; } }
        public C1DisplayColumn this[string name]
        {
            get
            {
                foreach (C1DisplayColumn c in List) if (string.Equals(c.DataColumn.DataField, name, StringComparison.OrdinalIgnoreCase)) return c;
                throw new ArgumentException("Column not found: " + name);
            }
        }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class Split
    {
        internal Split() { DisplayColumns = new C1DisplayColumnCollection(); }
        public C1DisplayColumnCollection DisplayColumns { get; private set; }
    }

    public class SplitCollection
    {
        /// <summary>
        /// The collection always holds exactly one split and offers no way to add another, while
        /// the real C1List can be divided into several splits.
        /// </summary>
        readonly List<Split> _list = new List<Split> { new Split() };
        public Split this[int index] { get { return _list[index]; } }
        public int Count { get { return _list.Count; } }
    }

    public class SelectedRowCollection
    {
        internal readonly List<int> List = new List<int>();
        public int Count { get { return List.Count; } }
        public int this[int index] { get { return List[index]; } }
    }

    /// <summary>Shared binding: DataTable/DataView or AddItem rows, and the columns built from them.</summary>
    internal sealed class ListBinding : IListOwner
    {
        public DataView View { get; private set; }
        public Func<int> Current;
        public int CurrentRow { get { return Current(); } }
        public readonly C1DataColumnCollection Columns = new C1DataColumnCollection();
        public readonly SplitCollection Splits = new SplitCollection();
        public DataTable AddItemTable;
        public event EventHandler Changed;

        public void Bind(object source)
        {
            if (View != null) View.ListChanged -= View_ListChanged;
            DataView view = source as DataView;
            if (view == null && source is DataTable) view = ((DataTable)source).DefaultView;
            if (view != null && view.Table == null) view = null; // a view without a table lists nothing
            View = view;
            Columns.List.Clear();
            Splits[0].DisplayColumns.List.Clear();
            if (view != null)
            {
                foreach (DataColumn dc in view.Table.Columns)
                {
                    C1DataColumn c = new C1DataColumn(this, dc.ColumnName);
                    Columns.List.Add(c);
                    Splits[0].DisplayColumns.List.Add(new C1DisplayColumn(this, c));
                }
                view.ListChanged += View_ListChanged;
            }
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        void View_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == System.ComponentModel.ListChangedType.PropertyDescriptorDeleted)
            { Bind(View); return; }
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        /// <summary>AddItem mode: columns named by AddItemTitles, items split by the separator.</summary>
        public void EnsureAddItemTable(int cols)
        {
            if (AddItemTable != null) return;
            AddItemTable = new DataTable();
            for (int i = 0; i < Math.Max(1, cols); i++) AddItemTable.Columns.Add("Column" + i, typeof(string));
            Bind(AddItemTable);
        }

        public void SetTitles(string titles, char separator)
        {
            AddItemTable = new DataTable();
            foreach (string t in titles.Split(separator)) AddItemTable.Columns.Add(t, typeof(string));
            Bind(AddItemTable);
        }

        public void AddItem(string item, char separator, int cols)
        {
            EnsureAddItemTable(cols);
            string[] parts = item.Split(separator);
            DataRow row = AddItemTable.NewRow();
            for (int i = 0; i < parts.Length && i < AddItemTable.Columns.Count; i++) row[i] = parts[i];
            AddItemTable.Rows.Add(row);
        }

        public string Text(int row, string member)
        {
            if (View == null || row < 0 || row >= View.Count) return string.Empty;
            return Convert.ToString(Value(row, member));
        }

        public object Value(int row, string member)
        {
            if (View == null || row < 0 || row >= View.Count) return null;
            if (string.IsNullOrEmpty(member) || !View.Table.Columns.Contains(member))
                return View.Table.Columns.Count > 0 ? View[row][0] : null;
            return View[row][member];
        }

        public int FindValue(object value, string member)
        {
            if (View == null || value == null) return -1;
            string text = Convert.ToString(value);
            for (int i = 0; i < View.Count; i++)
            {
                object v = Value(i, member);
                if (Equals(v, value) || Convert.ToString(v) == text) return i;
            }
            return -1;
        }
    }
}
