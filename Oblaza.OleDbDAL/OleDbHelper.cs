/*
 * Runs SQL against a Jet OLE DB database file whose path comes from the "constr" connection
 * string, mapped through the current web request. Every public method goes through PrepareCommand,
 * which opens the connection, attaches an optional transaction and copies in the parameters. The
 * method then runs the command and clears its parameters. Single-statement methods open a fresh
 * connection per call and turn any failure into 0 or null. The two transaction methods commit all
 * statements or roll all back and return 0, while GetReader rethrows and leaves its connection
 * open for the caller's reader.
 */
using System;
using System.Web;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
namespace Oblaza.OleDbDAL
{
    /// <summary>
    /// OleDbHelper
    /// </summary>
    public class OleDbHelper
    {
        /// <summary>
        /// Built once, when the class is first used. MapPath needs HttpContext.Current, so that
        /// first use must happen during a web request, and the "constr" entry holds a path to map
        /// rather than a full connection string.
        /// </summary>
        private static string _conStr = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" +
                                   System.Web.HttpContext.Current.Server.MapPath(System.Configuration.ConfigurationManager.ConnectionStrings["constr"].ConnectionString);
        public OleDbHelper()
        { }
        /// <summary>
        /// 执行无结果集查询
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="para">Sql参数</param>
        /// <returns>受影响的行数，失败返回0</returns>
        public static int ExecuteNonQuery(string sql, params OleDbParameter[] para)
        {
            // Any exception, including a failed open, is swallowed and reported as 0, the same
            // value as a statement that matched no rows, so callers cannot tell the two apart.
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                using (OleDbConnection conn = new OleDbConnection(_conStr))
                {
                    PrepareCommand(cmd, conn, null, CommandType.Text, sql, para);
                    int val = cmd.ExecuteNonQuery();
                    // Detaches the caller's parameter objects from this command; an OleDbParameter
                    // can belong to only one parameter collection, so without this the same array
                    // could not be passed to another call.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 执行无结果集查询
        /// </summary>
        /// <param name="SQLStrList">sql语句(key:sql 语句,value:参数)</param>
        public static int ExecuteTransaction(System.Collections.Specialized.OrderedDictionary SQLStrList)
        {
            // Statements run in the dictionary's insertion order on one connection and one
            // transaction; an OrderedDictionary rejects duplicate keys, so the same SQL text can
            // appear only once per batch.
            using (OleDbConnection conn = new OleDbConnection(_conStr))
            {
                // The connection must be open before BeginTransaction; PrepareCommand then finds
                // it open and does not reopen it.
                conn.Open();
                using (OleDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        OleDbCommand cmd = new OleDbCommand();
                        int val = 0;
                        foreach (DictionaryEntry deItem in SQLStrList)
                        {
                            string sqlStr = deItem.Key.ToString();
                            // Each value must be an OleDbParameter[] or null for no parameters;
                            // any other type makes the cast throw, which rolls back the whole
                            // batch.
                            OleDbParameter[] parameter = (OleDbParameter[])deItem.Value;
                            PrepareCommand(cmd, conn, trans, CommandType.Text, sqlStr, parameter);
                            // Affected rows are summed across statements, e.g. an update touching
                            // 2 rows followed by an insert of 1 returns 3.
                            val += cmd.ExecuteNonQuery();
                            // The single command is reused, so its parameters must be cleared
                            // before the next statement or they would pile up and shift positions.
                            cmd.Parameters.Clear();
                        }
                        trans.Commit();
                        return val;
                    }
                    catch
                    {
                        trans.Rollback();
                        return 0;
                    }
                }
            }
        }

       /// <summary>
       /// 执行多条SQL语句，实现数据库事务。
       /// </summary>
        public static int ExecuteTransaction(List<string> sqllist)
        {
            // Runs plain SQL strings without parameters; the connection is opened and the
            // transaction begun outside the try, so a failure there propagates to the caller
            // instead of returning 0.
            OleDbCommand cmd = new OleDbCommand();
            OleDbConnection conn = new OleDbConnection(_conStr);
            cmd.Connection = conn;
            conn.Open();
            OleDbTransaction tx = conn.BeginTransaction();
            cmd.Transaction = tx;
            try
            {
                int count = 0;
                for (int n = 0; n < sqllist.Count; n++)
                {
                    string strsql = sqllist[n];
                    // Entries of at most one character after trimming, such as "" or ";", are
                    // skipped; a null entry throws here and rolls back the batch.
                    if (strsql.Trim().Length > 1)
                    {
                        cmd.CommandText = strsql;
                        count += cmd.ExecuteNonQuery();
                    }
                }
                tx.Commit();
                return count;
            }
            catch
            {
                tx.Rollback();
                return 0;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 返回查询的第一条记录的第一列
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="para">Sql参数</param>
        /// <returns>返回查询到的第一条结果</returns>
        public static Object ExecScalar(string sql, params OleDbParameter[] para)
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                using (OleDbConnection conn = new OleDbConnection(_conStr))
                {
                    PrepareCommand(cmd, conn, null, CommandType.Text, sql, para);
                    // Yields the first column of the first row, or null when the query returns no
                    // rows.
                    Object val = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                // On failure the result is a boxed int 0, so a caller casting to int sees the same
                // value as a count of zero.
                return 0;
            }
        }

        /// <summary>
        /// 返回查询指定表的数据表
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="para">Sql参数</param>
        /// <returns>指定表的DataTable</returns>
        public static  DataTable GetTable(string sql, DataTable dt, params OleDbParameter[] para)
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                using (OleDbConnection conn = new OleDbConnection(_conStr))
                {
                    PrepareCommand(cmd, conn, null, CommandType.Text, sql, para);
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                    // Fill appends to whatever rows dt already holds; the same instance is
                    // returned on success, null on failure.
                    adapter.Fill(dt);
                    cmd.Parameters.Clear();
                    return dt;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 返回查询指定表的数据阅读器
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="para">Sql参数</param>
        /// <returns>指定表的OleDbDataReader</returns>
        public static IDataReader GetReader(string sql, params OleDbParameter[] para)
        {
            // The connection is not wrapped in using because the returned reader still needs it;
            // CommandBehavior.CloseConnection closes it when the caller closes or disposes the
            // reader.
            OleDbConnection cn = new OleDbConnection(_conStr);
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                PrepareCommand(cmd, cn, null, CommandType.Text, sql, para);
                OleDbDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return reader;
            }
            catch
            {
                // Unlike the other methods, a failure here closes the connection and rethrows
                // rather than returning a default value.
                cn.Close();
                cn.Dispose();
                //让异常再往上抛
                throw;
            }
        }

        #region 辅助函数

        /// <summary>
        /// Opens the connection only when it is not already open, so transaction callers keep their
        /// open connection and transaction.
        /// </summary>
        private static void PrepareCommand(OleDbCommand cmd, OleDbConnection conn, OleDbTransaction trans,
            CommandType commandType, string commandtext, OleDbParameter[] cmdParms)
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = commandType;
            cmd.CommandText = commandtext;
            cmd.Connection = conn;
            cmd.CommandTimeout = 60;
            if (cmdParms != null)
            {
                foreach (OleDbParameter param in cmdParms)
                {
                    // A null Value on an input parameter is replaced by DBNull.Value so the
                    // database receives NULL; this changes the caller's parameter objects, and
                    // output and return-value parameters are left as they are.
                    if ((param.Direction == ParameterDirection.InputOutput ||
                         param.Direction == ParameterDirection.Input) &&
                        (param.Value == null))
                    {
                        param.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(param);
                }
            }
        }
        #endregion
    }
}
