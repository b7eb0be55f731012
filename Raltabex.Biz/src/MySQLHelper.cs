/*
 * Runs SQL against MySQL with optional parameters, using the connection string named
 * MySqlConnection, which each instance reads from configuration when it is constructed. ExecuteSql
 * and GetSingle open and dispose their own connection on every call. ExecuteReader leaves its
 * connection open and hands it to the returned reader, which closes it when the reader is closed,
 * for example when Mapper disposes it.
 */
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace Raltabex.Dac
{
    /// <summary>
    /// MySQL数据库访问,连接串取自配置文件的 MySqlConnection
    /// </summary>
    public class MySQLHelper
    {
        /// <summary>
        /// ConnectionStrings gives null for a missing name, so constructing the helper then throws
        /// NullReferenceException.
        /// </summary>
        private readonly string connectionString = ConfigurationManager.ConnectionStrings["MySqlConnection"].ConnectionString;

        public IDataReader ExecuteReader(string sql)
        {
            return ExecuteReader(sql, null);
        }

        /// <summary>
        /// 返回的读取器关闭时连接随之关闭
        /// </summary>
        public IDataReader ExecuteReader(string sql, MySqlParameter[] parameters)
        {
            MySqlConnection conn = new MySqlConnection(connectionString);
            // If opening the connection or running the command fails, no reader will own the
            // connection, so it is closed here and the exception is rethrown unchanged.
            try
            {
                conn.Open();
                return CreateCommand(conn, sql, parameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行语句,返回影响的行数
        /// </summary>
        public int ExecuteSql(string sql, MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                return CreateCommand(conn, sql, parameters).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 返回第一行第一列,没有或为DBNull时返回null
        /// </summary>
        public object GetSingle(string sql, MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                object obj = CreateCommand(conn, sql, parameters).ExecuteScalar();
                // ExecuteScalar gives null when there are no rows and DBNull.Value for an SQL
                // NULL; callers see null for both.
                return obj == null || obj == System.DBNull.Value ? null : obj;
            }
        }

        private static MySqlCommand CreateCommand(MySqlConnection conn, string sql, MySqlParameter[] parameters)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            // With null parameters nothing is added and the SQL text runs as given.
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }
    }
}
