/*
 * Keeps fire alarm records in a local SQLite table and offers the same query methods as
 * AlarmInfoMySQLDbHelper, answered from SQL. The first access to Instance creates the table and
 * its indexes. After that, Insert and Update each open their own connection, turn off synchronous
 * writes on it and run a parameterized statement. Every read builds its SQL text with
 * string.Format and passes it to Query(string), which adds a 10000-row cap when the text has no
 * limit and maps each row by column position into a FireAlarmInfo. Time filters compare the
 * AlarmTime text, either directly or through strftime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Text;
using ZalteVex.Model.VideoSurveillance;
using ZalteVex.Utility;

namespace ZalteVex.Model.DB
{
    /// <summary>
    /// Singleton over the local SQLite alarm table. Every query method hands its own SQL to
    /// Query(sql), so callers on different threads never run each other's query.
    /// </summary>
    public class AlarmInfoSQLiteDbHelper
    {
        private static AlarmInfoSQLiteDbHelper instance;
        private static readonly object padlock = new object();
        private static readonly string TABLE_NAME = "AlarmInfoV3";
        /// <summary>
        /// The query that Query() runs when it is given none.
        /// </summary>
        private readonly string SQL_SELECT_MESSAGE = "SELECT * FROM " + TABLE_NAME + " ORDER BY ID";
        /// <summary>
        /// Longitude and Latitude are not inserted, so new rows hold NULL there until Update sets
        /// them; Query reads those NULLs as 0.
        /// </summary>
        private string SQL_INSERT = "INSERT INTO " + TABLE_NAME + "(Id,Name,IP,AlarmData,AlarmTime,Status,ReceivedFireAlarm,AlarmMessageType) VALUES (@Id,@Name,@IP,@AlarmData,@AlarmTime,@Status,@ReceivedFireAlarm,@AlarmMessageType)";

        /// <summary>
        /// Each constant is a column name and, in Insert and Update, also the name of the
        /// SQLiteParameter bound to the matching @ placeholder.
        /// </summary>
        private static readonly string ID = "Id";
        private static readonly string NAME = "Name";
        private static readonly string IP = "IP";
        private static readonly string ALARMDATA = "AlarmData";
        private static readonly string ALARMTIME = "AlarmTime";
        private static readonly string STATUS = "Status";
        private static readonly string RECEIVEDFIREALARM = "ReceivedFireAlarm";
        private static readonly string ALARMMESSAGETYPE = "AlarmMessageType";
        private static readonly string LONGITUDE = "Longitude";
        private static readonly string LATITUDE = "Latitude";



        //创建数据表
        private static readonly string SQL_CREATE_TABLE = "BEGIN;CREATE TABLE IF NOT EXISTS " + TABLE_NAME + "(" + ID + " INTEGER PRIMARY KEY AUTOINCREMENT ," + NAME + " TEXT ,"
                + IP + " TEXT ," + ALARMDATA + " TEXT ," + ALARMTIME + " TEXT ," + STATUS + " TEXT ," + RECEIVEDFIREALARM + " INTEGER ," + ALARMMESSAGETYPE + " INTEGER ,"
                + LONGITUDE + " REAL ," + LATITUDE
                + " REAL );"
            + "CREATE INDEX IF NOT EXISTS alarminfo_name_idx ON " + TABLE_NAME + " (" + NAME + ");"
            + "CREATE INDEX IF NOT EXISTS alarminfo_alarmtime_idx ON " + TABLE_NAME + " (" + ALARMTIME + ");"
            + "COMMIT;";



        /// <summary>获取当前火警信息数据库操作类对象实例</summary>
        public static AlarmInfoSQLiteDbHelper Instance
        {
            get
            {
                // Double-checked locking, so only one thread runs the create script and builds the
                // instance.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            // The table and its indexes are created on first access only, before
                            // the instance is published. IF NOT EXISTS keeps this harmless against
                            // an existing database file.
                            string strPath = DbHelper.DbPath;
                            DbHelper.ExecuteNonQuery(SQL_CREATE_TABLE);
                            instance = new AlarmInfoSQLiteDbHelper();
                        }

                    }
                }
                return instance;
            }
        }

        /// <summary>插入数据</summary>
        public int Insert(FireAlarmInfo fireAlarmInfo)
        {
            // Ends up holding the new row's Id rather than an affected-row count, or -1 when any
            // step throws; the exception is logged and not rethrown.
            int rows = -1;
            SQLiteParameter[] parameters ={
                                              new SQLiteParameter(ID, DbType.Int32),
                                              new SQLiteParameter(NAME, DbType.String),
                                              new SQLiteParameter(IP, DbType.String),
                                              new SQLiteParameter(ALARMDATA, DbType.String),
                                              new SQLiteParameter(ALARMTIME, DbType.String),
                                              new SQLiteParameter(STATUS, DbType.String),                                           
                                              new SQLiteParameter(RECEIVEDFIREALARM, DbType.Int32),
                                              new SQLiteParameter(ALARMMESSAGETYPE,DbType.Int32)

                                          };

            // A NULL Id lets the INTEGER PRIMARY KEY AUTOINCREMENT column assign the next id.
            parameters[0].Value = null;
            parameters[1].Value = fireAlarmInfo.Name;
            parameters[2].Value = fireAlarmInfo.IP;
            parameters[3].Value = fireAlarmInfo.AlarmData;
            parameters[4].Value = fireAlarmInfo.AlarmTime;
            parameters[5].Value = fireAlarmInfo.Status;
            // The bool is stored as 1 or 0 in the INTEGER column; Query turns it back with
            // Convert.ToBoolean.
            parameters[6].Value = Convert.ToInt32(fireAlarmInfo.ReceivedFireAlarm);
            parameters[7].Value = fireAlarmInfo.AlarmMessageType;

            SQLiteCommand SQL_Command = new SQLiteCommand();
            foreach (var p in parameters)
                SQL_Command.Parameters.Add(p);

            try
            {

                // The using blocks dispose the command and the connection on every path, so each
                // call holds the database only for its own statements.
                using (SQL_Command)
                using (SQLiteConnection conn = new SQLiteConnection(DbHelper.ConnectionString))
                {
                    conn.Open();
                    SQL_Command.Connection = conn;
                    SQL_Command.CommandType = CommandType.Text;
                    // synchronous = 0 (OFF) applies to this connection only; SQLite hands writes
                    // to the OS without waiting for them to reach disk.
                    SQL_Command.CommandText = "PRAGMA synchronous = 0 ;";
                    SQL_Command.ExecuteNonQuery();                  
                    SQL_Command.CommandText = SQL_INSERT;
                    rows = SQL_Command.ExecuteNonQuery();
                    //获取插入之后的id
                    SQL_Command.CommandText = "SELECT last_insert_rowid();";
                    // last_insert_rowid is tracked per connection, so it must run on this same
                    // open connection right after the INSERT; on a fresh connection it would
                    // return 0.
                    object idObj=SQL_Command.ExecuteScalar();
                    rows = Convert.ToInt32(idObj);

                    SQL_Command.Parameters.Clear();
                }

            }
            catch (Exception ex)
            {
                Log.Write(Developers.X, ex);
            }

            return rows;
        }

        /// <summary>更新数据</summary>
        public int Update(FireAlarmInfo fireAlarmInfo)
        {
            // Only Longitude and Latitude change, matched by Id. The result is the affected-row
            // count: 0 when no row has that Id, or -1 after a logged exception.
            int rows = -1;
            string SQL_UPDATE = "UPDATE " + TABLE_NAME + " SET " + LONGITUDE + "=@" + LONGITUDE + "," + LATITUDE + "=@" + LATITUDE + " WHERE " + ID + "=@" + ID + "";
            SQLiteParameter[] parameters ={
                                              new SQLiteParameter(LONGITUDE, DbType.Double),
                                              new SQLiteParameter(LATITUDE, DbType.Double),
                                              new SQLiteParameter(ID, DbType.Int32)
                                          };

            parameters[0].Value = fireAlarmInfo.Longitude;
            parameters[1].Value = fireAlarmInfo.Latitude;
            parameters[2].Value = fireAlarmInfo.Id;

            SQLiteCommand SQL_Command = new SQLiteCommand();
            foreach (var p in parameters)
                SQL_Command.Parameters.Add(p);

            try
            {

                using (SQL_Command)
                using (SQLiteConnection conn = new SQLiteConnection(DbHelper.ConnectionString))
                {
                    conn.Open();
                    SQL_Command.Connection = conn;
                    SQL_Command.CommandType = CommandType.Text;
                    SQL_Command.CommandText = "PRAGMA synchronous = 0 ;";
                    SQL_Command.ExecuteNonQuery();
                    SQL_Command.CommandText = SQL_UPDATE;
                    rows = SQL_Command.ExecuteNonQuery();
                    SQL_Command.Parameters.Clear();
                    conn.Close();
                }

            }
            catch (Exception ex)
            {
                Log.Write(Developers.X, ex);
            }

            return rows;
        }

        /// <summary>查询所有数据</summary>
        public List<FireAlarmInfo> QueryAll()
        {
            // There is no ORDER BY, so row order is whatever SQLite returns; Query still caps the
            // result at 10000 rows.
            string sql = string.Format("SELECT * FROM {0} ", TABLE_NAME);

            return Query(sql);
        }



        /// <summary>查询最新的火警消息记录</summary>
        /// <param name="count">要查询数据的数量</param>
        /// <param name="messageType">消息类型-1：代表不区分消息类型</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryLatestList(int count = 20, int messageType = -1)
        {
            string sql = "";
            if (messageType >= 0)
            {
                // messageType and count are numbers formatted into the text. The LIMIT here keeps
                // Query from adding its own 10000 cap. Example: count 20 with messageType 1
                // returns the 20 highest-Id rows of type 1.
                sql = string.Format("SELECT * FROM {0}  WHERE AlarmMessageType={1} ORDER BY ID DESC LIMIT {2}", TABLE_NAME, messageType, count);
            }
            else
            {
                sql = string.Format("SELECT * FROM {0} ORDER BY ID DESC LIMIT {1}", TABLE_NAME, count);
            }

            return Query(sql);
        }


        /// <summary>根据name模糊查询指定时间区间的火警消息记录</summary>
        /// <param name="start">查询开始时间</param>
        /// <param name="end">查询结束时间</param>
        /// <param name="name">模糊查询的名字</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryList(DateTime start, DateTime end, string name)
        {
            string sqlWher = "";

            // An empty or null name drops the Name filter. Otherwise single quotes in name are
            // doubled so it stays inside the string literal, and LIKE '%name%' matches it anywhere
            // in Name. Both bounds are inclusive and compared as text, which orders correctly only
            // when AlarmTime is stored in the same yyyy-MM-dd HH:mm:ss pattern.
            if (string.IsNullOrEmpty(name))
                sqlWher = string.Format("AlarmTime>='{0}' and AlarmTime<='{1}'", start.ToString("yyyy-MM-dd HH:mm:ss"), end.ToString("yyyy-MM-dd HH:mm:ss"));
            else
                sqlWher = string.Format("AlarmTime>='{0}' and AlarmTime<='{1}' and Name like '%{2}%'", start.ToString("yyyy-MM-dd HH:mm:ss"), end.ToString("yyyy-MM-dd HH:mm:ss"), name.Replace("'", "''"));


            string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY ID DESC", TABLE_NAME, sqlWher);

            return Query(sql);
        }


        /// <summary>根据AlarmMessageType模糊查询指定时间区间的火警消息记录</summary>
        /// <param name="start">查询开始时间</param>
        /// <param name="end">查询结束时间</param>
        /// <param name="name">模糊查询的名字</param>
        /// <param name="messageType">消息类型-1：代表不区分消息类型</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryList(DateTime start, DateTime end, string name, int messageType)
        {
            // A negative messageType reuses the three-argument overload, so no AlarmMessageType
            // filter is applied.
            if (messageType >= 0)
            {
                string sqlWher = "";

                if (string.IsNullOrEmpty(name))
                    sqlWher = string.Format("AlarmTime>='{0}' and AlarmTime<='{1}' and AlarmMessageType={2}", start.ToString("yyyy-MM-dd HH:mm:ss"), end.ToString("yyyy-MM-dd HH:mm:ss"), messageType);
                else
                    sqlWher = string.Format("AlarmTime>='{0}' and AlarmTime<='{1}' and Name like '%{2}%' and AlarmMessageType={3}", start.ToString("yyyy-MM-dd HH:mm:ss"), end.ToString("yyyy-MM-dd HH:mm:ss"), name.Replace("'", "''"), messageType);

                string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY ID DESC", TABLE_NAME, sqlWher);

                return Query(sql);
            }
            else
            {
                return QueryList(start, end, name);
            }
        }


        /// <summary>根据name模糊查询指定周的火警消息记录</summary>
        /// <param name="time">查询时间,周一至周日</param>
        /// <param name="name">模糊查询的名字</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryListByWeek(DateTime time, string name)
        {
            GregorianCalendar calendar = new GregorianCalendar();
            DateTime days = Convert.ToDateTime("2019-01-01 11:11:11");
            int week0 = calendar.GetWeekOfYear(days, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            // SQLite's %W week, padded to two digits, is compared: the CalendarWeekRule.FirstDay week
            // number minus one, or the week number itself when 1 January is a Monday (week 3 of 2019
            // gives '2019-02', week 3 of 2024 gives '2024-03').
            int week = calendar.GetWeekOfYear(time, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            if (new DateTime(time.Year, 1, 1).DayOfWeek == DayOfWeek.Monday) week++;


            string sqlWher = "";

            // Unlike AlarmInfoMySQLDbHelper, which stops at time, this matches every row in the
            // whole week containing time, including days after it. strftime yields NULL for
            // AlarmTime text it cannot parse, so such rows never match.
            if (string.IsNullOrEmpty(name))
                sqlWher = string.Format("strftime('%Y-%W',AlarmTime)='{0}-{1:00}'", time.ToString("yyyy"), week - 1);
            else
                sqlWher = string.Format("strftime('%Y-%W',AlarmTime)='{0}-{1:00}' and Name like '%{2}%'", time.ToString("yyyy"), week - 1, name.Replace("'", "''"));

            string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY ID DESC", TABLE_NAME, sqlWher);

            return Query(sql);
        }


        /// <summary>根据name模糊查询指定月出的火警消息记录</summary>
        /// <param name="time">查询的月份</param>
        /// <param name="name">模糊查询的名字</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryListByMonth(DateTime time, string name)
        {
            string sqlWher = "";

            // The whole calendar month of time is matched: for a time on the 15th, every row whose
            // AlarmTime falls anywhere in that month and year matches, whatever the day and hour.
            if (string.IsNullOrEmpty(name))
                sqlWher = string.Format("strftime('%Y-%m',AlarmTime)='{0}'", time.ToString("yyyy-MM"));
            else
                sqlWher = string.Format("strftime('%Y-%m',AlarmTime)='{0}' and Name like '%{1}%'", time.ToString("yyyy-MM"), name.Replace("'", "''"));

            string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY ID DESC", TABLE_NAME, sqlWher);

            return Query(sql);
        }


        /// <summary>根据name模糊查询指定年的火警消息记录</summary>
        /// <param name="time">查询的年份</param>
        /// <param name="name">模糊查询的名字</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryListByYear(DateTime time, string name)
        {
            string sqlWher = "";

            // Matches every row in time's calendar year, compared on the four-digit year alone.
            if (string.IsNullOrEmpty(name))
                sqlWher = string.Format("strftime('%Y',AlarmTime)='{0}'", time.ToString("yyyy"));
            else
                sqlWher = string.Format("strftime('%Y',AlarmTime)='{0}' and Name like '%{1}%' ", time.ToString("yyyy"), name.Replace("'", "''"));

            string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY ID DESC", TABLE_NAME, sqlWher);

            return Query(sql);
        }


        /// <summary>查询数据</summary>
        public List<FireAlarmInfo> Query(string sql = null)
        {
            // Always returns a list, empty when nothing matches. An exception from ExecuteReader
            // itself is not caught here and reaches the caller.
            List<FireAlarmInfo> list = new List<FireAlarmInfo>();
            sql = sql ?? SQL_SELECT_MESSAGE;

            // The check is case-insensitive and looks for the word anywhere in the text, so a
            // caller's own LIMIT wins. Otherwise limit 10000 is appended; for example, SELECT *
            // FROM AlarmInfoV3 becomes SELECT * FROM AlarmInfoV3 limit 10000.
            if (!sql.ToLower().Contains("limit"))
                sql = string.Format("{0} limit {1}", sql, 10000);

            using (SQLiteDataReader dr = DbHelper.ExecuteReader(DbHelper.ConnectionString, CommandType.Text, sql, null))
            {
                while (dr.Read())
                {
                    // The try is per row: a row whose values fail to convert is logged and
                    // skipped, and reading goes on with the next row.
                    try
                    {

                        // Columns are read by position 0 to 9, which relies on SELECT * returning
                        // them in the order of SQL_CREATE_TABLE: Id, Name, IP, AlarmData,
                        // AlarmTime, Status, ReceivedFireAlarm, AlarmMessageType, Longitude,
                        // Latitude. Id is read without a DBNull check. Every other column falls
                        // back to an empty string, false, 0 or 0.0 when NULL.
                        int id = dr.GetInt32(0);
                        string name = dr[1].GetType() != typeof(System.DBNull) ? dr.GetString(1) : "";
                        string ip = dr[2].GetType() != typeof(System.DBNull) ? dr.GetString(2) : "";
                        string alarmData = dr[3].GetType() != typeof(System.DBNull) ? dr.GetString(3) : "";
                        string alarmTime = dr[4].GetType() != typeof(System.DBNull) ? dr.GetString(4) : "";
                        string status = dr[5].GetType() != typeof(System.DBNull) ? dr.GetString(5) : "";
                        bool fireAlarm = dr[6].GetType() != typeof(System.DBNull) ? Convert.ToBoolean(dr.GetInt32(6)) : false;
                        int type = dr[7].GetType() != typeof(System.DBNull) ? dr.GetInt32(7) : 0;
                        double longitude = dr[8].GetType() != typeof(System.DBNull) ? dr.GetDouble(8) : 0;
                        double latitude = dr[9].GetType() != typeof(System.DBNull) ? dr.GetDouble(9) : 0;
                        FireAlarmInfo info = new FireAlarmInfo()
                        {
                            Id = id,
                            Name = name,
                            IP = ip,
                            AlarmData = alarmData,
                            AlarmTime = alarmTime,
                            Status = status,
                            ReceivedFireAlarm = fireAlarm,
                            AlarmMessageType = type,
                            Longitude = longitude,
                            Latitude = latitude
                        };
                        list.Add(info);
                    }
                    catch (Exception ex)
                    {
                        Log.Write(Developers.X, ex);
                    }

                }
            }

            return list;
        }

        /// <summary>根据id查询</summary>
        public FireAlarmInfo Query(int id)
        {
            // Returns the first match, or null when no row has this Id. The limit 10000 that Query
            // appends has no effect on this single-row lookup.
            string sqlWher = "";

            sqlWher = string.Format("ID={0}", id);
            string sql = string.Format("SELECT * FROM {0} WHERE {1} ", TABLE_NAME, sqlWher);

            return Query(sql).FirstOrDefault();
        }
    }
}
