/*
 * Wraps ADO.NET access to the local SQLite file under FireAlarmData in the application's base
 * directory, and holds the paths and date formats that other code shares. The static constructor
 * creates that directory on first use of the class and grants the current Windows user full
 * control over it. Every public execute method goes through PrepareCommand, which opens the
 * connection if needed, fills in the command and appends parameters. The overloads differ only in
 * who owns the connection: one built from a connection string and disposed here, a caller's open
 * connection, or a transaction's connection.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using ZalteVex.Utility;

namespace ZalteVex.Model.DB
{
    class DbHelper
    {
        /// <summary>
        /// The pattern is fixed-width and zero-padded, so formatted values are always 19 characters
        /// long and sort as strings in the same order as the times they hold.
        /// </summary>
        public static readonly string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        public static readonly string DateFormat = "yyyy-MM-dd";

        /// <summary>
        /// SQLite数据库文件路径
        /// </summary>
        public static readonly string DbPath = AppDomain.CurrentDomain.BaseDirectory
            + "FireAlarmData\\AlarmData.sqlite";

        /// <summary>
        /// LevelDb数据库文件路径
        /// </summary>
        public static readonly string LevelDbPath = AppDomain.CurrentDomain.BaseDirectory
               + @"FireAlarmData\leveldb";

        /// <summary>
        /// Points at the same file as DbPath. FailIfMissing=false lets System.Data.SQLite create
        /// the file on first open, and Pooling=true reuses physical connections across the
        /// short-lived SQLiteConnection objects created below.
        /// </summary>
        public static readonly string ConnectionString = "Data Source= " + AppDomain.CurrentDomain.BaseDirectory
              + @"FireAlarmData\AlarmData.sqlite;Pooling=true;FailIfMissing=false";

        /// <summary>
        /// Runs after the static field initializers, so DbPath is already set here. The ACL is
        /// applied only when the directory is newly created; an existing directory keeps its
        /// permissions.
        /// </summary>
        static DbHelper()
        {
            var path = Path.GetDirectoryName(DbPath);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                // Reads the directory's access rules and adds a FullControl allow rule for
                // Environment.UserName. SetAccessRule replaces any earlier rule of the same kind
                // for that user, and the result is written back.
                DirectorySecurity security = new DirectorySecurity(path, AccessControlSections.Access);
                FileSystemAccessRule rule = new System.Security.AccessControl.FileSystemAccessRule(Environment.UserName, FileSystemRights.FullControl, AccessControlType.Allow);
                security.SetAccessRule(rule);
                Directory.SetAccessControl(path, security);
            }
        }


        #region ExecuteNonQuery
        /// <summary>
        /// 执行Sql语句或存储过程
        /// </summary>
        /// <param name="cmdText">Sql语句或存储过程</param>
        /// <returns>执行该操作所影响的行数</returns>
        public static int ExecuteNonQuery(string cmdText)
        {
            // Uses the shared ConnectionString and plain text with no parameters. The connection
            // is closed when the using block ends, after the row count has been captured.
            SQLiteCommand cmd = new SQLiteCommand();

            using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
            {
                PrepareCommand(cmd, conn, null, CommandType.Text, cmdText, null);
                int val = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return val;
            }
        }

        /// <summary>
        /// 执行Sql语句或存储过程
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdType">类型Text、StoredProcedure等</param>
        /// <param name="cmdText">Sql语句或存储过程</param>
        /// <param name="commandParameters">参数列表</param>
        /// <returns>执行该操作所影响的行数</returns>
        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText,
            params SQLiteParameter[] commandParameters)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, commandParameters);
                int val = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return val;
            }
        }
        /// <summary>
        /// 执行Sql语句或存储过程
        /// </summary>
        /// <param name="connection">数据库连接</param>
        /// <param name="cmdType">类型Text、StoredProcedure等</param>
        /// <param name="cmdText">Sql语句或存储过程</param>
        /// <param name="commandParameters">参数列表</param>
        /// <returns>执行该操作所影响的行数</returns>
        public static int ExecuteNonQuery(SQLiteConnection connection, CommandType cmdType, string cmdText,
            params SQLiteParameter[] commandParameters)
        {
            // The caller owns this connection; it is opened if needed and left open here, and
            // only the command is disposed.
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                PrepareCommand(cmd, connection, null, cmdType, cmdText, commandParameters);
                int val = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return val;
            }
        }

        /// <summary>
        /// 执行Sql语句或存储过程
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="cmdType">类型Text、StoredProcedure等</param>
        /// <param name="cmdText">Sql语句或存储过程</param>
        /// <param name="commandParameters">参数列表</param>
        /// <returns>执行该操作所影响的行数</returns>
        public static int ExecuteNonQuery(SQLiteTransaction trans, CommandType cmdType, string cmdText,
            params SQLiteParameter[] commandParameters)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // The command is bound to the transaction's connection and enlisted in the
            // transaction. Nothing is committed or closed here, so the caller must commit or roll
            // back. A null trans fails at trans.Connection.
            PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, commandParameters);
            int val = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            return val;
        }
        #endregion

        #region ExecuteReader
        /// <summary>
        /// 执行Sql或存储过程，返回DataReader
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdType">类型Text、StoredProcedure等</param>
        /// <param name="cmdText">Sql语句或存储过程</param>
        /// <param name="commandParameters">数据库参数</param>
        /// <returns>SQLiteDataReader</returns>
        public static SQLiteDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params SQLiteParameter[] commandParameters)
        {
            // On success the connection is not disposed here: CommandBehavior.CloseConnection ties
            // it to the returned reader, so the caller must close or dispose the reader to release
            // the connection.
            SQLiteCommand cmd = new SQLiteCommand();
            SQLiteConnection conn = new SQLiteConnection(connectionString);
            try
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, commandParameters);
                SQLiteDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // If opening or executing fails, no reader owns the connection, so it is closed
                // here before the exception is rethrown with its original stack.
                conn.Close();
                throw;
            }
        }
        #endregion


        #region PrepareCommand

        /// <summary>
        /// 命令预处理，内部方法
        /// </summary>
        /// <param name="cmd">sql执行命令</param>
        /// <param name="conn">数据库连接对象</param>
        /// <param name="trans">数据库事务</param>
        /// <param name="cmdType">执行类型，存储过程或command</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdParms">参数对象</param>
        static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, CommandType cmdType, string cmdText,
            SQLiteParameter[] cmdParms)
        {
            // Opens only when the connection is not already Open, which lets the caller-owned and
            // transaction overloads reuse a live connection.
            if (conn.State != ConnectionState.Open) conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            if (trans != null)
                cmd.Transaction = trans;

            cmd.CommandType = cmdType;

            // A null array is skipped. Otherwise parameters are appended, in array order, to
            // whatever the command already holds, which is why callers clear the collection after
            // executing.
            if (cmdParms != null)
            {
                foreach (SQLiteParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }
        #endregion
    }
}
