// Tests of DBUtility's Database over the SQL Server Compact stand-in (a SQLite file), and of
// the SQL Server Compact forms the services send through it.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.DBUtility;

namespace DBUtility.Tests
{
    public class DatabaseTests
    {
        // as the installer writes it: |DataDirectory|, a password, encryption
        private const string ConnectionString = @"Data Source=|DataDirectory|\DBUtility.Tests.sdf;Persist Security Info=True;Max Database Size=2048;Password=secret;Encrypt=TRUE;";
        /// <summary>
        /// Sync and created make only the first Db() call of the test run rebuild the file. Later
        /// calls reuse it, so rows one test adds stay visible to the others.
        /// </summary>
        private static readonly object Sync = new object();
        private static bool created;

        /// <summary>
        /// Recreates DBUtility.Tests.sdf in the base directory and runs the schema and seed rows as
        /// one ExecuteUpdate batch; every call returns a new Database on the same connection
        /// string. The seeded M_PSNCHGRECORD rows take identities 1 and 2. Other tests add keys 5,
        /// 7, 8 and 97 and roll back 98 and 99, so each assertion must hold whatever order the
        /// tests run in.
        /// </summary>
        private static Database Db()
        {
            lock (Sync)
            {
                if (!created)
                {
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBUtility.Tests.sdf"));
                    new SqlCeEngine(ConnectionString).CreateDatabase();
                    created = true;
                    Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);
                    db.ExecuteUpdate(new[]
                    {
                        "CREATE TABLE M_PERSON_COMMON (PSNSN NUMERIC(12,0) NOT NULL PRIMARY KEY, NAME NVARCHAR(50), IDCARD NVARCHAR(18), BIRTH NUMERIC(8,0), FEEBASE NUMERIC(12,2), OPDATE DATETIME)",
                        "CREATE TABLE M_PSNCHGRECORD (PSNCHGSN INT IDENTITY(1,1) PRIMARY KEY, PSNSN NUMERIC(12,0), PSNSSTYPE NVARCHAR(50), CHGMONTH NUMERIC(6,0))",
                        "CREATE TABLE M_PSNMONTHACCOUNT_SX (PSNSN NUMERIC(12,0), YANGLAO_CORP NUMERIC(12,2), YANGLAO_PSN NUMERIC(12,2))",
                        "INSERT INTO M_PERSON_COMMON VALUES (1, 'Zhang San', '11010119800102001x', 19800102, 2500.5, '2024-03-05 08:09:10')",
                        "INSERT INTO M_PERSON_COMMON VALUES (2, '李四', '110101199012310022', 19901231, 3000, '2023-12-31 00:00:00')",
                        "INSERT INTO M_PSNCHGRECORD (PSNSN, PSNSSTYPE, CHGMONTH) VALUES (1, '10,21,30', 202403)",
                        "INSERT INTO M_PSNCHGRECORD (PSNSN, PSNSSTYPE, CHGMONTH) VALUES (2, '21', 202312)",
                    });
                }
            }
            return DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);
        }

        private static object One(string sql)
        {
            return Db().GetOneValue(sql);
        }

        [Fact]
        public void ParameterisedQueryFillsDataSet()
        {
            Database db = Db();
            // The SQL below writes @psnsn in lower case while the parameter is @PSNSN, so row 2 is
            // found only if names match regardless of case. If the parameter keeps DbType.Decimal,
            // 2m is whole and binds as the integer 2.
            DbParameter psnsn = db.CreateParameter("PSNSN", DbType.Decimal, 2m);
            Assert.Equal("@PSNSN", psnsn.ParameterName);
            // binary values go to SqlDbType.Image under the name as given
            DbParameter photo = db.CreateParameter("PHOTO", DbType.Binary);
            Assert.Equal("PHOTO", photo.ParameterName);
            Assert.Equal(SqlDbType.Image, ((SqlCeParameter)photo).SqlDbType);

            DataSet ds = db.ExecuteDataSet("SELECT NAME, FEEBASE, OPDATE FROM M_PERSON_COMMON WHERE PSNSN = @psnsn", psnsn);
            DataRow row = Assert.Single(ds.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("李四", row["NAME"]);
            // FEEBASE goes through Convert.ToDecimal because the stored 3000 may come back as
            // another numeric type. OPDATE, inserted as text, must come back as a DateTime to
            // equal the expected value.
            Assert.Equal(3000m, Convert.ToDecimal(row["FEEBASE"]));
            Assert.Equal(new DateTime(2023, 12, 31), row["OPDATE"]);

            using (DbDataReader reader = db.ExecuteReader("SELECT NAME FROM M_PERSON_COMMON WHERE PSNSN = @PSNSN", db.CreateParameter("PSNSN", DbType.Decimal, 1m)))
            {
                Assert.True(reader.Read());
                Assert.Equal("Zhang San", reader["NAME"]);
            }
        }

        [Fact]
        public void RolledBackTransactionLeavesNoRow()
        {
            Database db = Db();
            DbTransaction trans = db.BeginTransaction(db.CreateConnection());
            db.ExecuteNonQuery(trans, CommandType.Text, "INSERT INTO M_PERSON_COMMON (PSNSN, NAME) VALUES (@PSNSN, @NAME)",
                db.CreateParameter("PSNSN", DbType.Decimal, 99m), db.CreateParameter("NAME", DbType.String, "回滚"));
            // The count inside the transaction sees the uncommitted row 99. After
            // RollbackTransaction, One reads through a new Database and must find none.
            Assert.Equal(1L, Convert.ToInt64(db.ExecuteScalar(trans, CommandType.Text, "SELECT COUNT(*) FROM M_PERSON_COMMON WHERE PSNSN = 99")));
            db.RollbackTransaction(trans);
            Assert.Equal(0L, Convert.ToInt64(One("SELECT COUNT(*) FROM M_PERSON_COMMON WHERE PSNSN = 99")));

            // a batch that fails part way keeps none of its statements
            Assert.Throws<SqlCeException>(() => db.ExecuteUpdate(new[]
            {
                "INSERT INTO M_PERSON_COMMON (PSNSN, NAME) VALUES (98, 'x')",
                "INSERT INTO M_PERSON_COMMON (PSNSN, NAME) VALUES (98, 'duplicate key')",
            }));
            Assert.Equal(0L, Convert.ToInt64(One("SELECT COUNT(*) FROM M_PERSON_COMMON WHERE PSNSN = 98")));
        }

        [Fact]
        public void ATransactionGoesOnAfterItsReaderIsClosed()
        {
            Database db = Db();
            DbTransaction trans = db.BeginTransaction(db.CreateConnection());
            using (DbDataReader reader = db.ExecuteReader(trans, CommandType.Text, "SELECT NAME FROM M_PERSON_COMMON WHERE PSNSN = 1"))
            {
                Assert.True(reader.Read());
            }
            db.ExecuteNonQuery(trans, CommandType.Text, "INSERT INTO M_PSNMONTHACCOUNT_SX (PSNSN, YANGLAO_CORP) VALUES (97, 1)");
            db.CommitTransaction(trans);
            Assert.Equal(1L, Convert.ToInt64(One("SELECT COUNT(*) FROM M_PSNMONTHACCOUNT_SX WHERE PSNSN = 97")));
        }

        [Fact]
        public void UpdateDataSetWritesChangedRows()
        {
            Database db = Db();
            string sql = "SELECT * FROM M_PSNMONTHACCOUNT_SX";
            DataSet ds = db.GetDataSetFromTables(new[] { sql }, new[] { "M_PSNMONTHACCOUNT_SX" });
            // Values go in column order PSNSN, YANGLAO_CORP, YANGLAO_PSN. UpdateDataSet writes the
            // added row, and the sum read back is 1.5 + 2 = 3.5.
            ds.Tables[0].Rows.Add(7m, 1.5m, 2m);
            Assert.True(db.UpdateDataSet(ds, new[] { sql }, new[] { "M_PSNMONTHACCOUNT_SX" }, true));
            Assert.Equal(3.5, Convert.ToDouble(One("SELECT YANGLAO_CORP + YANGLAO_PSN FROM M_PSNMONTHACCOUNT_SX WHERE PSNSN = 7")));
        }

        [Fact]
        public void ConvertAndGetDate()
        {
            // Util.GetSysDate
            string now = One("SELECT CONVERT(NUMERIC,CONVERT(NVARCHAR(8),GETDATE(),112)+REPLACE(CONVERT(NVARCHAR(8),GETDATE(),108),':',''))  AS OPDATE ").ToString();
            // Style 112 gives eight date digits and style 108 gives HH:mm:ss, whose colons REPLACE
            // removes. Joined, they make 8 + 6 = 14 digits.
            Assert.Equal(14, now.Length);
            Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), now);
            DataRow row = Db().GetDataSet(@"SELECT CONVERT(NVARCHAR(6), BIRTH) AS YM, Convert(nvarchar,BIRTH) AS BIRTH,
                CONVERT(NUMERIC(12,2), FEEBASE * 1.005) AS FEE, CONVERT(NUMERIC(12,0), FEEBASE) AS FEE0, CONVERT(INT, '42') AS I,
                CONVERT(NVARCHAR(10), OPDATE, 120) AS D120, CONVERT(NVARCHAR(8), OPDATE, 112) AS D112, CONVERT(NVARCHAR(10), OPDATE, 23) AS D23,
                cast(FEEBASE  as nvarchar) AS BASELEV
                FROM M_PERSON_COMMON WHERE PSNSN = 1").Tables[0].Rows[0];
            // Row 1 traced: NVARCHAR(6) cuts 19800102 to 198001. 2500.5 × 1.005 = 2513.0025, which
            // rounds to 2513.00 at two decimals. NUMERIC(12,0) rounds 2500.5 up to 2501. Styles
            // 120 and 23, cut to 10 characters, keep only the date part, and 112 gives it as eight
            // digits. The text of FEEBASE is expected without trailing zeros.
            Assert.Equal("198001", row["YM"]);
            Assert.Equal("19800102", row["BIRTH"]);
            Assert.Equal(2513.0, Convert.ToDouble(row["FEE"]));
            Assert.Equal(2501L, Convert.ToInt64(row["FEE0"]));
            Assert.Equal(42L, Convert.ToInt64(row["I"]));
            Assert.Equal("2024-03-05", row["D120"]);
            Assert.Equal("20240305", row["D112"]);
            Assert.Equal("2024-03-05", row["D23"]);
            Assert.Equal("2500.5", row["BASELEV"]);
        }

        [Fact]
        public void PlusJoinsTextAndAddsNumbers()
        {
            // QueryService / SalaryService.5 forms: STR, + on text, SUBSTRING, LTRIM
            DataRow row = Db().GetDataSet(@"SELECT STR(M_PSNCHGRECORD.PSNSN) + '$1' AS PSNSNANDSSCHGTYPE,
                RTRIM(LTRIM(STR(M_PSNCHGRECORD.CHGMONTH))) AS CHGDATE,
                SUBSTRING(LTRIM(STR(CHGMONTH)),1,4) + '年' + SUBSTRING(LTRIM(STR(CHGMONTH)),5,2) + '月' AS YM,
                STR(CHGMONTH, 8, 1) AS S8, '0'+CONVERT(NVARCHAR(2),3) AS M, PSNSN + CHGMONTH * 2 - 1 AS N,
                CHGMONTH/100 + 6000 AS RETIRE
                FROM M_PSNCHGRECORD WHERE PSNSN = 1").Tables[0].Rows[0];
            // STR pads to width 10 by default, so PSNSN 1 becomes nine spaces and 1 before '$1'.
            // Trimming STR(202403) leaves 202403, and its characters 1-4 and 5-6 give 2024 and 03.
            // Width 8 with one decimal gives exactly 202403.0. For N, 1 + 202403 × 2 − 1 = 404806.
            Assert.Equal("         1$1", row["PSNSNANDSSCHGTYPE"]);
            Assert.Equal("202403", row["CHGDATE"]);
            Assert.Equal("2024年03月", row["YM"]);
            Assert.Equal("202403.0", row["S8"]);
            Assert.Equal("03", row["M"]);
            Assert.Equal(404806L, Convert.ToInt64(row["N"]));
            // NUMERIC divides with decimals
            Assert.Equal(8024.03, Convert.ToDouble(row["RETIRE"]), 6);

            // SalaryService.6: DELETE without FROM, + on numbers in the condition
            Database db = Db();
            db.ExecuteUpdate("INSERT INTO M_PSNMONTHACCOUNT_SX VALUES (8, 0, 0)");
            // Only the row (8, 0, 0) sums to 0. Row 7 sums to 3.5, and row 97 has a NULL
            // YANGLAO_PSN, so its sum is NULL. Exactly one deleted row is therefore expected
            // whichever tests ran first.
            Assert.Equal(1, db.ExecuteNonQuery("DELETE M_PSNMONTHACCOUNT_SX WHERE YANGLAO_CORP+YANGLAO_PSN = 0"));
        }

        [Fact]
        public void CharIndexDatePartLenIsNull()
        {
            DataTable t = Db().ExecuteDataTable(@"SELECT PSNSN,
                CASE WHEN CHARINDEX('10',M_PSNCHGRECORD.PSNSSTYPE,0) > 0 THEN '√' ELSE '' END ENDOWMENT,
                CHARINDEX('30', PSNSSTYPE) AS C30,
                DATEPART(MM,GETDATE()) AS MM, DATEPART(YY,GETDATE())-1 AS LASTYEAR,
                LEN(PSNSSTYPE + '  ') AS L, ISNULL(NULL, 'x') AS N
                FROM M_PSNCHGRECORD ORDER BY PSNSN");
            // Ordering by PSNSN keeps rows 0 and 1 as the seeded PSNSN 1 and 2 even after PSNSN 5
            // is added. CHARINDEX is 1-based: '10' is at position 1 in '10,21,30', '30' starts at
            // 7, and '21' holds neither. LEN drops the two trailing spaces, giving 8.
            Assert.Equal("√", t.Rows[0]["ENDOWMENT"]);
            Assert.Equal("", t.Rows[1]["ENDOWMENT"]);
            Assert.Equal(7L, Convert.ToInt64(t.Rows[0]["C30"]));
            Assert.Equal(0L, Convert.ToInt64(t.Rows[1]["C30"]));
            Assert.Equal((long)DateTime.Now.Month, Convert.ToInt64(t.Rows[0]["MM"]));
            Assert.Equal(DateTime.Now.Year - 1L, Convert.ToInt64(t.Rows[0]["LASTYEAR"]));
            Assert.Equal(8L, Convert.ToInt64(t.Rows[0]["L"]));
            Assert.Equal("x", t.Rows[0]["N"]);
        }

        [Fact]
        public void TopIdentityAndCaseInsensitiveText()
        {
            Database db = Db();
            // LaborContractService: select top 1 … order by
            Assert.Equal(2m, Convert.ToDecimal(One("select top 1 * from M_PERSON_COMMON A where A.PSNSN > 0 ORDER BY A.PSNSN DESC")));

            // BankInfoService: the identity of the row just inserted, on the same connection
            using (DbConnection conn = db.CreateConnection())
            {
                // @@IDENTITY is read on the connection that did the insert, after the parameters
                // are cleared. The seeds took identities 1 and 2, so 3 is expected only while no
                // other test here inserts into M_PSNCHGRECORD.
                conn.Open();
                DbCommand command = db.CreateCommand(CommandType.Text, "INSERT INTO M_PSNCHGRECORD (PSNSN, PSNSSTYPE) VALUES (@PSNSN, '40')");
                command.Connection = conn;
                db.AddParameter(command, "PSNSN");
                db.SetParameterValue(command, "PSNSN", 5);
                command.ExecuteNonQuery();
                command.Parameters.Clear();
                command.CommandText = "SELECT @@IDENTITY;";
                Assert.Equal(3L, Convert.ToInt64(command.ExecuteScalar()));
            }

            // text compares ignore case, as in SQL Server Compact
            Assert.Equal(1m, Convert.ToDecimal(One("SELECT PSNSN FROM M_PERSON_COMMON WHERE NAME = 'ZHANG SAN'")));
            Assert.Equal(1m, Convert.ToDecimal(One("SELECT PSNSN FROM M_PERSON_COMMON WHERE IDCARD LIKE '%01X'")));
        }

        [Fact]
        public void OnConditionColumnsResolveAmongTablesJoinedSoFar()
        {
            // QueryService.GetCorpDetailInfo: CHGMONTH is M_PSNCHGRECORD's, though the later self-join has it too
            DataTable t = Db().ExecuteDataTable(@"SELECT P.NAME, LATER.PSNSN AS LATERPSN FROM M_PSNCHGRECORD
                LEFT JOIN M_PERSON_COMMON P ON P.PSNSN = M_PSNCHGRECORD.PSNSN AND BIRTH > ISNULL(CHGMONTH, 0)
                LEFT JOIN M_PSNCHGRECORD AS LATER ON LATER.CHGMONTH > M_PSNCHGRECORD.CHGMONTH
                WHERE M_PSNCHGRECORD.PSNSN = 2");
            // For the PSNSN 2 record (CHGMONTH 202312), P matches because 19901231 > 202312. LATER
            // matches only PSNSN 1's 202403; a PSNSN 5 row has NULL CHGMONTH and matches nothing.
            // The result is one row.
            DataRow row = Assert.Single(t.Rows.Cast<DataRow>());
            Assert.Equal("李四", row["NAME"]);
            Assert.Equal(1m, Convert.ToDecimal(row["LATERPSN"]));
        }
    }
}
