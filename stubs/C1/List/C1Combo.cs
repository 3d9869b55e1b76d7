// Stands in for ComponentOne C1Combo (C1.Win.C1List.C1Combo): an editable or drop-down-list combo
// whose list is a DataTable/DataView (or AddItem rows) shown in several columns. DisplayMember gives
// the text, ValueMember the SelectedValue; SelectedIndex counts rows of the (filtered) view.
// Raises SelectedValueChanged when the selected value changes and Change when the user types.
// Splits[0].DisplayColumns hide or size the drop-down columns; Columns[x].Value/Text read the
// current row. Designer-only styling properties (styles, heights, PropBag, Images) are kept only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1List
{
    public class C1Combo : Control, ISupportInitialize
    {
        readonly TextBox _editor = new TextBox();
        readonly Button _button = new Button();
        readonly ListBinding _binding = new ListBinding();
        ToolStripDropDown _dropDown;
        ListView _listView;
        object _dataSource;
        int _selectedIndex = -1;
        object _lastValue;
        bool _settingText;
        ComboStyleEnum _comboStyle;
        bool _readOnly;
        string _displayMember, _valueMember;

        public C1Combo()
        {
            _binding.Current = delegate { return _selectedIndex >= 0 ? _selectedIndex : (_binding.View != null && _binding.View.Count > 0 ? 0 : -1); };
            _binding.Changed += Binding_Changed;
            AddItemSeparator = ';';
            AddItemCols = 1;
            ColumnHeaders = true;
            RowDivider = new GridLines();
            Images = new ImageCollection();
            MaxDropDownItems = 8;
            Size = new Size(121, 21);
            _editor.BorderStyle = BorderStyle.Fixed3D;
            _editor.Dock = DockStyle.Fill;
            _button.Dock = DockStyle.Right;
            _button.Width = 17;
            _button.Text = "▼";
            _button.Font = new Font(FontFamily.GenericSansSerif, 5f);
            _button.TabStop = false;
            _button.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            _button.Click += delegate { if (Enabled) { if (_dropDown != null && _dropDown.Visible) CloseCombo(); else OpenCombo(); } };
            _editor.TextChanged += Editor_TextChanged;
            _editor.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled) Editor_KeyDown(e); };
            _editor.KeyUp += (s, e) => OnKeyUp(e);
            _editor.KeyPress += (s, e) => OnKeyPress(e);
            _editor.Leave += (s, e) => OnLeave(e);
            _editor.Enter += (s, e) => OnEnter(e);
            _editor.Click += (s, e) => { if (_comboStyle == ComboStyleEnum.DropdownList && Enabled) OpenCombo(); };
            Controls.Add(_editor);
            Controls.Add(_button);
        }

        #region events
        public event EventHandler SelectedValueChanged;
        public event ChangeEventHandler Change;
        #endregion

        #region data
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _binding.AddItemTable = null;
                _selectedIndex = -1;
                _binding.Bind(value);
                // Binding leaves nothing selected: the callers preselect a row themselves where they want one.
                SetEditorText(string.Empty);
                SelectedIndex = -1;
            }
        }
        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; if (_selectedIndex >= 0) SetEditorText(_binding.Text(_selectedIndex, value)); }
        }
        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; RaiseIfValueChanged(); }
        }
        public DataModeEnum DataMode { get; set; }
        public char AddItemSeparator { get; set; }
        public int AddItemCols { get; set; }
        public void AddItemTitles(string titles) { _binding.SetTitles(titles, AddItemSeparator); }
        public void AddItem(string item) { _binding.AddItem(item, AddItemSeparator, AddItemCols); }

        public C1DataColumnCollection Columns { get { return _binding.Columns; } }
        public SplitCollection Splits { get { return _binding.Splits; } }
        public int ListCount { get { return _binding.View == null ? 0 : _binding.View.Count; } }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (value < -1 || value >= ListCount) value = -1;
                _selectedIndex = value;
                if (value >= 0) SetEditorText(_binding.Text(value, DisplayMember));
                RaiseIfValueChanged();
            }
        }

        public object SelectedValue
        {
            get { return _selectedIndex < 0 ? null : _binding.Value(_selectedIndex, ValueMember); }
            set { SelectedIndex = _binding.FindValue(value, ValueMember); }
        }

        /// <summary>The selected value (same as SelectedValue).</summary>
        public object Value { get { return SelectedValue; } }

        public override string Text
        {
            get { return _editor.Text; }
            set
            {
                SetEditorText(value ?? string.Empty);
                int i = FindDisplay(value);
                if (i >= 0 && i != _selectedIndex) { _selectedIndex = i; RaiseIfValueChanged(); }
            }
        }

        /// <summary>The shown text of the selected item, empty when none is selected.</summary>
        public string SelectedText { get { return _binding.Text(_selectedIndex, DisplayMember); } }
        public void Select(int start, int length) { _editor.Select(start, length); }
        public void SelectAll() { _editor.SelectAll(); }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; _editor.ReadOnly = value || _comboStyle == ComboStyleEnum.DropdownList; }
        }

        public ComboStyleEnum ComboStyle
        {
            get { return _comboStyle; }
            set { _comboStyle = value; ReadOnly = _readOnly; }
        }

        public int MaxLength { get { return _editor.MaxLength; } set { _editor.MaxLength = value; } }
        public CharacterCasing CharacterCasing { get { return _editor.CharacterCasing; } set { _editor.CharacterCasing = value; } }
        public Font EditorFont { get { return _editor.Font; } set { _editor.Font = value; } }
        public Color EditorBackColor { get { return _editor.BackColor; } set { _editor.BackColor = value; } }
        public Color EditorForeColor { get { return _editor.ForeColor; } set { _editor.ForeColor = value; } }
        public override bool Focused { get { return _editor.Focused || base.Focused; } }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); _editor.Focus(); }

        int FindDisplay(string text)
        {
            if (string.IsNullOrEmpty(text)) return -1;
            for (int i = 0; i < ListCount; i++) if (_binding.Text(i, DisplayMember) == text) return i;
            return -1;
        }

        void SetEditorText(string text)
        {
            _settingText = true;
            try { _editor.Text = text; } finally { _settingText = false; }
        }

        void RaiseIfValueChanged()
        {
            object v = SelectedValue;
            if (Equals(v, _lastValue)) return;
            _lastValue = v;
            if (SelectedValueChanged != null) SelectedValueChanged(this, EventArgs.Empty);
        }

        void Binding_Changed(object sender, EventArgs e)
        {
            // After a filter or a new source the old row number may point elsewhere: keep the selected value if it is still listed.
            object v = _lastValue;
            _selectedIndex = v == null ? -1 : _binding.FindValue(v, ValueMember);
            if (_selectedIndex < 0 && v != null) RaiseIfValueChanged();
            if (_dropDown != null && _dropDown.Visible) FillList();
        }

        void Editor_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
            if (_settingText) return;
            int i = FindDisplay(_editor.Text);
            if (i >= 0 && i != _selectedIndex) { _selectedIndex = i; RaiseIfValueChanged(); }
            if (Change != null) Change(this, EventArgs.Empty);
        }

        void Editor_KeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && e.Alt) { OpenCombo(); e.Handled = true; }
            else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && !_readOnly && ListCount > 0)
            {
                if (_dropDown != null && _dropDown.Visible) { _listView.Focus(); return; }
                int i = Math.Max(0, Math.Min(ListCount - 1, _selectedIndex + (e.KeyCode == Keys.Down ? 1 : -1)));
                SelectedIndex = i;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape) CloseCombo();
        }
        #endregion

        #region drop-down
        public void OpenCombo()
        {
            if (_readOnly || !IsHandleCreated) return;
            if (_dropDown == null)
            {
                _listView = new ListView { View = System.Windows.Forms.View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true, BorderStyle = BorderStyle.None };
                _listView.ItemActivate += delegate { PickFromList(); };
                _listView.MouseUp += delegate { PickFromList(); };
                _listView.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) PickFromList(); else if (e.KeyCode == Keys.Escape) CloseCombo(); };
                ToolStripControlHost host = new ToolStripControlHost(_listView) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
                _dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = false };
                _dropDown.Items.Add(host);
                GC.SuppressFinalize(host); // Mono's ToolStripControlHost finalizer throws; the host is disposed with the control instead.
            }
            FillList();
            _dropDown.Show(this, new Point(0, Height));
            _listView.Focus();
        }

        public void CloseCombo()
        {
            if (_dropDown != null && _dropDown.Visible) _dropDown.Close();
        }

        void FillList()
        {
            _listView.BeginUpdate();
            _listView.Items.Clear();
            _listView.Columns.Clear();
            _listView.HeaderStyle = ColumnHeaders ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
            List<C1DisplayColumn> shown = new List<C1DisplayColumn>();
            int width = 0;
            foreach (C1DisplayColumn dc in Splits[0].DisplayColumns.List)
            {
                if (!dc.Visible) continue;
                shown.Add(dc);
                _listView.Columns.Add(dc.DataColumn.Caption, dc.Width);
                width += dc.Width;
            }
            for (int r = 0; r < ListCount; r++)
            {
                ListViewItem item = null;
                foreach (C1DisplayColumn dc in shown)
                {
                    string t = _binding.Text(r, dc.DataColumn.DataField);
                    if (item == null) item = new ListViewItem(t); else item.SubItems.Add(t);
                }
                if (item != null) _listView.Items.Add(item);
            }
            if (_selectedIndex >= 0 && _selectedIndex < _listView.Items.Count)
            {
                _listView.Items[_selectedIndex].Selected = true;
                _listView.Items[_selectedIndex].EnsureVisible();
            }
            _listView.EndUpdate();
            int max = Convert.ToInt32(MaxDropDownItems);
            int rows = Math.Max(1, Math.Min(Math.Max(max, 1), ListCount));
            // The row height is fixed at 18 pixels here, so ItemHeight has no effect. C1Combo
            // sizes the drop-down from ItemHeight.
            Size size = new Size(Math.Max(Width, width + SystemInformation.VerticalScrollBarWidth + 4), rows * 18 + (ColumnHeaders ? 24 : 4));
            _listView.Size = size;
            _dropDown.Items[0].Size = size;
            _dropDown.Size = size;
        }

        void PickFromList()
        {
            if (_listView.SelectedIndices.Count == 0) return;
            int i = _listView.SelectedIndices[0];
            CloseCombo();
            SelectedIndex = i;
            _editor.Focus();
            _editor.SelectAll();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && _dropDown != null) _dropDown.Dispose();
            base.Dispose(disposing);
        }

        #region designer-only settings (kept, no behaviour)
        public string PropBag { get; set; }
        public ImageCollection Images { get; private set; }
        public GridLines RowDivider { get; private set; }
        public Color RowSubDividerColor { get; set; }
        public string Caption { get; set; }
        public int CaptionHeight { get; set; }
        public bool CaptionVisible { get; set; }
        public int ColumnCaptionHeight { get; set; }
        public int ColumnFooterHeight { get; set; }
        public bool ColumnHeaders { get; set; }
        public bool ColumnFooters { get; set; }
        public int ContentHeight { get; set; }
        public Color DeadAreaBackColor { get; set; }
        public int EditorHeight { get; set; }
        public int ItemHeight { get; set; }
        public long MatchEntryTimeout { get; set; }
        public short MaxDropDownItems { get; set; }
        public Cursor MouseCursor { get; set; }
        public bool ExtendRightColumn { get; set; }
        public bool PartialRightColumn { get; set; }
        public int GapHeight { get; set; }
        public Style CaptionStyle { get; set; }
        public Style EvenRowStyle { get; set; }
        public Style OddRowStyle { get; set; }
        public Style FooterStyle { get; set; }
        public Style HeadingStyle { get; set; }
        public Style HighLightRowStyle { get; set; }
        public Style SelectedStyle { get; set; }
        public Style Style { get; set; }
        /// <summary>
        /// AutoDropDown, AutoCompletion and MatchEntryTimeout are only stored in this stub: typing
        /// neither opens the list nor completes the text. In C1Combo, these make typing open the
        /// list and fill the editor with a matching entry.
        /// </summary>
        public bool AutoDropDown { get; set; }
        public bool AutoCompletion { get; set; }
        public DropdownPositionEnum DropdownPosition { get; set; }
        public CellTipEnum CellTips { get; set; }
        public FlatModeEnum FlatStyle { get; set; }
        public DropModeEnum DropMode { get; set; }
        public MatchColEnum MatchCol { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        #endregion
    }
}
