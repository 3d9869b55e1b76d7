// Stand-in for System.Data.SqlServerCe.SqlCeProviderFactory (SQL Server Compact): hands out the
// SQLite-backed SqlCe* classes of this stand-in.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection() { return new SqlCeConnection(); }

        public override DbCommand CreateCommand() { return new SqlCeCommand(); }

        public override DbParameter CreateParameter() { return new SqlCeParameter(); }

        public override DbDataAdapter CreateDataAdapter() { return new SqlCeDataAdapter(); }

        public override DbCommandBuilder CreateCommandBuilder() { return new SqlCeCommandBuilder(); }

        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
    }
}
