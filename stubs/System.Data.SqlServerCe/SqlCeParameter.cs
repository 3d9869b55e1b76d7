// Stand-in for System.Data.SqlServerCe.SqlCeParameter and SqlCeParameterCollection (SQL Server
// Compact): "@name" parameters that are bound to the SQLite statement when the command runs.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeParameter : DbParameter, ICloneable
    {
        private DbType dbType = DbType.String;
        private bool dbTypeSet;
        private SqlDbType sqlDbType = SqlDbType.NVarChar;
        private object value;

        public SqlCeParameter() { }

        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlCeParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public override DbType DbType
        {
            get { return dbType; }
            // Setting DbType here leaves SqlDbType unchanged. In SQL Server Compact the two are
            // linked, so setting one changes the other. In this stub only the SqlDbType setter
            // below keeps them in step, and a DbType set this way marks the type as chosen for
            // GetSqliteValue.
            set { dbType = value; dbTypeSet = true; }
        }

        public SqlDbType SqlDbType
        {
            get { return sqlDbType; }
            set
            {
                sqlDbType = value;
                DbType = ToDbType(value);
            }
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = string.Empty;
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = string.Empty;
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override object Value
        {
            get { return value; }
            // Storing a value here infers no type, so DbType and SqlDbType keep reporting String
            // and NVarChar until they are set. The library instead derives the type from the value
            // when none was given. This stub infers a type only while binding, and only if DbType
            // was never set.
            set { this.value = value; }
        }

        public override void ResetDbType()
        {
            dbType = DbType.String;
            dbTypeSet = false;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        private static DbType ToDbType(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.BigInt: return DbType.Int64;
                case SqlDbType.Binary:
                case SqlDbType.Image:
                case SqlDbType.VarBinary:
                case SqlDbType.Timestamp: return DbType.Binary;
                case SqlDbType.Bit: return DbType.Boolean;
                case SqlDbType.DateTime:
                case SqlDbType.SmallDateTime: return DbType.DateTime;
                case SqlDbType.Decimal:
                case SqlDbType.Money:
                case SqlDbType.SmallMoney: return DbType.Decimal;
                case SqlDbType.Float: return DbType.Double;
                case SqlDbType.Real: return DbType.Single;
                case SqlDbType.Int: return DbType.Int32;
                case SqlDbType.SmallInt: return DbType.Int16;
                case SqlDbType.TinyInt: return DbType.Byte;
                case SqlDbType.UniqueIdentifier: return DbType.Guid;
                default: return DbType.String;
            }
        }

        /// <summary>
        /// The value as SQLite stores it, converted to the parameter's type as SQL Server Compact
        /// converts it: text, whole numbers, real numbers, dates as "yyyy-MM-dd HH:mm:ss" text, bytes.
        /// </summary>
        internal object GetSqliteValue()
        {
            object v = value;
            if (v == null || v == DBNull.Value)
                return DBNull.Value;
            DbType type = dbTypeSet ? dbType : InferDbType(v);
            switch (type)
            {
                case DbType.String:
                case DbType.AnsiString:
                case DbType.StringFixedLength:
                case DbType.AnsiStringFixedLength:
                case DbType.Xml:
                    if (v is DateTime)
                        return SqlCeFunctions.FormatDate((DateTime)v);
                    return Convert.ToString(v, CultureInfo.InvariantCulture);
                case DbType.Boolean:
                    return Convert.ToBoolean(v, CultureInfo.InvariantCulture) ? 1L : 0L;
                case DbType.Byte:
                case DbType.SByte:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                case DbType.UInt16:
                case DbType.UInt32:
                case DbType.UInt64:
                    if (v is bool)
                        return (bool)v ? 1L : 0L;
                    return Convert.ToInt64(v, CultureInfo.InvariantCulture);
                case DbType.Decimal:
                case DbType.Currency:
                case DbType.VarNumeric:
                    // A whole number binds as an integer: it then equals the same number kept as text
                    // ('1'), as SQL CE converts that text to compare it; a real compares as '1.0'.
                    decimal d = Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                    if (d == decimal.Truncate(d) && Math.Abs(d) <= long.MaxValue)
                        return (long)d;
                    return (double)d;
                case DbType.Double:
                case DbType.Single:
                    return Convert.ToDouble(v, CultureInfo.InvariantCulture);
                case DbType.Date:
                case DbType.DateTime:
                case DbType.DateTime2:
                case DbType.DateTimeOffset:
                case DbType.Time:
                    return SqlCeFunctions.FormatDate(Convert.ToDateTime(v, CultureInfo.CurrentCulture));
                case DbType.Guid:
                    return v.ToString();
                default:
                    return v;
            }
        }

        private static DbType InferDbType(object v)
        {
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.Boolean: return DbType.Boolean;
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64: return DbType.Int64;
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single: return DbType.Double;
                case TypeCode.DateTime: return DbType.DateTime;
                case TypeCode.String:
                case TypeCode.Char: return DbType.String;
                default: return v is Guid ? DbType.Guid : DbType.Binary;
            }
        }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }

        public override int Add(object value)
        {
            items.Add((SqlCeParameter)value);
            return items.Count - 1;
        }

        public SqlCeParameter Add(string parameterName, object value)
        {
            SqlCeParameter parameter = new SqlCeParameter(parameterName, value);
            items.Add(parameter);
            return parameter;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override void Clear() { items.Clear(); }

        public override bool Contains(object value) { return items.Contains(value as SqlCeParameter); }

        public override bool Contains(string value) { return IndexOf(value) >= 0; }

        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }

        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        public override int IndexOf(object value) { return items.IndexOf(value as SqlCeParameter); }

        public override int IndexOf(string parameterName)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i].ParameterName.TrimStart('@'), parameterName.TrimStart('@'), StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        public override void Insert(int index, object value) { items.Insert(index, (SqlCeParameter)value); }

        public override void Remove(object value) { items.Remove(value as SqlCeParameter); }

        public override void RemoveAt(int index) { items.RemoveAt(index); }

        public override void RemoveAt(string parameterName) { items.RemoveAt(CheckIndex(parameterName)); }

        protected override DbParameter GetParameter(int index) { return items[index]; }

        protected override DbParameter GetParameter(string parameterName) { return items[CheckIndex(parameterName)]; }

        protected override void SetParameter(int index, DbParameter value) { items[index] = (SqlCeParameter)value; }

        protected override void SetParameter(string parameterName, DbParameter value) { items[CheckIndex(parameterName)] = (SqlCeParameter)value; }

        public new SqlCeParameter this[int index] { get { return items[index]; } set { items[index] = value; } }

        public new SqlCeParameter this[string parameterName] { get { return items[CheckIndex(parameterName)]; } set { items[CheckIndex(parameterName)] = value; } }

        private int CheckIndex(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException("The parameter " + parameterName + " does not exist in this collection.");
            return index;
        }
    }
}
