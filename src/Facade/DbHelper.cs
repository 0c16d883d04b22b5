/*
 * Runs parameterised SQLite queries, updates and scalar reads, each on its own short-lived
 * connection unless a transaction is active on the calling thread. InTransaction opens one
 * connection and one transaction and stores both in thread-static fields. While the work delegate
 * runs, every Query, Execute and Scalar call on that thread reuses them, so several facade calls
 * commit or roll back together. Parameters arrive as one flat array that alternates names and
 * values.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace CalmeVik.GBMMS.Facade.SqlHelper
{
    /// <summary>
    /// SQLite 数据访问帮助类：参数以 "@名称", 值 成对传入；InTransaction 中本线程的所有语句都在同一事务中执行。
    /// </summary>
    public static class DbHelper
    {
        /// <summary>
        /// Built once on first read and shared by all threads; the setter replaces it for every
        /// later connection.
        /// </summary>
        private static string connectionString;

        /// <summary>
        /// ThreadStatic gives each thread its own transaction, so a transaction begun on one thread
        /// never picks up statements run on another.
        /// </summary>
        [ThreadStatic]
        private static SqliteConnection tranConnection;

        [ThreadStatic]
        private static SqliteTransaction transaction;

        #region 连接字符串
        /// <summary>
        /// 连接字符串，默认取程序配置文件中的 GBMMS，相对的数据库文件位于程序目录
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                if (connectionString == null)
                {
                    SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder(ConfigurationManager.ConnectionStrings["GBMMS"].ConnectionString);
                    // A relative Data Source is resolved against the application base directory
                    // rather than the working directory, so a bare file name finds the same
                    // database wherever the program is started from.
                    if (!Path.IsPathRooted(builder.DataSource))
                    {
                        builder.DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, builder.DataSource);
                    }
                    connectionString = builder.ConnectionString;
                }
                return connectionString;
            }
            set { connectionString = value; }
        }
        #endregion

        #region 执行语句
        /// <summary>
        /// 查询，返回数据表
        /// </summary>
        public static DataTable Query(string sql, params object[] args)
        {
            return Run(sql, args, delegate(SqliteCommand cmd)
            {
                DataTable table = new DataTable();
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            });
        }

        /// <summary>
        /// 执行更新，返回影响的行数
        /// </summary>
        public static int Execute(string sql, params object[] args)
        {
            return Run(sql, args, delegate(SqliteCommand cmd) { return cmd.ExecuteNonQuery(); });
        }

        /// <summary>
        /// 查询单个值
        /// </summary>
        public static object Scalar(string sql, params object[] args)
        {
            return Run(sql, args, delegate(SqliteCommand cmd) { return cmd.ExecuteScalar(); });
        }

        private static T Run<T>(string sql, object[] args, Func<SqliteCommand, T> action)
        {
            // Inside InTransaction the thread's shared connection is reused; otherwise a new
            // connection is created here and disposed in the finally block.
            SqliteConnection conn = tranConnection ?? new SqliteConnection(ConnectionString);
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                {
                    // Outside a transaction this is null, and the command runs without one.
                    cmd.Transaction = transaction;
                    // Elements are read as (name, value) pairs, so a trailing unpaired element is
                    // ignored; a null value is bound as DBNull and so becomes SQL NULL.
                    for (int i = 0; i + 1 < args.Length; i += 2)
                    {
                        cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
                    }
                    return action(cmd);
                }
            }
            finally
            {
                // The transaction connection stays open between calls inside the work delegate;
                // only EndTransaction disposes it.
                if (conn != tranConnection)
                {
                    conn.Dispose();
                }
            }
        }
        #endregion

        #region 事务
        /// <summary>
        /// 在一个事务中执行，出错时回滚并抛出
        /// </summary>
        public static void InTransaction(Action work)
        {
            // If work throws, the catch rolls back and then rethrows the original exception, so
            // callers see the failure and nothing from the delegate is kept.
            BeginTransaction();
            try
            {
                work();
                Commit();
            }
            catch
            {
                Rollback();
                throw;
            }
        }

        private static void BeginTransaction()
        {
            tranConnection = new SqliteConnection(ConnectionString);
            tranConnection.Open();
            transaction = tranConnection.BeginTransaction();
        }

        private static void Commit()
        {
            transaction.Commit();
            EndTransaction();
        }

        private static void Rollback()
        {
            transaction.Rollback();
            EndTransaction();
        }

        /// <summary>
        /// Clearing both fields puts later calls on this thread back to one connection per call.
        /// </summary>
        private static void EndTransaction()
        {
            transaction.Dispose();
            tranConnection.Dispose();
            transaction = null;
            tranConnection = null;
        }
        #endregion
    }
}
