// Stand-in for System.Data.SqlServerCe.SqlCeDataReader (SQL Server Compact): reads the rows of
// the SQLite statement; closing it closes the connection when the command asked for that.
using System.Collections;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Wraps the SQLite reader and owns its SQLite command: Close disposes that command and, when
    /// the command asked for CloseConnection, also closes the SqlCeConnection. Unlike SQL Server
    /// Compact, the type of a computed numeric column is worked out from its name and the command
    /// text, and SqliteException from Read or NextResult is rethrown as SqlCeException.
    /// </summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly DbDataReader inner;
        private readonly SqliteCommand command;
        private readonly SqlCeConnection closeConnection;

        internal SqlCeDataReader(DbDataReader inner, SqliteCommand command, SqlCeConnection closeConnection)
        {
            this.inner = inner;
            this.command = command;
            this.closeConnection = closeConnection;
        }

        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override object this[int ordinal] { get { return inner[ordinal]; } }
        public override object this[string name] { get { return inner[name]; } }

        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override Type GetFieldType(int ordinal)
        {
            // A computed column (SUM(x) AS S, a + b …) has no declared type; SQLite then gives the type of the first
            // row's value, so 250 then 50.5 would make an Int64 column holding 50. SQL CE types such a number
            // numeric, and COUNT int.
            Type type = inner.GetFieldType(ordinal);
            if ((type != typeof(long) && type != typeof(double)) || inner.GetDataTypeName(ordinal).Length > 0)
                return type;
            return IsCount(ordinal) ? typeof(int) : typeof(decimal);
        }

        private bool IsCount(int ordinal)
        {
            string name = inner.GetName(ordinal);
            // A column is taken as a count only by its name or by a COUNT(...) written directly
            // before that alias in the command text. COUNT(*) + 1 AS N therefore comes out as
            // decimal here, while SQL Server Compact types it int.
            return name.StartsWith("COUNT(", StringComparison.OrdinalIgnoreCase)
                || Regex.IsMatch(command.CommandText, @"\bCOUNT\s*\([^()]*\)\s*(AS\s+)?\[?" + Regex.Escape(name) + @"\]?(?!\w)", RegexOptions.IgnoreCase);
        }

        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }
        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }

        public override DataTable GetSchemaTable()
        {
            // SQLite keeps text of any length in a column declared nvarchar(50), so text columns report
            // no size; DataTable.Load then sets no MaxLength (Mono cannot binary-serialize a column with one).
            // Computed columns get the type GetFieldType gives them.
            DataTable schema = inner.GetSchemaTable();
            foreach (DataRow row in schema.Rows)
            {
                if (row[SchemaTableColumn.DataType] as Type == typeof(string))
                    row[SchemaTableColumn.ColumnSize] = -1;
                row[SchemaTableColumn.DataType] = GetFieldType((int)row[SchemaTableColumn.ColumnOrdinal]);
            }
            return schema;
        }

        public override bool NextResult()
        {
            try { return inner.NextResult(); }
            catch (SqliteException ex) { throw SqlCeException.From(ex, command.CommandText); }
        }

        public override bool Read()
        {
            try { return inner.Read(); }
            catch (SqliteException ex) { throw SqlCeException.From(ex, command.CommandText); }
        }

        public override void Close()
        {
            if (inner.IsClosed)
                return;
            inner.Close();
            command.Dispose();
            if (closeConnection != null)
                closeConnection.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
