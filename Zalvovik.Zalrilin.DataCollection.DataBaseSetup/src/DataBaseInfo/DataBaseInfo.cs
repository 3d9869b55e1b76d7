/*
 * Reads the schema version stored in an OLE DB database and runs lists of SQL scripts against it.
 * Every public method sets the shared connection's connection string, opens the connection, does
 * its work and closes it again, so calls on one instance must not overlap. Failures come back as
 * text in the message out parameter, and an empty message means success. UpdateDataBase runs the
 * scripts and the version write in one transaction, so the stored version changes only if every
 * script succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace DataBaseInfo
{
    public class DataBaseInfo
    {
        /// <summary>
        /// All methods share this connection. Open needs it closed, so each path that opened it
        /// closes it before returning.
        /// </summary>
        private OleDbConnection oleConn = new OleDbConnection();

        public DataBaseInfo()
        { }

        public string GetCurrentDBVersion(string connectionString, out string message)
        {
            message = "";

            string _sSQL = "";
            string _strRes = "";

            OleDbCommand oleComm = new OleDbCommand();

            _sSQL = "SELECT VER FROM S_DB_VERSION ";
            this.oleConn.ConnectionString = connectionString;
            try
            {
                this.oleConn.Open();
            }
            catch (Exception ex)
            {
                message = "打开数据库链接发生错误!\n" + ex.Message;
                _strRes = "";
            }
            try
            {
                oleComm.Connection = this.oleConn;
                oleComm.CommandType = System.Data.CommandType.Text;
                oleComm.CommandText = _sSQL;
                // ExecuteScalar returns the first column of the first row. If S_DB_VERSION is
                // empty it returns null, ToString throws, and the catch below returns an empty
                // version with a message.
                _strRes = oleComm.ExecuteScalar().ToString();
                this.oleConn.Close();
            }
            catch (Exception ex)
            {
                message = "查询数据库版本时出现错误!\n" + ex.Message;
                _strRes = "";
                // 新数据库没有版本表：关闭连接，以便按全部脚本更新
                this.oleConn.Close();
            }

            return _strRes;
        }

        public void UpdateDataBase(List<string> sSQLList, string sDBVersion, string connectionString, out string message)
        {
            message = "";
            string _sSQL = "";

            OleDbCommand oleComm = new OleDbCommand();

            //打开链接
            this.oleConn.ConnectionString = connectionString;

            try
            {
                this.oleConn.Open();
            }
            catch (Exception ex)
            {
                message = "打开数据库链接发生错误!\n" + ex.Message;
                return;
            }


            //开始执行系统更新
            OleDbTransaction oleTrans = this.oleConn.BeginTransaction();
            try
            {
                oleComm.Connection = this.oleConn;
                oleComm.CommandType = System.Data.CommandType.Text;
                // A command on a connection with a pending local transaction must be enlisted in
                // that transaction, or OleDb refuses to run it.
                oleComm.Transaction = oleTrans;
                int _iExCount = 0;
                for (int i = 0; i < sSQLList.Count; i++)
                {
                    // Scripts run in list order. _sSQL keeps the statement last tried so the error
                    // message can show which one failed.
                    _sSQL = sSQLList[i].ToString();
                    oleComm.CommandText = _sSQL;
                    int _iRes = oleComm.ExecuteNonQuery();
                    _iExCount = _iExCount + _iRes;

                }

                //更新数据库版本号
                UpdateDataVersion(sDBVersion, oleTrans);

                //提交更新
                oleTrans.Commit();
            }
            catch (Exception exp1)
            {
                message = "sql更新数据库时发生错误!\n\r" + exp1.Message + "\n\r" + _sSQL;
                oleTrans.Rollback();
            }
            finally
            {
                oleConn.Close();
            }
        }

        /// <summary>
        /// Call this only inside the transaction already opened on oleConn, so the version write
        /// commits or rolls back together with the scripts.
        /// </summary>
        private void UpdateDataVersion(string sDBVersion, OleDbTransaction oleTrans)
        {
            // OleDb binds ? placeholders by position, so the name @VER is ignored. With no WHERE
            // clause, every row of S_DB_VERSION gets the new value.
            string _sSQL = "UPDATE S_DB_VERSION SET VER=? ";
            OleDbCommand oleComm = new OleDbCommand();
            oleComm.Connection = this.oleConn;
            oleComm.CommandType = System.Data.CommandType.Text;
            oleComm.Transaction = oleTrans;
            oleComm.CommandText = _sSQL;
            oleComm.Parameters.AddWithValue("@VER", sDBVersion);
            oleComm.ExecuteNonQuery();

        }


        /// <summary>
        /// Runs the scripts in order in one transaction, like UpdateDataBase, but leaves the stored
        /// version alone and does not put the failing statement in the message.
        /// </summary>
        public void UpdateCommon(List<string> sSQLList, string connectionString, out string message)
        {
            message = "";
            string _sSQL = "";

            OleDbCommand oleComm = new OleDbCommand();

            this.oleConn.ConnectionString = connectionString;
            //打开链接
            try
            {
                this.oleConn.Open();
            }
            catch (Exception ex)
            {
                message = "打开数据库链接发生错误!\n" + ex.Message;
                return;
            }

            //开始执行系统更新
            OleDbTransaction oleTrans = this.oleConn.BeginTransaction();
            try
            {
                oleComm.Connection = this.oleConn;
                oleComm.CommandType = System.Data.CommandType.Text;
                oleComm.Transaction = oleTrans;
                for (int i = 0; i < sSQLList.Count; i++)
                {
                    _sSQL = sSQLList[i].ToString();
                    oleComm.CommandText = _sSQL;
                    oleComm.ExecuteNonQuery();
                }
                //提交更新
                oleTrans.Commit();
            }
            catch (Exception exp1)
            {
                message = "common更新数据库时发生错误!\n\r" + exp1.Message;
                oleTrans.Rollback();
            }
            finally
            {
                this.oleConn.Close();
            }
        }
    }
}
