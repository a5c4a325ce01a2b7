/*
 * Routes device status reads and writes to a storage backend chosen from
 * AlarmLoggingTypeConfigHelper: SQLiteLevelDB and SQLite both go to DeviceStatusSQLiteDbHelper,
 * and MySQL goes to DeviceStatusMySQLDbHelper. The choice is copied into the single instance when
 * it is first created, so a setting changed later has no effect on it. For any other value, writes
 * return a fixed sentinel and queries return a new empty list, so no backend helper is touched.
 */
using System;
using System.Collections.Generic;

using ZalteVex.Model.VideoSurveillance;

namespace ZalteVex.Model.DB
{
    public class DeviceStatusDbHelper
    {
        #region Singleton
        private static readonly object padlock = new object();
        private static DeviceStatusDbHelper instance = null;
        private AlarmLoggingTypeEnum AlarmLoggingType = AlarmLoggingTypeEnum.SQLiteLevelDB;

        private DeviceStatusDbHelper()
        {
            AlarmLoggingType = AlarmLoggingTypeConfigHelper.Instance.GetAlarmLoggingType();
        }

        public static DeviceStatusDbHelper Instance
        {
            get
            {
                // Double-checked locking: the unlocked test skips the lock once the instance
                // exists. The second test inside the lock stops two threads that both saw null
                // from each creating an instance.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new DeviceStatusDbHelper();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// 更新状态
        /// </summary>
        public int Update(DeviceStatusInfo objInfo)
        {
            // -1 is returned when the configured backend is None.
            int result = -1;
            // Both SQLite-based settings share one SQLite helper; the LevelDB part of
            // SQLiteLevelDB plays no role in this dispatch.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                result = DeviceStatusSQLiteDbHelper.Instance.Update(objInfo);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                result = DeviceStatusMySQLDbHelper.Instance.Update(objInfo);
            return result;
        }

        public int Insert(DeviceStatusInfo objInfo)
        {
            // 0 is returned when neither branch runs; otherwise the backend's return value is
            // passed through unchanged.
            int id = 0;
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                id = DeviceStatusSQLiteDbHelper.Instance.Insert(objInfo);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                id = DeviceStatusMySQLDbHelper.Instance.Insert(objInfo);
            return id;
        }

        public List<DeviceStatusInfo> QueryAll(string name)
        {
            // Each query tests the backends in the same order as the writes, so a value matched by
            // neither branch falls through to the empty list.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return DeviceStatusSQLiteDbHelper.Instance.QueryAll(name);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return DeviceStatusMySQLDbHelper.Instance.QueryAll(name);
            else
                return new List<DeviceStatusInfo>();
        }

        /// <summary>
        /// 查询最新的列表
        /// </summary>
        /// <param name="count">返回最新的N条</param>
        public List<DeviceStatusInfo> QueryLatestList(int count = 20)
        {
            // count defaults to 20 and is passed to the backend as is; no range check is made
            // here.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return DeviceStatusSQLiteDbHelper.Instance.QueryLatestList(count);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return DeviceStatusMySQLDbHelper.Instance.QueryLatestList(count);
            else
                return new List<DeviceStatusInfo>();
        }


        /// <summary>
        /// status defaults to -1 and is forwarded as is; what -1 selects is decided by the backend
        /// helper.
        /// </summary>
        public List<DeviceStatusInfo> QueryList(DateTime start, DateTime end, int status = -1)
        {
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return DeviceStatusSQLiteDbHelper.Instance.QueryList(start, end, status);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return DeviceStatusMySQLDbHelper.Instance.QueryList(start, end, status);
            else
                return new List<DeviceStatusInfo>();
        }

        /// <summary>
        /// Same time range as the overload above, but filtered by name. The two overloads are told
        /// apart by the type of the third argument.
        /// </summary>
        public List<DeviceStatusInfo> QueryList(DateTime start, DateTime end, string name)
        {
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return DeviceStatusSQLiteDbHelper.Instance.QueryList(start, end, name);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return DeviceStatusMySQLDbHelper.Instance.QueryList(start, end, name);
            else
                return new List<DeviceStatusInfo>();
        }

        /// <summary>
        /// 按周统计
        /// </summary>
        /// <param name="time">时间</param>
        public List<DeviceStatusInfo> QueryListByWeek(DateTime time, string name)
        {
            // Only time and name are forwarded; the week span around time is worked out by the
            // backend helper.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return DeviceStatusSQLiteDbHelper.Instance.QueryListByWeek(time, name);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return DeviceStatusMySQLDbHelper.Instance.QueryListByWeek(time, name);
            else
                return new List<DeviceStatusInfo>();
        }

        /// <summary>
        /// 按月统计
        /// </summary>
        /// <param name="time">时间</param>
        public List<DeviceStatusInfo> QueryListByMonth(DateTime time, string name)
        {
            // Same dispatch as QueryListByWeek, with the month span left to the backend.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return DeviceStatusSQLiteDbHelper.Instance.QueryListByMonth(time, name);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return DeviceStatusMySQLDbHelper.Instance.QueryListByMonth(time, name);
            else
                return new List<DeviceStatusInfo>();
        }

        /// <summary>
        /// 按年统计
        /// </summary>
        /// <param name="time">时间</param>
        public List<DeviceStatusInfo> QueryListByYear(DateTime time, string name)
        {
            // Same dispatch again, for the year span. An unmatched backend yields a new empty
            // list, as in every query method here.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return DeviceStatusSQLiteDbHelper.Instance.QueryListByYear(time, name);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return DeviceStatusMySQLDbHelper.Instance.QueryListByYear(time, name);
            else
                return new List<DeviceStatusInfo>();
        }
    }
}
