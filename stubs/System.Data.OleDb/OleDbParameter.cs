// Stand-in for System.Data.OleDb.OleDbParameter, OleDbParameterCollection and OleDbType (Jet 4.0 provider).
// As with OLE DB, parameters are bound by position; their names are not used.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        Decimal = 14,
        BigInt = 20,
        Char = 129,
        VarChar = 200,
        LongVarBinary = 205
    }

    public sealed class OleDbParameter : DbParameter
    {
        private OleDbType? oleDbType;

        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            oleDbType = dataType;
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbType OleDbType
        {
            get { return oleDbType ?? OleDbType.VarChar; }
            set { oleDbType = value; }
        }

        /// <summary>
        /// In the real OleDbParameter, DbType and OleDbType are linked, so that setting one changes
        /// the other. Here they are kept apart, and untyped parameters bind their values as given
        /// even though OleDbType reports VarChar.
        /// </summary>
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            oleDbType = null;
        }

        /// <summary>The value as the provider converts it for the parameter's OleDbType (untyped: as given).</summary>
        internal object BindValue()
        {
            if (Value == null || Value is DBNull || oleDbType == null)
                return Value ?? DBNull.Value;
            switch (oleDbType.Value)
            {
                case OleDbType.Integer: return Convert.ToInt32(Value);
                case OleDbType.BigInt: return Convert.ToInt64(Value);
                case OleDbType.Decimal: return Convert.ToDecimal(Value);
                case OleDbType.LongVarBinary: return Value;
                default: return Convert.ToString(Value);
            }
        }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public new OleDbParameter this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public OleDbParameter Add(OleDbParameter value)
        {
            items.Add(value);
            return value;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            return Add(new OleDbParameter(parameterName, oleDbType));
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)items).SyncRoot; }
        }

        /// <summary>
        /// Unlike the real collection, this one does not reject a parameter that already belongs to
        /// another collection, and it throws InvalidCastException, not ArgumentNullException, on
        /// null.
        /// </summary>
        public override int Add(object value)
        {
            items.Add((OleDbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return items.Contains(value as OleDbParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        /// <summary>
        /// For a name that is not in the collection, IndexOf gives -1, so List throws
        /// ArgumentOutOfRangeException. The real collection throws IndexOutOfRangeException
        /// instead.
        /// </summary>
        protected override DbParameter GetParameter(string parameterName)
        {
            return items[IndexOf(parameterName)];
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf(value as OleDbParameter);
        }

        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (OleDbParameter)value);
        }

        public override void Remove(object value)
        {
            items.Remove((OleDbParameter)value);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            items.RemoveAt(IndexOf(parameterName));
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = (OleDbParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[IndexOf(parameterName)] = (OleDbParameter)value;
        }
    }
}
