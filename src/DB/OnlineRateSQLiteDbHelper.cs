/*
 * Stores online-rate values in a SQLite table indexed on CreateDate. The first access to Instance
 * creates the table and the index. Insert writes one row per call, and QueryList and DeleteList
 * select or delete rows whose CreateDate text lies in an inclusive range. Query turns each row
 * back into an OnlineRateInfo, with CreateDate reduced to yyyy-MM-dd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using ZalteVex.Model.VideoSurveillance;
using ZalteVex.Utility;

namespace ZalteVex.Model.DB
{
    public class OnlineRateSQLiteDbHelper
    {
        private static OnlineRateSQLiteDbHelper instance;

        public static OnlineRateSQLiteDbHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            var dbPath = DbHelper.DbPath;
                            // Table and index creation run in a single transaction, and only the
                            // first time, before the instance is published.
                            DbHelper.ExecuteNonQuery(SQL_CREATE_TABLE);
                            instance = new OnlineRateSQLiteDbHelper();
                        }
                    }
                }
                return instance;
            }
        }

        #region param
        private static readonly string ID = "Id";
        private static readonly string RATE = "Rate";
        private static readonly string CREATEDATE = "CreateDate";
        #endregion

        private static readonly object padlock = new object();

        private static readonly string TABLE_NAME = "OnlineRate";
        /// <summary>
        /// Wrapped in BEGIN and COMMIT so that the table and index are created together. The index
        /// serves the CreateDate range filters in QueryList and DeleteList.
        /// </summary>
        static readonly string SQL_CREATE_TABLE = "BEGIN;"
                                                  + "CREATE TABLE IF NOT EXISTS "
                                                  + TABLE_NAME + "("
                                                  + ID + " INTEGER PRIMARY KEY AUTOINCREMENT ,"
                                                  + RATE + " DOUBLE ,"
                                                  + CREATEDATE + " TEXT );"
                                                   + "CREATE INDEX IF NOT EXISTS onlinerate_createdate_idx ON " + TABLE_NAME + " (" + CREATEDATE + ");"
                                                   + "COMMIT;"; //添加create索引表


        private readonly string SQL_SELECT_MESSAGE = "SELECT * FROM " + TABLE_NAME + " ORDER BY ID";

        private string SQL_INSERT = "INSERT INTO " + TABLE_NAME + string.Format(" VALUES(@{0},@{1},@{2})", ID, RATE, CREATEDATE);

        public int Insert(OnlineRateInfo objInfo)
        {
            int resultValue = 0;
            SQLiteParameter[] parameters = new SQLiteParameter[]
            {
                new SQLiteParameter(ID, DbType.Int32),
                new SQLiteParameter(RATE, DbType.Double),
                new SQLiteParameter(CREATEDATE, DbType.String)
            };
            // A null Id lets SQLite assign the next AUTOINCREMENT key.
            parameters[0].Value = null;
            parameters[1].Value = objInfo.Rate;
            // CreateDate is stored exactly as given, so the range filters match it only if it has
            // the same text form as DbHelper.DateFormat.
            parameters[2].Value = objInfo.CreateDate;
            SQLiteCommand cmd = new SQLiteCommand();
            foreach (SQLiteParameter parameter in parameters)
                cmd.Parameters.Add(parameter);

            using (cmd)
            using (SQLiteConnection conn = new SQLiteConnection(DbHelper.ConnectionString))
            {
                conn.Open();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                // Turns off waiting for disk sync on this connection only, so the insert returns
                // once SQLite hands the data to the operating system.
                cmd.CommandText = "PRAGMA synchronous = 0 ;";
                cmd.ExecuteNonQuery();

                cmd.CommandText = SQL_INSERT;
                resultValue = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
            }

            return resultValue;
        }

        public List<OnlineRateInfo> QueryList(DateTime start, DateTime end)
        {
            string strWhere = "";
            // Compares text, not dates, and both bounds are inclusive. Text order equals date
            // order only when the stored strings and DbHelper.DateFormat put the year first and
            // use fixed widths.
            strWhere += string.Format("CreateDate>='{0}' and CreateDate<='{1}'", start.ToString(DbHelper.DateFormat), end.ToString(DbHelper.DateFormat));
            string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY ID ASC", TABLE_NAME, strWhere);
            return Query(sql);
        }

        private List<OnlineRateInfo> Query(string sql = null)
        {
            List<OnlineRateInfo> objList = new List<OnlineRateInfo>();
            using (SQLiteDataReader read = DbHelper.ExecuteReader(DbHelper.ConnectionString, System.Data.CommandType.Text, sql ?? SQL_SELECT_MESSAGE, null))
            {
                while (read.Read())
                {
                    try
                    {
                        int id = read.GetInt32(0);
                        // A null Rate becomes 0. A null CreateDate becomes DateTime.MinValue and
                        // is returned as 0001-01-01.
                        double Rate = read[1].GetType() != typeof(System.DBNull) ? read.GetDouble(1) : 0;
                        DateTime createtime = read[2].GetType() != typeof(System.DBNull) ? Convert.ToDateTime(read.GetString(2)) : DateTime.MinValue;
                        objList.Add(new OnlineRateInfo
                        {
                            Id = id,
                            Rate = Rate,
                            CreateDate = createtime.ToString("yyyy-MM-dd"),

                        });
                    }
                    catch (Exception ex)
                    {
                        // A row whose Id, Rate or CreateDate cannot be read is logged and left
                        // out, so the list may be shorter than the number of matching rows.
                        Log.Write(Developers.UI, ex);
                    }
                }
            }
            return objList;
        }

        public int DeleteList(DateTime start, DateTime end)
        {
            string strWhere = "";
            strWhere += string.Format("CreateDate>='{0}' and CreateDate<='{1}'", start.ToString(DbHelper.DateFormat), end.ToString(DbHelper.DateFormat));
            // Same inclusive text range as QueryList. Returns the number of rows deleted, 0 when
            // none match.
            string sql = string.Format("DELETE FROM {0} WHERE {1};", TABLE_NAME, strWhere);
            int reslut = 0;
            using (SQLiteConnection con = new SQLiteConnection(DbHelper.ConnectionString))
            {
                con.Open();
                SQLiteCommand cmd = con.CreateCommand();
                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                reslut = cmd.ExecuteNonQuery();
            }
            return reslut;

        }
    }
}
