// Stands in for ComponentOne C1Input (C1.Win.C1Input): enums, FormatInfo, PostValidation intervals
// and the drop-down calendar settings the parts set. DateEditMonthCalendar carries the settings
// that the drop-down MonthCalendar uses (MaxDate, fonts, bolded dates); TodayDate is the date today.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum FormatTypeEnum { DefaultFormat, UseEvent, CustomFormat, UserCustom, GeneralNumber, Currency, Percent, Integer, Standard, Fixed, ShortDate, LongDate, ShortTime, LongTime, GeneralDate }
    [Flags] public enum DropDownControlButtonFlags { None = 0, DropDown = 1, UpDown = 2, Modal = 4, Custom = 8 }
    public enum VerticalAlignEnum { Top, Middle, Center, Bottom, Near }
    [Flags] public enum FormatInfoInheritFlags { None = 0, FormatType = 1, CustomFormat = 2, NullText = 4, EmptyAsNull = 8, TrimStart = 16, TrimEnd = 32, CaseSensitive = 64, DateTimeFormat = 128, All = 255 }
    public enum VisualStyle { Custom, System, Office2007Blue, Office2007Black, Office2007Silver, Office2003 }
    [Flags] public enum NumericInputKeyFlags { None = 0, F9 = 1, Minus = 2, Plus = 4, Decimal = 8, X = 16, All = 31 }

    /// <summary>
    /// This FormatInfo keeps only Inherit, FormatType and EmptyAsNull, and nothing reads them in
    /// this file; the real C1Input FormatInfo also carries settings such as CustomFormat and
    /// NullText, which the inherit flags name.
    /// </summary>
    public class FormatInfo
    {
        public FormatInfoInheritFlags Inherit { get; set; }
        public FormatTypeEnum FormatType { get; set; }
        public bool EmptyAsNull { get; set; }
    }

    public class ValueInterval
    {
        public ValueInterval(object minValue, object maxValue, bool includeMin, bool includeMax)
        {
            MinValue = minValue; MaxValue = maxValue; IncludeMin = includeMin; IncludeMax = includeMax;
        }
        public object MinValue { get; private set; }
        public object MaxValue { get; private set; }
        public bool IncludeMin { get; private set; }
        public bool IncludeMax { get; private set; }

        internal bool Contains(object value)
        {
            IComparable v = value as IComparable;
            if (v == null) return true;
            try
            {
                object min = Convert.ChangeType(MinValue, value.GetType()), max = Convert.ChangeType(MaxValue, value.GetType());
                int a = v.CompareTo(min), b = v.CompareTo(max);
                return (IncludeMin ? a >= 0 : a > 0) && (IncludeMax ? b <= 0 : b < 0);
            }
            catch (Exception) { return true; }
        }
    }

    public class ValueIntervalCollection : List<ValueInterval> { }

    public class PostValidation
    {
        public PostValidation() { Intervals = new ValueIntervalCollection(); }
        public ValueIntervalCollection Intervals { get; private set; }

        /// <summary>True when there are no intervals or the value lies in one of them.</summary>
        internal bool Accepts(object value)
        {
            if (Intervals.Count == 0 || value == null || value == DBNull.Value) return true;
            foreach (ValueInterval i in Intervals) if (i.Contains(value)) return true;
            return false;
        }
    }

    public class DateEditMonthCalendar
    {
        public DateEditMonthCalendar() { MaxDate = DateTimePicker.MaximumDateTime; SelectedDate = DateTime.Today; }
        public DateTime TodayDate { get { return DateTime.Today; } }
        public DateTime MaxDate { get; set; }
        public DateTime SelectedDate { get; set; }
        public Font Font { get; set; }
        public Padding Margin { get; set; }
        public DateTime[] AnnuallyBoldedDates { get; set; }
        public DateTime[] BoldedDates { get; set; }
        public DateTime[] MonthlyBoldedDates { get; set; }
        public string ClearText { get; set; }
        public string TodayText { get; set; }
        public VisualStyle VisualStyleBaseStyle { get; set; }
        public VisualStyle VisualStyle { get; set; }
    }
}
