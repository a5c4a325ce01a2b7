/*
 * Routes online-rate inserts, range queries and range deletions to one storage backend chosen from
 * AlarmLoggingTypeConfigHelper. The choice is read once, in the private constructor of the single
 * shared instance, so a changed setting takes effect only in a new process. SQLite and
 * SQLiteLevelDB both go to OnlineRateSQLiteDbHelper, and MySQL goes to OnlineRateMySQLDbHelper.
 */
using ZalteVex.Model.VideoSurveillance;
using ZalteVex.Utility;
using System;
using System.Collections.Generic;

namespace ZalteVex.Model.DB
{
    /// <summary>
    /// 在线率数据库连接类
    /// </summary>
    public class OnlineRateDbHelper
    {
        private OnlineRateDbHelper()
        {
            AlarmLoggingType = AlarmLoggingTypeConfigHelper.Instance.GetAlarmLoggingType();
        }
        private static readonly object padlock = new object();

        private static OnlineRateDbHelper instance;

        /// <summary>
        /// Only a default, which the constructor overwrites with the configured type.
        /// </summary>
        private AlarmLoggingTypeEnum AlarmLoggingType = AlarmLoggingTypeEnum.SQLiteLevelDB;

        public static OnlineRateDbHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new OnlineRateDbHelper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="objInfo"></param>
        /// <returns></returns>
        public int Insert(OnlineRateInfo objInfo)
        {
            // Stays -1 when the configured type is none of the three handled values.
            int resultValue = -1;

            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                resultValue = OnlineRateSQLiteDbHelper.Instance.Insert(objInfo);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                resultValue = OnlineRateMySQLDbHelper.Instance.Insert(objInfo);
            return resultValue;
        }

        /// <summary>
        /// 列表查询
        /// </summary>
        /// <param name="start">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <returns></returns>
        public List<OnlineRateInfo> QueryList(DateTime start, DateTime end)
        {
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return OnlineRateSQLiteDbHelper.Instance.QueryList(start, end);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                return OnlineRateMySQLDbHelper.Instance.QueryList(start, end);

            // Any other configured type gets an empty list.
            return new List<OnlineRateInfo>();
        }

        /// <summary>
        /// 列表删除
        /// </summary>
        /// <param name="start">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <returns></returns>
        public int DeleteList(DateTime start, DateTime end)
        {
            // -1 for unhandled types. Otherwise it is the backend's count, and the MySQL path also
            // gives -1 when its request fails.
            int resultValue = -1;
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB || AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                resultValue = OnlineRateSQLiteDbHelper.Instance.DeleteList(start, end);
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
                resultValue = OnlineRateMySQLDbHelper.Instance.DeleteList(start, end);

            return resultValue;
        }
    }
}
