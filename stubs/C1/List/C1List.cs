// Stands in for ComponentOne C1List (C1.Win.C1List.C1List): a multi-column list bound to a
// DataTable/DataView, shown with a ListView. In SelectionMode.CheckBox each row has a check box;
// SetSelected/SelectedIndices read and set the checked rows. Styling properties are kept only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1List
{
    public class C1List : Control, ISupportInitialize
    {
        readonly ListView _listView = new ListView();
        readonly ListBinding _binding = new ListBinding();
        object _dataSource;
        SelectionModeEnum _selectionMode;
        bool _filling;

        public C1List()
        {
            _binding.Current = delegate { return _listView.FocusedItem != null ? _listView.FocusedItem.Index : (_binding.View != null && _binding.View.Count > 0 ? 0 : -1); };
            _binding.Changed += delegate { FillList(); };
            _listView.View = View.Details;
            _listView.FullRowSelect = true;
            _listView.HideSelection = false;
            _listView.Dock = DockStyle.Fill;
            Controls.Add(_listView);
            ColumnHeaders = true;
            RowDivider = new GridLines();
            Images = new ImageCollection();
            AddItemSeparator = ';';
        }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; _binding.Bind(value); }
        }
        public SplitCollection Splits { get { return _binding.Splits; } }
        public C1DataColumnCollection Columns { get { return _binding.Columns; } }

        public SelectionModeEnum SelectionMode
        {
            get { return _selectionMode; }
            set { _selectionMode = value; _listView.CheckBoxes = value == SelectionModeEnum.CheckBox; _listView.MultiSelect = value != SelectionModeEnum.One; }
        }

        public string Caption { get; set; }
        public bool ColumnHeaders { get; set; }

        public void SetSelected(int index, bool selected)
        {
            ListViewItem item = _listView.Items[index];
            if (_selectionMode == SelectionModeEnum.CheckBox) item.Checked = selected; else item.Selected = selected;
        }

        public SelectedRowCollection SelectedIndices
        {
            get
            {
                SelectedRowCollection rows = new SelectedRowCollection();
                foreach (ListViewItem item in _listView.Items)
                    if (_selectionMode == SelectionModeEnum.CheckBox ? item.Checked : item.Selected) rows.List.Add(item.Index);
                return rows;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            FillList();
        }

        void FillList()
        {
            if (_filling) return;
            _filling = true;
            try
            {
                HashSet<int> keep = new HashSet<int>(SelectedIndices.List);
                _listView.BeginUpdate();
                _listView.Items.Clear();
                _listView.Columns.Clear();
                _listView.HeaderStyle = ColumnHeaders ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
                List<C1DisplayColumn> shown = new List<C1DisplayColumn>();
                foreach (C1DisplayColumn dc in Splits[0].DisplayColumns.List)
                    if (dc.Visible) { shown.Add(dc); _listView.Columns.Add(dc.DataColumn.Caption, dc.Width); }
                int count = _binding.View == null ? 0 : _binding.View.Count;
                for (int r = 0; r < count; r++)
                {
                    ListViewItem item = null;
                    foreach (C1DisplayColumn dc in shown)
                    {
                        string t = _binding.Text(r, dc.DataColumn.DataField);
                        if (item == null) item = new ListViewItem(t); else item.SubItems.Add(t);
                    }
                    if (item == null) continue;
                    _listView.Items.Add(item);
                    if (keep.Contains(r)) { if (_listView.CheckBoxes) item.Checked = true; else item.Selected = true; }
                }
                _listView.EndUpdate();
            }
            finally { _filling = false; }
        }

        #region designer-only settings (kept, no behaviour)
        /// <summary>
        /// These properties are only stored and never affect the ListView, whereas the real C1List
        /// applies them to its display, for example alternating row colours and item height.
        /// </summary>
        public string PropBag { get; set; }
        public ImageCollection Images { get; private set; }
        public GridLines RowDivider { get; private set; }
        public Color RowSubDividerColor { get; set; }
        public char AddItemSeparator { get; set; }
        public bool AlternatingRows { get; set; }
        public int CaptionHeight { get; set; }
        public int ColumnCaptionHeight { get; set; }
        public int ColumnFooterHeight { get; set; }
        public Color DeadAreaBackColor { get; set; }
        public int ItemHeight { get; set; }
        public long MatchEntryTimeout { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        #endregion
    }
}
