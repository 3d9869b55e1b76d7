// Stand-in for System.Data.SqlServerCe.SqlCeEngine (SQL Server Compact): creates the database
// file (an empty SQLite database) and checks it on Upgrade.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine() { }

        public SqlCeEngine(string connectionString)
        {
            LocalConnectionString = connectionString;
        }

        public string LocalConnectionString { get; set; }

        /// <summary>Creates an empty database file; an existing file is an error, as in SQL Server Compact.</summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.GetFilePath(LocalConnectionString);
            if (File.Exists(path))
                throw new SqlCeException("The database file already exists. [ Data Source = " + path + " ]");
            SqliteConnection.CreateFile(path);
        }

        /// <summary>
        /// Brings the database file to the current format. A SQLite file is already current; a file
        /// that is no database cannot be upgraded.
        /// </summary>
        public void Upgrade()
        {
            string path = SqlCeConnection.GetFilePath(LocalConnectionString);
            if (!File.Exists(path))
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]");
            using (SqliteConnection connection = SqlCeConnection.CreateInner(path))
            {
                try
                {
                    connection.Open();
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "PRAGMA schema_version";
                        command.ExecuteScalar();
                    }
                }
                catch (SqliteException ex)
                {
                    throw new SqlCeException(ex.Message, ex);
                }
            }
        }

        public void Dispose() { }
    }
}
