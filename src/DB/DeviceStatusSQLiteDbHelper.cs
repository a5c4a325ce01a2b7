/*
 * Keeps device status records in a local SQLite table and reads them back as DeviceStatusInfo
 * lists. The first call to Instance creates the DeviceStatus table and its Name and CreateDate
 * indexes, so the schema exists before any insert or query. Writes open their own connection per
 * call, turn off synchronous writes and run a parameterized statement. Reads build SQL text with
 * the values written inline and pass it to Query, which caps the result at 10000 rows and maps
 * each row, substituting defaults for NULL columns. Time filters compare CreateDate text, or its
 * strftime year, month or week, against values formatted from a DateTime.
 */
using ZalteVex.Utility;
using ZalteVex.Model.VideoSurveillance;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;

namespace ZalteVex.Model.DB
{
    /// <summary>
    /// 设备状态DB操作
    /// </summary>
    public class DeviceStatusSQLiteDbHelper
    {
        /// <summary>
        /// Serializes the first run of Instance so that the CREATE statements run once.
        /// </summary>
        private static readonly object padlock = new object();
        private static DeviceStatusSQLiteDbHelper instance;

        /// <summary>
        /// These column names are shared by the schema, the INSERT and UPDATE statements and the
        /// reader in Query. Because the CREATE uses IF NOT EXISTS, renaming one here would not
        /// alter an existing database file, and statements using the new name would fail against
        /// it.
        /// </summary>
        private static readonly string TABLE_NAME = "DeviceStatus";
        private static readonly string ID = "Id";
        private static readonly string DEVICEID = "DeviceId";
        private static readonly string NAME = "Name";
        private static readonly string STATUS = "Status";
        private static readonly string LOGINTIME = "LoginTime";
        private static readonly string LOGOUTTIME = "LogouTime";
        private static readonly string CREATEDATE = "CreateDate";
        /// <summary>
        /// Runs as one transaction. IF NOT EXISTS lets it run again against an existing database
        /// file without error or duplicate indexes.
        /// </summary>
        private static readonly string SQL_CREATE_TABLE = "BEGIN;CREATE TABLE IF NOT EXISTS " + TABLE_NAME + "(" + ID + " INTEGER PRIMARY KEY AUTOINCREMENT "
            + "," + DEVICEID + " INTEGER "
            + "," + NAME + " TEXT "
            + "," + STATUS + " INTEGER "
            + "," + LOGINTIME + " TEXT "
            + "," + LOGOUTTIME + " TEXT "
            + "," + CREATEDATE + " TEXT "
            + ");CREATE INDEX IF NOT EXISTS devicestatus_name_idx ON " + TABLE_NAME + " (" + NAME + ");CREATE INDEX IF NOT EXISTS devicestatus_createdate_idx ON " + TABLE_NAME + " (" + CREATEDATE + ");COMMIT;";

        /// <summary>
        /// The query that Query runs when it is given none; every query method hands Query its own.
        /// </summary>
        private readonly string SQL_SELECT_MESSAGE = "SELECT * FROM " + TABLE_NAME + " ORDER BY ID";
        /// <summary>
        /// VALUES lists every column in table order without column names, so the parameters must
        /// match the schema's seven columns one to one. Insert passes null for Id so that
        /// AUTOINCREMENT assigns it.
        /// </summary>
        private string SQL_INSERT = "INSERT INTO " + TABLE_NAME
            + " VALUES(@" + ID
            + ",@" + DEVICEID
            + ",@" + NAME
            + ",@" + STATUS
            + ",@" + LOGINTIME
            + ",@" + LOGOUTTIME
            + ",@" + CREATEDATE
            + ")";

        /// <summary>
        /// 设备状态更新
        /// </summary>
        private string SQL_UPDATE = "UPDATE " + TABLE_NAME + " SET " + LOGINTIME + "=@" + LOGINTIME + "," + STATUS + "=@" + STATUS + " WHERE " + STATUS + "=@WSTATUS AND " + DEVICEID + "=@" + DEVICEID + " AND " + CREATEDATE + "=@" + CREATEDATE;

        
        /// <summary>
        /// 构造函数
        /// </summary>
        public DeviceStatusSQLiteDbHelper()
        {
        }

