// Stand-in for System.Data.OleDb.OleDbDataReader (Jet 4.0 provider): reads SQLite rows and gives integer values
// the type Jet gives them: Long (Int32) for INTEGER/LONG/COUNTER columns and for COUNT(*) and other computed integers.
// A computed whole number (SQLite types a computed column by its first row's value: SUM over a CURRENCY column gives
// Int64 for 250, then 50.5) is Long for COUNT, else Currency (decimal); SUM over a DOUBLE column stays Double.
using System.Collections;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader inner;
        private readonly SqliteCommand command;

        internal OleDbDataReader(SqliteDataReader inner, SqliteCommand command)
        {
            this.inner = inner;
            this.command = command;
        }

        private bool IsJetLong(int ordinal)
        {
            string declared = inner.GetDataTypeName(ordinal);
            int paren = declared.IndexOf('(');
            switch ((paren < 0 ? declared : declared.Substring(0, paren)).Trim().ToUpperInvariant())
            {
                case "INTEGER":
                case "INT":
                case "LONG":
                case "COUNTER":
                case "AUTOINCREMENT":
                    return true;
                default:
                    return false;
            }
        }

        public override object GetValue(int ordinal)
        {
            object value = inner.GetValue(ordinal);
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue
                && (IsJetLong(ordinal) || inner.GetDataTypeName(ordinal).Length == 0))
                return (int)(long)value;
            return value;
        }

        public override Type GetFieldType(int ordinal)
        {
            Type type = inner.GetFieldType(ordinal);
            if (type == typeof(long) && inner.GetDataTypeName(ordinal).Length == 0)
                return IsCount(ordinal) ? typeof(int) : typeof(decimal);
            return type == typeof(long) && IsJetLong(ordinal) ? typeof(int) : type;
        }

        private bool IsCount(int ordinal)
        {
            string name = inner.GetName(ordinal);
            return name.StartsWith("COUNT(", StringComparison.OrdinalIgnoreCase)
                || Regex.IsMatch(command.CommandText, @"\bCOUNT\s*\([^()]*\)\s*(AS\s+)?\[?" + Regex.Escape(name) + @"\]?(?!\w)", RegexOptions.IgnoreCase);
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }

        public override bool Read() { return inner.Read(); }
        public override bool NextResult() { return inner.NextResult(); }
        /// <summary>
        /// This returns the SQLite reader's schema table as it stands, not the OLE DB column set of
        /// the real provider, so ProviderType there does not hold OleDbType values.
        /// </summary>
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        /// <summary>
        /// The real reader's typed getters do no conversion and throw InvalidCastException on a
        /// mismatched type. These getters convert whatever GetValue returns, so GetString on a
        /// number, for example, succeeds here.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }

        public override void Close()
        {
            inner.Close();
            command.Dispose();
        }
    }
}
