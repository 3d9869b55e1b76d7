// Part of the SQL Server Compact and Jet stand-ins (linked into both): connections to one database file
// share the SQLite connection of one that holds an open transaction, so that a second connection can
// write while the first's transaction is open, as the row and page locks of those engines allow (SQLite
// locks the whole file). Without an open transaction each connection has its own.
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace SqliteStandIn
{
    internal static class SharedConnections
    {
        private static readonly Dictionary<string, SqliteConnection> InTransaction = new Dictionary<string, SqliteConnection>();
        private static readonly Dictionary<SqliteConnection, int> Users = new Dictionary<SqliteConnection, int>();
        private static readonly Dictionary<SqliteConnection, int> Transactions = new Dictionary<SqliteConnection, int>();

        internal static SqliteConnection Open(string path, Func<SqliteConnection> open)
        {
            lock (Users)
            {
                SqliteConnection connection;
                if (!InTransaction.TryGetValue(Path.GetFullPath(path), out connection))
                {
                    connection = open();
                    Users[connection] = 0;
                }
                Users[connection]++;
                return connection;
            }
        }

        internal static void Close(SqliteConnection connection)
        {
            lock (Users)
            {
                if (--Users[connection] > 0)
                    return;
                Users.Remove(connection);
                Forget(connection);
            }
            connection.Dispose();
        }

        internal static SqliteTransaction Begin(SqliteConnection connection, string path)
        {
            SqliteTransaction transaction = connection.BeginTransaction();
            lock (Users)
            {
                int open;
                Transactions.TryGetValue(connection, out open);
                Transactions[connection] = open + 1;
                InTransaction[Path.GetFullPath(path)] = connection;
            }
            return transaction;
        }

        internal static void Ended(SqliteConnection connection)
        {
            lock (Users)
            {
                int open;
                if (!Transactions.TryGetValue(connection, out open))
                    return;
                if (open > 1)
                    Transactions[connection] = open - 1;
                else
                    Forget(connection);
            }
        }

        private static void Forget(SqliteConnection connection)
        {
            Transactions.Remove(connection);
            foreach (var entry in new List<KeyValuePair<string, SqliteConnection>>(InTransaction))
                if (entry.Value == connection)
                    InTransaction.Remove(entry.Key);
        }
    }
}