        /// <summary>
        /// DeviceStatusSQLiteDbHelper
        /// </summary>
        public static DeviceStatusSQLiteDbHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            // The instance is assigned after the table is created, so no other
                            // thread can get it from the outer check before the CREATE statements
                            // have run.
                            string f = DbHelper.DbPath;
                            DbHelper.ExecuteNonQuery(SQL_CREATE_TABLE);
                            instance = new DeviceStatusSQLiteDbHelper();
                        }
                    }
                }

                return instance;
            }
        }


        #region 设备状态更新
        /// <summary>
        /// 设备状态更新
        /// </summary>
        public int Update(DeviceStatusInfo objInfo)
        {
            // 0 when no row matches, and -1 when the statement throws.
            int iResult = 0;

            //为参数赋值（参数传递顺序要跟sql语句里的参数顺序一致）
            SQLiteParameter[] parms = new SQLiteParameter[] {
                                    new SQLiteParameter(LOGINTIME, DbType.String)

                                    ,new SQLiteParameter(STATUS, DbType.Int32)
                                    ,new SQLiteParameter("WSTATUS", DbType.Int32)

                                    ,new SQLiteParameter(DEVICEID, DbType.Int32)
                                    ,new SQLiteParameter(CREATEDATE, DbType.String)

                                    };
            parms[0].Value = objInfo.LoginTime;

            // Status and WSTATUS together restrict the update to rows still at status 0 for this
            // DeviceId and CreateDate, setting them to 1 with the new LoginTime. Rows already at 1
            // are left alone and are not counted.
            parms[1].Value = 1;
            parms[2].Value = 0;

            // DeviceId and CreateDate must equal the stored values exactly, because the WHERE
            // compares them with =. A CreateDate in a different text format matches no row.
            parms[3].Value = objInfo.DeviceId;
            parms[4].Value = objInfo.CreateDate;


            // The command is created outside the try so the parameters can be attached first; the
            // using inside the try disposes it.
            SQLiteCommand myCommand = new SQLiteCommand();

            //将参数添加到命令中
            foreach (SQLiteParameter parm in parms)
                myCommand.Parameters.Add(parm);

            try
            {
                using (myCommand)
                using (SQLiteConnection myConnection = new SQLiteConnection(DbHelper.ConnectionString))
                {
                    myConnection.Open();

                    myCommand.Connection = myConnection;
                    myCommand.CommandType = CommandType.Text;

                    // Turns SQLite's synchronous mode off for this connection, so the write
                    // returns without waiting for the disk flush, giving up durability on power
                    // loss for speed. It runs on the same command just before the real statement.
                    myCommand.CommandText = "PRAGMA synchronous = 0 ;";
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = SQL_UPDATE;
                    // ExecuteNonQuery returns the number of rows changed, so 0 means no status-0
                    // row matched.
                    iResult = myCommand.ExecuteNonQuery();

                    //清除参数
                    myCommand.Parameters.Clear();
                }
               
            }
            catch (Exception ex)
            {
                Log.Write(Developers.YP,ex);
                iResult = -1;
            }

            return iResult;
        }
        #endregion

        #region 插入一条设备状态
        /// <summary>
        /// 插入一条设备状态
        /// </summary>
        public int Insert(DeviceStatusInfo objInfo)
        {
            // Stays 0 when the insert throws, so a failure and an unchanged table look the same to
            // the caller, unlike in Update. On success it is 1.
            int iResult = 0;

            //为参数赋值（参数传递顺序要跟sql语句里的参数顺序一致）
            SQLiteParameter[] parms = new SQLiteParameter[] {
                                    new SQLiteParameter(ID, DbType.Int32)
                                    ,new SQLiteParameter(DEVICEID, DbType.Int32)
                                    ,new SQLiteParameter(NAME, DbType.String)
                                    ,new SQLiteParameter(STATUS, DbType.Int32)
                                    ,new SQLiteParameter(LOGINTIME, DbType.String)
                                    ,new SQLiteParameter(LOGOUTTIME, DbType.String)
                                    ,new SQLiteParameter(CREATEDATE, DbType.String)


                                    };
            // A null Id lets SQLite's INTEGER PRIMARY KEY AUTOINCREMENT pick the next id.
            parms[0].Value = null;
            parms[1].Value = objInfo.DeviceId;
            parms[2].Value = objInfo.Name;
            parms[3].Value = objInfo.Status;
            // LoginTime is always stored as NULL here; Update is what fills it in for status-0
            // rows.
            parms[4].Value = null;
            parms[5].Value = objInfo.LogoutTime;          
            parms[6].Value = objInfo.CreateDate;


            SQLiteCommand myCommand = new SQLiteCommand();

            //将参数添加到命令中
            foreach (SQLiteParameter parm in parms)
                myCommand.Parameters.Add(parm);

            try
            {
                using (myCommand)
                using (SQLiteConnection myConnection = new SQLiteConnection(DbHelper.ConnectionString))
                {
                    myConnection.Open();

                    myCommand.Connection = myConnection;
                    myCommand.CommandType = CommandType.Text;

                    // Same synchronous-off step as in Update, run before the insert on the same
                    // connection.
                    myCommand.CommandText = "PRAGMA synchronous = 0 ;";
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = SQL_INSERT;
                    iResult = myCommand.ExecuteNonQuery();

                    //清除参数
                    myCommand.Parameters.Clear();
                }
                
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and iResult keeps 0.
                Log.Write(Developers.YP,ex);
            }

            return iResult;
        } 
        #endregion


        #region 查询
        public List<DeviceStatusInfo> QueryAll(string name)
        {
            string sql = "";
            // A null or empty name returns the whole table, newest id first, up to the 10000 rows
            // Query allows. In the filtered case, % and _ in the name are not escaped and act as
            // LIKE wildcards, and SQLite's LIKE ignores ASCII case.
            if (string.IsNullOrEmpty(name))
                sql = string.Format("SELECT * FROM {0} ORDER BY ID DESC", TABLE_NAME);
            else
                sql = string.Format("SELECT * FROM {0} WHERE Name like '%{1}%' ORDER BY ID DESC", TABLE_NAME, EscapeSql(name));
            return Query(sql);
        }

        public List<DeviceStatusInfo> QueryLatestList(int count = 20)
        {
            // The SQL contains LIMIT, so Query does not add its own 10000 cap, and count is used
            // as given.
            string sql = string.Format("SELECT * FROM {0} ORDER BY ID DESC LIMIT {1}", TABLE_NAME, count);
            return Query(sql);
        }

        public List<DeviceStatusInfo> QueryList(DateTime start, DateTime end, int status = -1)
        {
            string where = "";
            // A status of -1 means no status filter. The bounds are text formatted with
            // DbHelper.DateFormat and are compared as strings against the stored CreateDate text,
            // with both ends inclusive.
            if (status == -1)
                where = string.Format("CreateDate>='{0}' and CreateDate<='{1}'", start.ToString(DbHelper.DateFormat), end.ToString(DbHelper.DateFormat));
            else
                where = string.Format("CreateDate>='{0}' and CreateDate<='{1}' and Status={2}", start.ToString(DbHelper.DateFormat), end.ToString(DbHelper.DateFormat), status);

            string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY ID DESC", TABLE_NAME, where);

            return Query(sql);
        }

        public List<DeviceStatusInfo> QueryList(DateTime start, DateTime end, string name)
        {
            string where = "";
            // Same date range as the status overload, with an optional name LIKE filter instead of
            // the status filter.
            if (string.IsNullOrEmpty(name))
                where = string.Format("CreateDate>='{0}' and CreateDate<='{1}'", start.ToString(DbHelper.DateFormat), end.ToString(DbHelper.DateFormat));
            else
                where = string.Format("CreateDate>='{0}' and CreateDate<='{1}' and Name like '%{2}%'", start.ToString(DbHelper.DateFormat), end.ToString(DbHelper.DateFormat), EscapeSql(name));

            string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY ID DESC", TABLE_NAME, where);

            return Query(sql);
        }

        public List<DeviceStatusInfo> QueryListByWeek(DateTime time, string name)
        {
            GregorianCalendar gc = new GregorianCalendar();
            // Weeks start on Monday. SQLite's %W counts the days before the first Monday as week 00,
            // so weekOfYear - 1 is that week, also in years whose 1 January is a Monday.
            int weekOfYear = gc.GetWeekOfYear(time, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            // Worked example: if 1 January is a Wednesday, it is week 1 here and 00 in %W, so 1 -
            // 1 gives 00, and the next Monday gives 2 - 1 = 01. If 1 January is a Monday,
            // GetWeekOfYear gives 1 but %W gives 01, so the increment makes it 2 and the result
            // 01.
            if (new DateTime(time.Year, 1, 1).DayOfWeek == DayOfWeek.Monday) weekOfYear++;
            
            string where = "";
            if (string.IsNullOrEmpty(name))
                where = string.Format("strftime('%Y-%W',CreateDate)='{0}-{1:00}'", time.ToString("yyyy"), weekOfYear - 1);
            else
                where = string.Format("strftime('%Y-%W',CreateDate)='{0}-{1:00}' and Name like '%{2}%'", time.ToString("yyyy"), weekOfYear - 1, EscapeSql(name));



            string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY ID DESC", TABLE_NAME, where);

            return Query(sql);
        }
        public List<DeviceStatusInfo> QueryListByMonth(DateTime time, string name)
        {
            string where = "";
            if (string.IsNullOrEmpty(name))
                where = string.Format("strftime('%Y-%m',CreateDate)='{0}'", time.ToString("yyyy-MM"));
            else
                where = string.Format("strftime('%Y-%m',CreateDate)='{0}' and Name like '%{1}%'", time.ToString("yyyy-MM"), EscapeSql(name));

            string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY ID DESC", TABLE_NAME, where);

            return Query(sql);
        }
        public List<DeviceStatusInfo> QueryListByYear(DateTime time, string name)
        {
            string where = "";
            if (string.IsNullOrEmpty(name))
                where = string.Format("strftime('%Y',CreateDate)='{0}'", time.ToString("yyyy"));
            else
                where = string.Format("strftime('%Y',CreateDate)='{0}' and Name like '%{1}%'", time.ToString("yyyy"), EscapeSql(name));

            string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY ID DESC", TABLE_NAME, where);

            return Query(sql);
        }

        /// <summary>
        /// Doubles single quotes so the name can sit inside a quoted SQL literal. Callers check for
        /// null or empty first, since Replace on a null reference would throw.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Runs the given statement, or SQL_SELECT_MESSAGE when none is given.
        /// </summary>
        private List<DeviceStatusInfo> Query(string sql = null)
        {
            List<DeviceStatusInfo> objList = new List<DeviceStatusInfo>();
            sql = sql ?? SQL_SELECT_MESSAGE;

            //重构查询语句
            if (!sql.ToLower().Contains("limit"))
                sql = string.Format("{0} limit {1}", sql, 10000);

            // The using disposes the reader when the loop ends or throws.
            using (SQLiteDataReader dr = (SQLiteDataReader)DbHelper.ExecuteReader(DbHelper.ConnectionString, CommandType.Text, sql, null))
            {
                while (dr.Read())
                {
                    // Each row is mapped inside its own try, so a row whose value cannot be read
                    // as the expected type is logged and skipped, while the other rows are still
                    // returned.
                    try
                    {
                        int Id = dr.GetInt32(dr.GetOrdinal(ID));
                        // NULL columns become -1 for the integer fields and an empty string for
                        // the text fields. Id is read without a check because an INTEGER PRIMARY
                        // KEY is never NULL.
                        int DeviceId = dr[DEVICEID].GetType() != typeof(System.DBNull) ? dr.GetInt32(dr.GetOrdinal(DEVICEID)) : -1;
                        string Name = dr[NAME].GetType() != typeof(System.DBNull) ? dr.GetString(dr.GetOrdinal(NAME)) : "";
                        int Status = dr[STATUS].GetType() != typeof(System.DBNull) ? dr.GetInt32(dr.GetOrdinal(STATUS)) : -1;
                        string LoginTime = dr[LOGINTIME].GetType() != typeof(System.DBNull) ? dr.GetString(dr.GetOrdinal(LOGINTIME)) : "";
                        string LogoutTime = dr[LOGOUTTIME].GetType() != typeof(System.DBNull) ? dr.GetString(dr.GetOrdinal(LOGOUTTIME)) : "";
                        string CreateDate = dr[CREATEDATE].GetType() != typeof(System.DBNull) ? dr.GetString(dr.GetOrdinal(CREATEDATE)) : "";

                        objList.Add(new DeviceStatusInfo()
                        {
                            Id = Id,
                            DeviceId = DeviceId,
                            Name = Name,
                            Status = Status,
                            LoginTime = LoginTime,
                            LogoutTime = LogoutTime,
                            CreateDate = CreateDate
                        });
                    }
                    catch (Exception ex)
                    {
                        Log.Write(Developers.YP,ex);
                    }
                }
            }
            // An empty list means either no rows matched or every row failed to map.
            return objList;
        }
        #endregion


    }
}
