// Stands in for ComponentOne C1Input edit controls (C1.Win.C1Input): C1TextBox, C1DropDownControl,
// C1NumericEdit, C1DateEdit and DropDownForm, on a WinForms TextBox.
// Value holds a typed value (DataType) or DBNull (null is stored as DBNull; ValueIsDbNull tells).
// The text shows Value through FormatType/CustomFormat, or NullText when empty; typed text is
// parsed back (CustomFormat first for dates, EmptyAsNull/empty text gives DBNull) when Value is read
// or the control is left. A value outside PostValidation.Intervals is refused. ValueChanged fires
// when Value changes. TextDetached keeps Text and Value apart. VisibleButtons gives an up/down key
// step (UpDown) and a drop-down button (shown unless VisibleButtons says otherwise) that opens the
// calendar (C1DateEdit) or the DropDownForm.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public class C1TextBox : TextBox, ISupportInitialize
    {
        object _value = DBNull.Value;
        bool _dirty, _settingText;
        string _nullText = string.Empty;
        string _customFormat = string.Empty;
        FormatTypeEnum _formatType;

        public C1TextBox()
        {
            DataType = typeof(string);
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            PostValidation = new PostValidation();
        }

        public event EventHandler ValueChanged;

        public Type DataType { get; set; }
        public bool EmptyAsNull { get; set; }
        public bool TextDetached { get; set; }
        /// <summary>
        /// This stub never reads DisplayFormat or EditFormat: the shown text comes only from the
        /// control's own FormatType, CustomFormat, NullText and EmptyAsNull. In C1Input,
        /// DisplayFormat sets the text shown while the control is unfocused, and EditFormat sets
        /// the text shown while editing.
        /// </summary>
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public PostValidation PostValidation { get; private set; }
        public string NullText { get { return _nullText; } set { _nullText = value ?? string.Empty; ShowValue(); } }
        public string CustomFormat { get { return _customFormat; } set { _customFormat = value ?? string.Empty; ShowValue(); } }
        public FormatTypeEnum FormatType { get { return _formatType; } set { _formatType = value; ShowValue(); } }

        public object Value
        {
            get
            {
                if (_dirty && !TextDetached) Commit(false);
                return _value;
            }
            set { SetValue(value, true); }
        }

        public bool ValueIsDbNull { get { object v = Value; return v == null || v == DBNull.Value; } }

        internal void SetValue(object value, bool showText)
        {
            object v = Normalize(value);
            bool changed = !Equals(v, _value);
            _value = v;
            _dirty = false;
            if (showText && !TextDetached) ShowValue();
            if (changed) OnValueChanged(EventArgs.Empty);
        }

        protected virtual void OnValueChanged(EventArgs e) { if (ValueChanged != null) ValueChanged(this, e); }

        /// <summary>Turns a given value into DataType, DBNull for null/empty.</summary>
        object Normalize(object value)
        {
            if (value == null || value == DBNull.Value) return DBNull.Value;
            Type t = DataType ?? typeof(string);
            if (t.IsInstanceOfType(value)) return (value is string && ((string)value).Length == 0 && EmptyAsNull) ? DBNull.Value : value;
            if (value is string) return Parse((string)value);
            try { return Convert.ChangeType(value, t, CultureInfo.CurrentCulture); }
            catch (Exception) { return value; }
        }

        /// <summary>Reads a typed text; throws FormatException when it does not fit DataType.</summary>
        object Parse(string text)
        {
            Type t = DataType ?? typeof(string);
            if (text.Length > 0 && text == _nullText && !Focused) return DBNull.Value;
            if (t == typeof(string)) return text.Length == 0 && EmptyAsNull ? (object)DBNull.Value : text;
            string s = text.Trim();
            if (s.Length == 0 || s == _nullText) return DBNull.Value;
            if (t == typeof(DateTime))
            {
                DateTime d;
                if (_customFormat.Length > 0 && DateTime.TryParseExact(s, _customFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
                return DateTime.Parse(s, CultureInfo.CurrentCulture);
            }
            if (t == typeof(bool)) return bool.Parse(s);
            decimal n = decimal.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture);
            return Convert.ChangeType(n, t, CultureInfo.InvariantCulture);
        }

        /// <summary>The text for the current Value.</summary>
        internal string FormatValue(object v)
        {
            if (v == null || v == DBNull.Value) return Focused ? string.Empty : _nullText;
            IFormattable f = v as IFormattable;
            if (f == null) return Convert.ToString(v);
            switch (_formatType)
            {
                case FormatTypeEnum.CustomFormat:
                case FormatTypeEnum.UserCustom: return _customFormat.Length > 0 ? f.ToString(_customFormat, CultureInfo.CurrentCulture) : f.ToString(null, CultureInfo.CurrentCulture);
                case FormatTypeEnum.Integer: return f.ToString("0", CultureInfo.CurrentCulture);
                case FormatTypeEnum.Currency: return f.ToString("C", CultureInfo.CurrentCulture);
                case FormatTypeEnum.ShortDate: return f.ToString("d", CultureInfo.CurrentCulture);
                case FormatTypeEnum.LongDate: return f.ToString("D", CultureInfo.CurrentCulture);
                default: return v is DateTime ? ((DateTime)v).ToString("d", CultureInfo.CurrentCulture) : f.ToString(null, CultureInfo.CurrentCulture);
            }
        }

        internal void ShowValue()
        {
            if (TextDetached) return;
            _settingText = true;
            try { base.Text = FormatValue(_value); } finally { _settingText = false; }
        }

        /// <summary>Parses the text into Value; a bad text or a value outside the intervals keeps the old Value.</summary>
        void Commit(bool showText)
        {
            object v;
            try { v = Parse(base.Text); }
            catch (Exception) { v = _value; }
            if (!PostValidation.Accepts(v)) v = _value;
            SetValue(v, showText);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!_settingText) _dirty = true;
            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (!TextDetached && (_value == null || _value == DBNull.Value) && _nullText.Length > 0 && base.Text == _nullText) ShowValue();
        }

        protected override void OnLeave(EventArgs e)
        {
            if (_dirty && !TextDetached) Commit(false);
            base.OnLeave(e);
            if (!TextDetached && !ContainsFocus) ShowValue();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (_dirty && !TextDetached) Commit(false);
            base.OnValidating(e);
        }

        #region designer-only settings (kept, no behaviour)
        /// <summary>
        /// VerticalAlign and TrimStart are only stored here. In C1Input, VerticalAlign places the
        /// text vertically in the box, and TrimStart removes leading spaces from the text.
        /// </summary>
        public VerticalAlignEnum VerticalAlign { get; set; }
        public bool TrimStart { get; set; }
        public bool UserCultureOverride { get; set; }
        public bool AcceptsEscape { get; set; }
        public int GapHeight { get; set; }
        public bool MouseClickPassThrough { get; set; }
        public void BeginInit() { }
        public void EndInit() { ShowValue(); }
        #endregion
    }

    public class C1DropDownControl : C1TextBox
    {
        readonly Button _button = new Button();
        DropDownControlButtonFlags _buttons;
        DropDownForm _dropDownForm;

        public C1DropDownControl()
        {
            _button.Text = "▼";
            _button.Font = new Font(FontFamily.GenericSansSerif, 5f);
            _button.Width = 16;
            _button.Dock = DockStyle.Right;
            _button.Cursor = Cursors.Default;
            _button.TabStop = false;
            VisibleButtons = DropDownControlButtonFlags.DropDown;
            _button.Click += delegate { if (Enabled && !ReadOnly) OpenDropDown(); };
            Controls.Add(_button);
        }

        public DropDownControlButtonFlags VisibleButtons
        {
            get { return _buttons; }
            set { _buttons = value; _button.Visible = (value & DropDownControlButtonFlags.DropDown) != 0; }
        }

        public DropDownForm DropDownForm
        {
            get { return _dropDownForm; }
            set { _dropDownForm = value; if (value != null) value.OwnerControl = this; }
        }

        /// <summary>Shows the drop-down below the control.</summary>
        public virtual void OpenDropDown()
        {
            if (_dropDownForm == null) return;
            _dropDownForm.OwnerControl = this;
            _dropDownForm.StartPosition = FormStartPosition.Manual;
            _dropDownForm.Location = PointToScreen(new Point(0, Height));
            if (_dropDownForm.Width < Width) _dropDownForm.Width = Width;
            _dropDownForm.Show(FindForm());
            _dropDownForm.Activate();
        }

        public void CloseDropDown() { if (_dropDownForm != null) _dropDownForm.CloseDropDown(); }

        protected override bool IsInputKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Up || (keyData & Keys.KeyCode) == Keys.Down) return true;
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || ReadOnly) return;
            if (e.KeyCode == Keys.Down && e.Alt && (_buttons & DropDownControlButtonFlags.DropDown) != 0) { OpenDropDown(); e.Handled = true; }
            else if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && (_buttons & DropDownControlButtonFlags.UpDown) != 0)
            {
                Step(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
        }

        /// <summary>Up/down step: one unit for numbers, one day for dates.</summary>
        protected virtual void Step(int direction)
        {
            object v = Value;
            if (v is DateTime) Value = ((DateTime)v).AddDays(direction);
            else if (v is IConvertible && !(v is string)) Value = Convert.ToDecimal(v) + direction;
            else if (v == DBNull.Value && DataType != typeof(string) && DataType != typeof(DateTime)) Value = direction;
            SelectAll();
        }
    }

    public class C1NumericEdit : C1DropDownControl
    {
        /// <summary>
        /// No DropDownForm is set here, so the drop-down button and Alt+Down open nothing.
        /// C1NumericEdit opens a drop-down calculator.
        /// </summary>
        public C1NumericEdit()
        {
            DataType = typeof(decimal);
            TextAlign = HorizontalAlignment.Right;
        }
        /// <summary>
        /// These flags are stored but no key reads them in this stub. C1NumericEdit uses them to
        /// turn on its special input keys, such as F9 and the minus key.
        /// </summary>
        public NumericInputKeyFlags NumericInputKeys { get; set; }
    }

    public class C1DateEdit : C1DropDownControl
    {
        ToolStripDropDown _drop;
        MonthCalendar _calendar;

        public C1DateEdit()
        {
            DataType = typeof(DateTime);
            FormatType = FormatTypeEnum.ShortDate;
            Calendar = new DateEditMonthCalendar();
        }

        public DateEditMonthCalendar Calendar { get; private set; }

        public override void OpenDropDown()
        {
            if (_drop == null)
            {
                _calendar = new MonthCalendar { MaxSelectionCount = 1 };
                _calendar.DateSelected += (s, e) =>
                {
                    _drop.Close();
                    DateTime old = Value is DateTime ? (DateTime)Value : DateTime.MinValue;
                    Value = e.Start.Date + old.TimeOfDay;
                    Focus();
                };
                ToolStripControlHost host = new ToolStripControlHost(_calendar) { Margin = Padding.Empty, Padding = Padding.Empty };
                _drop = new ToolStripDropDown { Padding = Padding.Empty };
                _drop.Items.Add(host);
                GC.SuppressFinalize(host); // Mono's ToolStripControlHost finalizer throws; the host is disposed with the control instead.
            }
            // Only Font, MaxDate and BoldedDates from Calendar reach the drop-down here.
            // SelectedDate, AnnuallyBoldedDates, MonthlyBoldedDates, ClearText, TodayText and the
            // visual styles are ignored, and C1DateEdit applies them to its calendar.
            if (Calendar.Font != null) _calendar.Font = Calendar.Font;
            _calendar.MaxDate = Calendar.MaxDate;
            if (Calendar.BoldedDates != null) _calendar.BoldedDates = Calendar.BoldedDates;
            object v = Value;
            DateTime d = v is DateTime ? (DateTime)v : DateTime.Today;
            if (d > _calendar.MaxDate) d = _calendar.MaxDate;
            _calendar.SetDate(d);
            _drop.Show(this, new Point(0, Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _drop != null) _drop.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A form shown under a C1DropDownControl when its drop-down button is pressed.</summary>
    public class DropDownForm : Form
    {
        public DropDownForm()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = string.Empty;
        }

        /// <summary>The control that owns and opened the drop-down.</summary>
        public C1DropDownControl OwnerControl { get; internal set; }

        /// <summary>Hides the drop-down and gives the focus back to its owner.</summary>
        public void CloseDropDown()
        {
            Hide();
            if (OwnerControl != null) OwnerControl.Focus();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (Visible) Hide();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing by the user only hides it, so it can be opened again.
            if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); }
            base.OnFormClosing(e);
        }
    }
}
