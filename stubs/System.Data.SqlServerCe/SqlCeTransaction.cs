// Stand-in for System.Data.SqlServerCe.SqlCeTransaction (SQL Server Compact): a SQLite transaction
// that reports the SqlCeConnection it belongs to.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeTransaction : DbTransaction
    {
        private SqlCeConnection connection;
        internal readonly SqliteTransaction Inner;
        private readonly SqliteConnection shared;
        private bool ended;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            this.Inner = inner;
            shared = connection.Inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        public override void Commit()
        {
            try { Inner.Commit(); }
            catch (SqliteException ex) { throw SqlCeException.From(ex, null); }
            End();
            connection = null;
        }

        public override void Rollback()
        {
            try { Inner.Rollback(); }
            catch (SqliteException ex) { throw SqlCeException.From(ex, null); }
            End();
            connection = null;
        }

        private void End()
        {
            if (!ended)
                SqliteStandIn.SharedConnections.Ended(shared);
            ended = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
                End();
                connection = null;
            }
            base.Dispose(disposing);
        }
    }
}
