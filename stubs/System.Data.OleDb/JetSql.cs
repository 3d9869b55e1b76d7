// Stand-in for the Jet 4.0 SQL engine behind System.Data.OleDb: turns the Access SQL that the callers send into
// SQLite's (Left(), Format(Now, ...), Len(), Mid(), @name marks, SET TABLE.COLUMN, COUNTER columns), gives SQLite the Jet functions it lacks, and makes
// text columns created through the provider compare without regard to case, as Jet does (COLLATE NOCASE).
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private static readonly Regex Token = new Regex(
            @"'(?:[^']|'')*'|""(?:[^""]|"""")*""|\[[^\]]*\]|@\w+|\b(?:left|format|len|mid)\s*\(|\bnow\b(?:\s*\(\s*\))?",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        private static readonly Regex TextColumn = new Regex(
            @"((?:[,(]|\bADD\b|\bCOLUMN\b)\s*(?:\[[^\]]+\]|\w+)\s+(?:N?VARCHAR|N?CHAR|TEXT|MEMO|LONGTEXT|STRING)(?>(?:\s*\(\s*\d+\s*\))?))(?!\s*COLLATE)",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        private static readonly Regex Ddl = new Regex(@"^\s*(CREATE|ALTER)\s+TABLE\b", RegexOptions.IgnoreCase);

        private static readonly Regex UpdateTable = new Regex(@"^\s*UPDATE\s+(\w+)\s+SET\b", RegexOptions.IgnoreCase);

        private static readonly Regex Counter = new Regex(@"\bCOUNTER\b", RegexOptions.IgnoreCase);

        internal static void RegisterFunctions()
        {
            // Unlike Jet, which also has Len() and Mid() built in, this stub registers only these
            // three functions; Len and Mid are rewritten to SQLite's own length() and substr() in
            // Translate.
            SqliteFunction.RegisterFunction(typeof(LeftFunction));
            SqliteFunction.RegisterFunction(typeof(NowFunction));
            SqliteFunction.RegisterFunction(typeof(FormatFunction));
        }

        internal static string Translate(string sql)
        {
            string result = Token.Replace(sql, match =>
            {
                string token = match.Value;
                switch (char.ToLowerInvariant(token[0]))
                {
                    case '@': return "?";
                    case 'l': return token.StartsWith("len", StringComparison.OrdinalIgnoreCase) ? "length(" : "jet_left(";
                    case 'f': return "jet_format(";
                    case 'm': return "substr(";
                    case 'n': return "jet_now()";
                    default: return token;
                }
            });
            Match update = UpdateTable.Match(result);
            if (update.Success)
            {
                // Jet allows "SET TABLE.COLUMN = ..."; SQLite takes the bare column name.
                string qualifier = @"(?<=(?:\bSET|,)\s*)" + Regex.Escape(update.Groups[1].Value) + @"\.(?=\w+\s*=)";
                return Regex.Replace(result, qualifier, string.Empty, RegexOptions.IgnoreCase);
            }
            if (!Ddl.IsMatch(result))
                return result;
            // COUNTER (Jet's auto-number) becomes INTEGER, which SQLite numbers itself as INTEGER PRIMARY KEY.
            return Counter.Replace(TextColumn.Replace(result, "$1 COLLATE NOCASE"), "INTEGER");
        }

        /// <summary>Access Format() date codes to .NET ones: m after h is minutes, n is minutes.</summary>
        private static string DateFormat(string accessFormat)
        {
            bool afterHour = false;
            return Regex.Replace(accessFormat, "yyyy|yy|mm|m|dd|d|hh|h|nn|n|ss|s", match =>
            {
                string code = match.Value.ToLowerInvariant();
                bool minute = code[0] == 'n' || (code[0] == 'm' && afterHour);
                afterHour = code[0] == 'h';
                if (minute)
                    return code.Replace('n', 'm');
                return code[0] == 'm' || code[0] == 'h' ? code.ToUpperInvariant() : code;
            }, RegexOptions.IgnoreCase);
        }

        [SqliteFunction(Name = "jet_left", Arguments = 2, FuncType = FunctionType.Scalar)]
        internal sealed class LeftFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull)
                    return DBNull.Value;
                string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                int length = Convert.ToInt32(args[1]);
                return text.Length <= length ? text : text.Substring(0, length);
            }
        }

        [SqliteFunction(Name = "jet_now", Arguments = 0, FuncType = FunctionType.Scalar)]
        internal sealed class NowFunction : SqliteFunction
        {
            /// <summary>
            /// Jet's Now() gives a Date/Time value. This stub gives text in the form yyyy-MM-dd
            /// HH:mm:ss instead, so a comparison or sort on it works on strings.
            /// </summary>
            public override object Invoke(object[] args)
            {
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
        }

        [SqliteFunction(Name = "jet_format", Arguments = 2, FuncType = FunctionType.Scalar)]
        internal sealed class FormatFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull)
                    return DBNull.Value;
                string format = Convert.ToString(args[1], CultureInfo.InvariantCulture);
                DateTime date;
                if (args[0] is string && DateTime.TryParse((string)args[0], CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return date.ToString(DateFormat(format), CultureInfo.InvariantCulture);
                return Convert.ToDecimal(args[0], CultureInfo.InvariantCulture).ToString(format, CultureInfo.InvariantCulture);
            }
        }
    }
}
