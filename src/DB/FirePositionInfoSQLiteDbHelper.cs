/*
 * Keeps fire-position text in a SQLite table, one row per Insert, holding the alarm id and the
 * local creation time. The first access to Instance creates the table. Insert then writes through
 * its own connection. QueryLatestList and QueryByFireAlarmId build SELECT statements that Query
 * runs through DbHelper.ExecuteReader, returning only each row's Data column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using ZalteVex.Utility;

namespace ZalteVex.Model.DB
{
    public class FirePositionInfoSQLiteDbHelper
    {
        private static FirePositionInfoSQLiteDbHelper instance;

        public static FirePositionInfoSQLiteDbHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            // The table is created once, before the instance is published;
                            // every method relies on it existing.
                            string dbPath = DbHelper.DbPath;
                            DbHelper.ExecuteNonQuery(SQL_CREATE_TABLE);
                            instance = new FirePositionInfoSQLiteDbHelper();
                        }
                    }
                }
                return instance;
            }
        }

        #region param
        private static readonly string ID = "Id";
        private static readonly string DATA = "Data";
        private static readonly string FIREALARMID = "FireAlarmId";
        private static readonly string CREATETIME = "CreateTime";
        #endregion

        private static readonly  object padlock = new object();

        private static readonly string TABLE_NAME = "FirePositionInfo";
        /// <summary>
        /// Column order here must match the positional VALUES list in SQL_INSERT.
        /// </summary>
        static readonly string SQL_CREATE_TABLE = "CREATE TABLE IF NOT EXISTS " + TABLE_NAME + "("
                                                  + ID + " INTEGER PRIMARY KEY AUTOINCREMENT ,"
                                                  + DATA + " TEXT ,"
                                                  + FIREALARMID + " TEXT ,"
                                                  + CREATETIME + " TEXT )";


        private readonly string SQL_SELECT_MESSAGE = "SELECT * FROM " + TABLE_NAME + " ORDER BY ID";

        /// <summary>
        /// There is no column list, so the four parameters fill Id, Data, FireAlarmId and
        /// CreateTime in table order.
        /// </summary>
        private string SQL_INSERT = "INSERT INTO " + TABLE_NAME + " VALUES(@Id,@Data,@FireAlarmId,@CreateTime)";

        public int Insert(string data, string firealarmid)
        {
            int resultValue = 0;
            SQLiteParameter[] parameters = new SQLiteParameter[]
            {
                new SQLiteParameter(ID, DbType.Int32),
                new SQLiteParameter(DATA, DbType.String),
                new SQLiteParameter(FIREALARMID, DbType.String),
                new SQLiteParameter(CREATETIME, DbType.String)
        };
            // A null Id lets SQLite assign the next AUTOINCREMENT key.
            parameters[0].Value = null;
            parameters[1].Value = data;
            parameters[2].Value = firealarmid;
            // Stored as text in DbHelper.DateTimeFormat, which Query later reads back with
            // Convert.ToDateTime.
            parameters[3].Value = DateTime.Now.ToString(DbHelper.DateTimeFormat);
            SQLiteCommand cmd = new SQLiteCommand();
            foreach (SQLiteParameter parameter in parameters)
                cmd.Parameters.Add(parameter);

            using (cmd)
            using (SQLiteConnection conn = new SQLiteConnection(DbHelper.ConnectionString))
            {
                conn.Open();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = SQL_INSERT;

                // Returns the number of rows written, 1 for a successful insert. Errors are not
                // caught and reach the caller.
                resultValue = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
            }
            return resultValue;
        }

        /// <summary>
        /// Runs the given SQL, or every row when none is given, and returns only the Data column,
        /// with an empty string for null. A row that fails to read is logged and skipped, so the
        /// list can be shorter than the table.
        /// </summary>
        public List<string> Query(string sql = null)
        {
            List<string> objList = new List<string>();
            using (SQLiteDataReader read = DbHelper.ExecuteReader(DbHelper.ConnectionString, System.Data.CommandType.Text, sql ?? SQL_SELECT_MESSAGE, null))
            {
                while (read.Read())
                {
                    try
                    {
                        // Id and CreateTime are read even though only Data is kept. A non-integer
                        // Id or a CreateTime that Convert.ToDateTime rejects throws and drops that
                        // row's Data too.
                        int id = read.GetInt32(0);
                        string data = read[1].GetType() != typeof(System.DBNull) ? read.GetString(1) : "";
                        string firealarmid = read[2].GetType() != typeof(System.DBNull) ? read.GetString(2) : "";
                        DateTime createtime = read[3].GetType() != typeof(System.DBNull) ? Convert.ToDateTime(read.GetString(3)) : DateTime.MinValue;
                        objList.Add(data);
                    }
                    catch (Exception ex)
                    {
                        Log.Write(Developers.UI, ex);
                    }
                }
            }
            return objList;
        }

        /// <summary>
        /// 获取最新列表
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<string> QueryLatestList(int count = 20)
        {
            // Newest rows come first by Id, so count 20 gives the 20 most recently inserted rows.
            // count is formatted straight into the SQL, and SQLite treats a negative LIMIT as no
            // limit.
            string sql = string.Format("SELECT * FROM {0} ORDER BY ID DESC LIMIT {1}", TABLE_NAME, count);
            return Query(sql);
        }

        /// <summary>
        /// 根据fireAlarmId获取对象
        /// </summary>
        /// <param name="fireAlarmId"></param>
        /// <returns></returns>
        public string QueryByFireAlarmId(string fireAlarmId)
        {
            // Single quotes are doubled so the id stays inside the string literal: a'b is searched
            // as 'a''b'. A null id is searched as an empty string.
            string sql = string.Format("SELECT * FROM {0} WHERE {1}='{2}'", TABLE_NAME, FIREALARMID, (fireAlarmId ?? "").Replace("'", "''"));
            List<string> listResult = Query(sql);
            // The query has no ORDER BY, so with several matches the row returned is whichever
            // SQLite yields first. A match with null Data also gives an empty string, the same as
            // no match.
            if (listResult.Count > 0) return listResult[0];
            return "";
        }
    }
}
