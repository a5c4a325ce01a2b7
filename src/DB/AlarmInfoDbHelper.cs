/*
 * Sends each alarm-record insert, update and query to one storage backend, picked from the
 * configured logging type. SQLiteLevelDB and SQLite both go to the SQLite helper, and MySQL goes
 * to the MySQL helper. The choice is read only once, when the singleton is first built through
 * Instance, so changing the setting later has no effect on this object. Every public method
 * repeats the same branch and passes its arguments through unchanged. Any other logging type gives
 * -1, an empty list or null, and no backend is called.
 */
using System;
using System.Collections.Generic;
using ZalteVex.Model.VideoSurveillance;


// ********************************数据库存取操作**************************************
namespace ZalteVex.Model.DB
{
    /// <summary>
    /// 报警信息数据库查询
    /// </summary>
    public class AlarmInfoDbHelper
    {
        /// <summary>
        /// The constructor overwrites this initial value, so every method reads the configured type
        /// and not this default.
        /// </summary>
        private AlarmLoggingTypeEnum AlarmLoggingType = AlarmLoggingTypeEnum.SQLiteLevelDB;

        /// <summary>
        /// Private so that only Instance can create the object; the configuration lookup happens
        /// here, once per process.
        /// </summary>
        private AlarmInfoDbHelper()
        {
            AlarmLoggingType = AlarmLoggingTypeConfigHelper.Instance.GetAlarmLoggingType();
        }

        /// <summary>
        /// Shared lock object that guards the lazy creation of the single instance.
        /// </summary>
        private static readonly object padlock = new object();
        private static AlarmInfoDbHelper instance;

        public static AlarmInfoDbHelper Instance
        {
            get
            {
                // Double-checked locking: once the instance exists, the outer test skips the lock,
                // and the inner test stops a thread that waited on the lock from building a second
                // instance.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new AlarmInfoDbHelper();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// 新增一条数据
        /// </summary>
        /// <param name="fireAlarmInfo">报警信息</param>
        /// <returns></returns>
        public int Insert(FireAlarmInfo fireAlarmInfo)
        {
            // Stays -1 when the configured type is None, so callers get
            // -1 rather than an exception for an unmatched backend.
            int result = -1;
            // SQLiteLevelDB and SQLite share one helper, so the two settings store alarms in the
            // same way here.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                result = AlarmInfoSQLiteDbHelper.Instance.Insert(fireAlarmInfo);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                result = AlarmInfoMySQLDbHelper.Instance.Insert(fireAlarmInfo);
            return result;
        }

        /// <summary>
        /// 查找全部数据
        /// </summary>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryAll()
        {
            // With no matching backend an empty list is returned, not null, so callers can iterate
            // over the result without checking.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return AlarmInfoSQLiteDbHelper.Instance.QueryAll();
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return AlarmInfoMySQLDbHelper.Instance.QueryAll();
            return new List<FireAlarmInfo>();
        }

        /// <summary>
        /// 查找最新数据
        /// </summary>
        /// <param name="count">数量</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryLatestList(int count = 20)
        {
            // Only count comes from the caller, 20 by default; the fixed -1 second argument goes
            // unchanged to whichever backend is chosen.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return AlarmInfoSQLiteDbHelper.Instance.QueryLatestList(count, -1);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return AlarmInfoMySQLDbHelper.Instance.QueryLatestList(count, -1);
            return new List<FireAlarmInfo>();
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryList(DateTime start, DateTime end, string name)
        {
            // Any handling of null or empty name, or of a start later than end, is left to the
            // backend.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return AlarmInfoSQLiteDbHelper.Instance.QueryList(start, end, name);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return AlarmInfoMySQLDbHelper.Instance.QueryList(start, end, name);
            return new List<FireAlarmInfo>();
        }

        /// <summary>
        /// 根据消息类型查询报警信息
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="name"></param>
        /// <param name="messageType">消息类型</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryList(DateTime start, DateTime end, string name,int messageType)
        {
            // This overload only adds messageType to the same filter and passes it straight
            // through.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return AlarmInfoSQLiteDbHelper.Instance.QueryList(start, end, name, messageType);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return AlarmInfoMySQLDbHelper.Instance.QueryList(start, end, name, messageType);
            return new List<FireAlarmInfo>();
        }

        /// <summary>
        /// 统计单个摄像头指定周数据
        /// </summary>
        /// <param name="time"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryListByWeek(DateTime time, string name)
        {
            // The backend decides how the week containing time is bounded; this method only routes
            // the call.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return AlarmInfoSQLiteDbHelper.Instance.QueryListByWeek(time, name);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return AlarmInfoMySQLDbHelper.Instance.QueryListByWeek(time, name);
            return new List<FireAlarmInfo>();
        }

        /// <summary>
        /// 统计单个摄像头指定月数据
        /// </summary>
        /// <param name="time"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryListByMonth(DateTime time, string name)
        {
            // The calendar month is worked out in the backend from time; here the call is only
            // routed.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return AlarmInfoSQLiteDbHelper.Instance.QueryListByMonth(time, name);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return AlarmInfoMySQLDbHelper.Instance.QueryListByMonth(time, name);
            return new List<FireAlarmInfo>();
        }

        /// <summary>
        /// 统计单个摄像头指定年数据
        /// </summary>
        /// <param name="time"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryListByYear(DateTime time, string name)
        {
            // The year range comes from time inside the backend, in the same way as the week and
            // month queries.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return AlarmInfoSQLiteDbHelper.Instance.QueryListByYear(time, name);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return AlarmInfoMySQLDbHelper.Instance.QueryListByYear(time, name);
            return new List<FireAlarmInfo>();
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="fireAlarmInfo">报警信息</param>
        /// <returns></returns>
        public int Update(FireAlarmInfo fireAlarmInfo)
        {
            // As in Insert, -1 is the result when the logging type matches neither branch.
            int result = -1;
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                result = AlarmInfoSQLiteDbHelper.Instance.Update(fireAlarmInfo);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                result = AlarmInfoMySQLDbHelper.Instance.Update(fireAlarmInfo);
            return result;
        }

        /// <summary>
        /// 根据Id查找数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public FireAlarmInfo Query(int id)
        {
            // The MySQL branch calls QueryById and the SQLite branch calls Query, so renaming
            // either backend method means editing only that one branch.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return AlarmInfoSQLiteDbHelper.Instance.Query(id);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return AlarmInfoMySQLDbHelper.Instance.QueryById(id);
            // Callers must be ready for null, because this is what they get whenever no backend
            // matches.
            return null;
        }
    }
}
