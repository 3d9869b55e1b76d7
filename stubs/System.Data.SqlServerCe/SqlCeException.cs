// Stand-in for System.Data.SqlServerCe.SqlCeException and SqlCeInvalidDatabaseFormatException
// (SQL Server Compact); here they carry the errors of the SQLite database underneath.
using System;
using System.Data.Common;
using System.Runtime.Serialization;

namespace System.Data.SqlServerCe
{
    [Serializable]
    public class SqlCeException : DbException
    {
        public SqlCeException(string message) : base(message) { }

        public SqlCeException(string message, Exception innerException) : base(message, innerException) { }

        protected SqlCeException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>Turns an error of the SQLite engine into a SqlCeException.</summary>
        internal static SqlCeException From(Exception ex, string commandText)
        {
            string message = commandText == null ? ex.Message : ex.Message + Environment.NewLine + commandText;
            if (ex.Message.IndexOf("not a database", StringComparison.OrdinalIgnoreCase) >= 0)
                return new SqlCeInvalidDatabaseFormatException(message, ex);
            return new SqlCeException(message, ex);
        }
    }

    [Serializable]
    public class SqlCeInvalidDatabaseFormatException : SqlCeException
    {
        public SqlCeInvalidDatabaseFormatException(string message, Exception innerException) : base(message, innerException) { }

        protected SqlCeInvalidDatabaseFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
