// Stand-in for System.Data.OleDb.OleDbTransaction (Jet 4.0 provider): a SQLite transaction.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection connection;

        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
            shared = connection.Inner;
        }

        /// <summary>
        /// After Commit or Rollback, the real OleDbTransaction returns null here, but this stub
        /// keeps returning the connection.
        /// </summary>
        public new OleDbConnection Connection
        {
            get { return connection; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return Inner.IsolationLevel; }
        }

        private readonly SqliteConnection shared;
        private bool ended;

        public override void Commit()
        {
            Inner.Commit();
            End();
        }

        public override void Rollback()
        {
            Inner.Rollback();
            End();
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
            }
            base.Dispose(disposing);
        }
    }
}
