// Stand-in for the built-in functions of SQL Server Compact (CONVERT/CAST, + on text, STR,
// CHARINDEX, GETDATE, DATEPART, LEN), given to SQLite as user functions through Mono.Data.Sqlite.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Register hands seven SqliteFunction subclasses to Mono.Data.Sqlite so that SQL text can call
    /// SQLCE_ADD, SQLCE_CONVERT, STR, CHARINDEX, GETDATE, DATEPART and LEN, and it must run before
    /// a statement uses those names. Each Invoke turns null or DBNull input into DBNull and relies
    /// on shared helpers that parse numbers and dates with the invariant culture. Dates are passed
    /// around as text in FormatDate's sortable form, so every date function parses that text and
    /// then formats it again.
    /// </summary>
    internal static class SqlCeFunctions
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd", "yyyyMMddHHmmss", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss", "yyyy.MM.dd"
        };

        internal static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(AddFunction));
            SqliteFunction.RegisterFunction(typeof(ConvertFunction));
            SqliteFunction.RegisterFunction(typeof(StrFunction));
            SqliteFunction.RegisterFunction(typeof(CharIndexFunction));
            SqliteFunction.RegisterFunction(typeof(GetDateFunction));
            SqliteFunction.RegisterFunction(typeof(DatePartFunction));
            SqliteFunction.RegisterFunction(typeof(LenFunction));
        }

        /// <summary>Dates are kept as text in this form, so that they sort and compare as dates.</summary>
        internal static string FormatDate(DateTime value)
        {
            return value.ToString(value.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", Inv);
        }

        private static bool IsNull(object v)
        {
            return v == null || v is DBNull;
        }

        private static bool TryDate(object v, out DateTime date)
        {
            string s = Convert.ToString(v, Inv).Trim();
            return DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.None, out date);
        }

        private static DateTime ToDate(object v)
        {
            DateTime date;
            if (TryDate(v, out date))
                return date;
            throw new SqliteException("Conversion failed when converting date and/or time from character string: " + v);
        }

        private static bool TryNumber(object v, out object number)
        {
            number = null;
            if (v is long || v is double)
            {
                number = v;
                return true;
            }
            string s = Convert.ToString(v, Inv).Trim();
            long l;
            double d;
            if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out l))
                number = l;
            else if (double.TryParse(s, NumberStyles.Float, Inv, out d))
                number = d;
            return number != null;
        }

        private static decimal ToDecimal(object v)
        {
            object number;
            if (!TryNumber(v, out number))
                throw new SqliteException("Error converting data type nvarchar to numeric: " + v);
            return Convert.ToDecimal(number, Inv);
        }

        /// <summary>Text of a value as CONVERT(NVARCHAR, value[, style]) gives it.</summary>
        private static string ToText(object v, int? style)
        {
            if (v is double)
                return ((double)v).ToString("0.###############", Inv);
            if (v is byte[])
                return BitConverter.ToString((byte[])v).Replace("-", "");
            string s = Convert.ToString(v, Inv);
            DateTime date;
            // SQL Server ignores the style when the source is character data, but here any string
            // that parses as a date is formatted again by style, because dates are stored as text.
            if (style.HasValue && v is string && TryDate(s, out date))
                return FormatDate(date, style.Value);
            return s;
        }

        private static string FormatDate(DateTime d, int style)
        {
            switch (style)
            {
                case 1: return d.ToString("MM/dd/yy", Inv);
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 2: return d.ToString("yy.MM.dd", Inv);
                case 102: return d.ToString("yyyy.MM.dd", Inv);
                case 3: return d.ToString("dd/MM/yy", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 8:
                case 24:
                case 108: return d.ToString("HH:mm:ss", Inv);
                case 10: return d.ToString("MM-dd-yy", Inv);
                case 110: return d.ToString("MM-dd-yyyy", Inv);
                case 11: return d.ToString("yy/MM/dd", Inv);
                case 111: return d.ToString("yyyy/MM/dd", Inv);
                case 12: return d.ToString("yyMMdd", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 114: return d.ToString("HH:mm:ss:fff", Inv);
                case 20:
                case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 21:
                case 25:
                case 121: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                case 126: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                default:
                    // style 0/100: "Jan  2 2024 12:00AM"
                    return d.ToString("MMM", Inv) + d.Day.ToString(Inv).PadLeft(3) + d.ToString(" yyyy ", Inv)
                        + d.ToString("%h", Inv).PadLeft(2) + d.ToString(":mmtt", Inv);
            }
        }

        /// <summary>CONVERT(type, value[, style]) and CAST(value AS type).</summary>
        internal static object ConvertTo(string type, object v, int? style)
        {
            if (IsNull(v))
                return DBNull.Value;
            string t = type.Replace(" ", "").ToUpperInvariant();
            int[] args = new int[0];
            int open = t.IndexOf('(');
            if (open > 0)
            {
                string inner = t.Substring(open + 1).TrimEnd(')');
                t = t.Substring(0, open);
                if (inner != "MAX")
                    args = Array.ConvertAll(inner.Split(','), a => int.Parse(a, Inv));
            }
            switch (t)
            {
                case "NVARCHAR":
                case "VARCHAR":
                case "NCHAR":
                case "CHAR":
                case "NTEXT":
                case "TEXT":
                    {
                        string s = ToText(v, style);
                        int length = args.Length > 0 ? args[0] : (t.EndsWith("TEXT") || open > 0 ? int.MaxValue : 30);
                        if (s.Length > length)
                            s = s.Substring(0, length);
                        if (t.EndsWith("CHAR") && !t.Contains("VAR") && args.Length > 0)
                            s = s.PadRight(args[0]);
                        return s;
                    }
                case "NUMERIC":
                case "DECIMAL":
                case "MONEY":
                    {
                        int scale = t == "MONEY" ? 4 : (args.Length > 1 ? args[1] : 0);
                        decimal d = Math.Round(ToDecimal(v), scale, MidpointRounding.AwayFromZero);
                        if (scale == 0)
                            return (long)d;
                        // SQL Server returns a decimal here, whereas this stub gives a double for
                        // a nonzero scale, so CONVERT(DECIMAL(10,2), '1.005') gives 1.01 as a
                        // double.
                        return (double)d;
                    }
                case "INT":
                case "INTEGER":
                case "BIGINT":
                case "SMALLINT":
                case "TINYINT":
                    {
                        if (v is string)
                        {
                            long l;
                            if (!long.TryParse(((string)v).Trim(), NumberStyles.AllowLeadingSign, Inv, out l))
                                throw new SqliteException("Conversion failed when converting the nvarchar value '" + v + "' to data type int.");
                            return l;
                        }
                        return (long)Math.Truncate(Convert.ToDouble(v, Inv));
                    }
                case "FLOAT":
                case "REAL":
                    return Convert.ToDouble(ToDecimal(v));
                case "BIT":
                    // Text such as 'TRUE' throws here, whereas SQL Server converts 'TRUE' and
                    // 'FALSE' to bit.
                    return ToDecimal(v) != 0 ? 1L : 0L;
                case "DATETIME":
                    // Only the text forms in DateFormats parse, and other strings that SQL Server
                    // accepts, such as those with month names, throw here.
                    return FormatDate(ToDate(v));
                default:
                    return v;
            }
        }

        [SqliteFunction(Name = "SQLCE_ADD", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class AddFunction : SqliteFunction
        {
            /// <summary>a + b: joins text to text, adds numbers (text that holds a number counts as one).</summary>
            public override object Invoke(object[] args)
            {
                object a = args[0], b = args[1];
                if (IsNull(a) || IsNull(b))
                    return DBNull.Value;
                if (a is string && b is string)
                    return (string)a + (string)b;
                object x, y;
                if (!TryNumber(a, out x) || !TryNumber(b, out y))
                    return ToText(a, null) + ToText(b, null);
                if (x is long && y is long)
                    return (long)x + (long)y;
                return (double)(Convert.ToDecimal(x, Inv) + Convert.ToDecimal(y, Inv));
            }
        }

        [SqliteFunction(Name = "SQLCE_CONVERT", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class ConvertFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                int? style = null;
                if (args.Length > 2 && !IsNull(args[2]))
                    style = Convert.ToInt32(args[2], Inv);
                return ConvertTo((string)args[0], args[1], style);
            }
        }

        [SqliteFunction(Name = "STR", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class StrFunction : SqliteFunction
        {
            /// <summary>STR(number[, length[, decimals]]): right-aligned text, length 10 and no decimals by default.</summary>
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]))
                    return DBNull.Value;
                int length = args.Length > 1 ? Convert.ToInt32(args[1], Inv) : 10;
                int decimals = args.Length > 2 ? Math.Min(Convert.ToInt32(args[2], Inv), 16) : 0;
                decimal value = Math.Round(ToDecimal(args[0]), decimals, MidpointRounding.AwayFromZero);
                string s = value.ToString("F" + decimals, Inv);
                if (s.Length > length)
                {
                    string whole = Math.Round(value, 0, MidpointRounding.AwayFromZero).ToString("F0", Inv);
                    if (whole.Length > length)
                        return new string('*', length);
                    s = length > whole.Length + 1 ? value.ToString("F" + (length - whole.Length - 1), Inv) : whole;
                }
                return s.PadLeft(length);
            }
        }

        [SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class CharIndexFunction : SqliteFunction
        {
            /// <summary>CHARINDEX(find, text[, start]): 1-based place of find in text, 0 when absent; case is ignored.</summary>
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]) || IsNull(args[1]))
                    return DBNull.Value;
                string find = ToText(args[0], null);
                string text = ToText(args[1], null);
                int start = args.Length > 2 && !IsNull(args[2]) ? Convert.ToInt32(args[2], Inv) : 1;
                if (start < 1)
                    start = 1;
                if (start > text.Length || find.Length == 0)
                    return 0L;
                return (long)(text.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
            }
        }

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class GetDateFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                // Gives the local time as text rather than a datetime value, and drops the
                // milliseconds when they are zero.
                return FormatDate(DateTime.Now);
            }
        }

        [SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class DatePartFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[1]))
                    return DBNull.Value;
                DateTime d = ToDate(args[1]);
                switch (((string)args[0]).ToUpperInvariant())
                {
                    case "YY":
                    case "YYYY":
                    case "YEAR": return (long)d.Year;
                    case "QQ":
                    case "Q":
                    case "QUARTER": return (long)((d.Month + 2) / 3);
                    case "MM":
                    case "M":
                    case "MONTH": return (long)d.Month;
                    case "DY":
                    case "Y":
                    case "DAYOFYEAR": return (long)d.DayOfYear;
                    case "DD":
                    case "D":
                    case "DAY": return (long)d.Day;
                    case "WK":
                    case "WW":
                    case "WEEK": return (long)((d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1);
                    case "DW":
                    case "WEEKDAY": return (long)d.DayOfWeek + 1;
                    case "HH":
                    case "HOUR": return (long)d.Hour;
                    case "MI":
                    case "N":
                    case "MINUTE": return (long)d.Minute;
                    case "SS":
                    case "S":
                    case "SECOND": return (long)d.Second;
                    case "MS":
                    case "MILLISECOND": return (long)d.Millisecond;
                    default: throw new SqliteException("'" + args[0] + "' is not a recognized datepart option.");
                }
            }
        }

        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class LenFunction : SqliteFunction
        {
            /// <summary>LEN(text): length without trailing blanks.</summary>
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]))
                    return DBNull.Value;
                return (long)ToText(args[0], null).TrimEnd(' ').Length;
            }
        }
    }
}
