/*
 * Routes fire position reads and writes to one of three stores, chosen once from
 * AlarmLoggingTypeConfigHelper when the single instance is built. In SQLiteLevelDB mode calls go
 * to FirePositionInfoLevelDbHelper, in MySQL mode to AlarmInfoMySQLDbHelper with the alarm id
 * converted to an int, and in SQLite mode to FirePositionInfoSQLiteDbHelper. An operation the
 * current store does not handle does nothing or returns an empty list or an empty string.
 */
using ZalteVex.Model.BaseInfo;
using System;
using System.Collections.Generic;

namespace ZalteVex.Model.DB
{
    public class FirePositionInfoDbHelper
    {
        private FirePositionInfoDbHelper()
        {
            // Read once, so the mode stays fixed for the life of the process, and a config change
            // takes effect only in a new process.
            AlarmLoggingType = AlarmLoggingTypeConfigHelper.Instance.GetAlarmLoggingType();
        }

        public static FirePositionInfoDbHelper instance = null;
        public static FirePositionInfoDbHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new FirePositionInfoDbHelper();
                        }
                    }
                }
                return instance;
            }
        }


        private static readonly object padlock = new object();

        /// <summary>
        /// SQLiteLevelDB is only the initial value; the constructor replaces it.
        /// </summary>
        AlarmLoggingTypeEnum AlarmLoggingType = AlarmLoggingTypeEnum.SQLiteLevelDB;

        public void Insert(string data, string firealarmid)
        {
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB)
            {
                FirePositionInfoLevelDbHelper.Instance.Insert(data, firealarmid);
            }
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
            {
                // Convert.ToInt32 throws on an id that is not numeric, and nothing here catches
                // it. The position data is written through the alarm record's Update, with an
                // empty string as the third argument.
                AlarmInfoMySQLDbHelper.Instance.Update(data, Convert.ToInt32(firealarmid), "");
            }
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
            {
                FirePositionInfoSQLiteDbHelper.Instance.Insert(data, firealarmid);
            }
        }

        public void UpdateMedia(string mediaUrl, string firealarmid)
        {
            // Only MySQL mode stores the media URL; the other modes do nothing.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB)
            {

            }
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
            {
                AlarmInfoMySQLDbHelper.Instance.UpdateMedia(mediaUrl, Convert.ToInt32(firealarmid));
            }
        }

        public void UpdateAlarmStatus(FireAlarmInfoUpdateEntity entity)
        {
            // As with UpdateMedia, the status change reaches only the MySQL store.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB)
            {

            }
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
            {
                AlarmInfoMySQLDbHelper.Instance.UpdateAlarmStatus(entity);
            }
        }


        /// <summary>
        /// Returns an empty list in every mode but SQLite.
        /// </summary>
        public List<string> Query()
        {
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return FirePositionInfoSQLiteDbHelper.Instance.Query();

            List<string> objList = new List<string>();

            return objList;
        }

        public List<string> QueryLatestList(int count = 20)
        {
            // As in Query, the other modes get a new empty list.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
                return FirePositionInfoSQLiteDbHelper.Instance.QueryLatestList(count);
            List<string> objList = new List<string>();

            return objList;
        }

        public string QueryByFireAlarmId(string fireAlarmId)
        {
            // Any mode not handled by these branches returns an empty string.
            if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLiteLevelDB)
            {
                return FirePositionInfoLevelDbHelper.Instance.QueryByFireAlarmId(fireAlarmId);
            }
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.MySQL)
            {
                return AlarmInfoMySQLDbHelper.Instance.QueryPositionInfoById(Convert.ToInt32(fireAlarmId));
            }
            else if (AlarmLoggingType == AlarmLoggingTypeEnum.SQLite)
            {
                return FirePositionInfoSQLiteDbHelper.Instance.QueryByFireAlarmId(fireAlarmId);
            }
            else
                return "";
        }
    }
}
