/*
 * Stores alarm records in the database through AlarmInfoDbHelper and keeps an in-memory cache of
 * them keyed by Id. Init must run first: it builds the cache and loads it with the records that
 * QueryLatestList(20) returns. Each LogFireAlarmInfo overload fills a record and passes it to
 * WriteData, which inserts it, caches it, marks it new when the database gave it an id, and raises
 * AddItemCompleted. The Query methods go straight to the database and do not touch the cache.
 */
using ZalteVex.Model.DB;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace ZalteVex.Model.VideoSurveillance
{
    /// <summary>
    /// The event arguments when a FireAlarmInfo item is added
    /// </summary>
    public class FireAlarmInfoAddEventArgs : EventArgs
    {
        /// <summary>
        /// The new changed data item
        /// </summary>
        public FireAlarmInfo Item { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">the new changed data item</param>
        public FireAlarmInfoAddEventArgs(FireAlarmInfo info)
        {
            this.Item = info;
        }
    }
    /// <summary>
    /// Fire Alarm Info Data Manager
    /// </summary>
    public class FireAlarmInfoDataManager
    {

        /// <summary>
        /// Null until Init runs. Later calls to Init replace it and drop any alarms cached before
        /// them.
        /// </summary>
        static ConcurrentDictionary<Int32, FireAlarmInfo> data = null;
        static object syncobject = new object();

        /// <summary>
        /// FireAlarmInfo item added event handler
        /// </summary>
        public static event EventHandler<FireAlarmInfoAddEventArgs> AddItemCompleted;

        /// <summary>
        /// Returns the live dictionary, not a copy, so readers see later additions; it is null
        /// before Init.
        /// </summary>
        public static ConcurrentDictionary<Int32, FireAlarmInfo> DataList
        {
            get
            {
                return data;
            }
        }

        /// <summary>
        /// Init
        /// </summary>
        public static void Init()
        {
            data = new ConcurrentDictionary<Int32, FireAlarmInfo>();
            var list = AlarmInfoDbHelper.Instance.QueryLatestList(20);
            foreach (var item in list)
            {
                // TryAdd keeps the first record for an Id and drops any duplicate.
                data.TryAdd(item.Id, item);
            }
        }

        /// <summary>
        /// Always stamps AlarmMessageType 100. The record is returned even if storing it failed,
        /// and its Id is then left at 0.
        /// </summary>
        public static FireAlarmInfo LogFireAlarmInfo(string name, string ip, string data, string status, bool receivedFireMessage, int mid)
        {
            var entity = new FireAlarmInfo()
            {
                Name = name,
                IP = ip ,
                AlarmData = data,
                AlarmTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                Status = status,
                ReceivedFireAlarm = receivedFireMessage,
                AlarmMessageType = 100,
                Mid = mid
            };

            FireAlarmInfoDataManager.WriteData(entity);

            return entity;
        }
        public static FireAlarmInfo LogFireAlarmInfo(string name, string ip, string data, string status, bool receivedFireMessage,int  messageType, int mid)
        {
            var entity = new FireAlarmInfo()
            {
                Name = name,
                IP = ip,
                AlarmData = data,
                AlarmTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                Status = status,
                ReceivedFireAlarm = receivedFireMessage,
                AlarmMessageType = messageType,
                Mid = mid
            };

            FireAlarmInfoDataManager.WriteData(entity);

            return entity;
        }

        /// <summary>
        /// The caller's record is stored as given. Only an empty AlarmTime is filled, so a time set
        /// earlier is kept.
        /// </summary>
        public static FireAlarmInfo LogFireAlarmInfo(FireAlarmInfo fireAlarmInfo)
        {
            if (string.IsNullOrEmpty(fireAlarmInfo.AlarmTime))
                fireAlarmInfo.AlarmTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            FireAlarmInfoDataManager.WriteData(fireAlarmInfo);

            return fireAlarmInfo;
        }
        
        /// <summary>
        /// Inserts the record, gives it a cache key and adds it to the cache. The event is raised
        /// even when the insert returned -1, with the sender set to the FireAlarmInfoDataManager
        /// Type object. If Init has not run, data.Count throws; the exception is logged and nothing
        /// is cached or raised. For the fallback id, if the cache holds Ids 2 and 3 with Count 2,
        /// the Id steps from 2 to 4.
        /// </summary>
        private static void WriteData(FireAlarmInfo dataEntity)
        {
            int resultId = -1;

            try
            {
                resultId = AlarmInfoDbHelper.Instance.Insert(dataEntity);

                // When the insert reports -1, the current cache count is used as the Id, or the
                // next one that no cached entry holds, so TryAdd does not drop the alarm.
                dataEntity.Id = (resultId == -1) ? data.Count : resultId;
                while (resultId == -1 && data.ContainsKey(dataEntity.Id)) dataEntity.Id++;

                // A result other than -1 is used as the key directly, so an Id already in the
                // cache is not added again.
                data.TryAdd(dataEntity.Id, dataEntity);
                if (resultId > 0)
                    dataEntity.IsAddNew = true;

                //Event to flag the data is changed
                if (AddItemCompleted != null) AddItemCompleted(typeof(FireAlarmInfoDataManager), new FireAlarmInfoAddEventArgs(dataEntity));
            }
            catch (Exception exp)
            {
                // Exceptions from the insert or from event handlers stop here and are only logged.
                System.Diagnostics.Debug.WriteLine(exp.Message);
                Utility.Log.Write(Utility.Developers.ZENBELIO, exp);
            }
            finally
            {
                 // Repeats the flag so that a successful insert stays marked as new, even when an
                 // event handler threw after the insert.
                 if (resultId > 0)
                    dataEntity.IsAddNew = true;
                System.Diagnostics.Debug.WriteLine($"Insert FireAlarmInfo dataEntity.IsAddNew={dataEntity.IsAddNew} ID={resultId}");
            }
        }

        public static List<FireAlarmInfo> QueryCurrentDay(DateTime currentDay, string name = "")
        {
            // The time of day in currentDay is ignored, and the range runs from 00:00:00 to
            // 23:59:59 of that date.
            return AlarmInfoDbHelper.Instance.QueryList(new DateTime(currentDay.Year, currentDay.Month, currentDay.Day, 0, 0, 0),
                new DateTime(currentDay.Year, currentDay.Month, currentDay.Day, 23, 59, 59),name);
        }

        public static List<FireAlarmInfo> QueryCurrentWeek(DateTime currentDay, string name = "")
        {
            return AlarmInfoDbHelper.Instance.QueryListByWeek(currentDay,name);
        }

        public static List<FireAlarmInfo> QueryCurrentMonth(DateTime currentDay, string name = "")
        {
            return AlarmInfoDbHelper.Instance.QueryListByMonth(currentDay, name);
        }

        public static List<FireAlarmInfo> QueryCurrentYear(DateTime currentDay, string name = "")
        {
            return AlarmInfoDbHelper.Instance.QueryListByYear(currentDay, name);
        }

        public static List<FireAlarmInfo> QueryAll()
        {
            return AlarmInfoDbHelper.Instance.QueryAll();
        }

        public static List<FireAlarmInfo> QueryList(DateTime start, DateTime end, string name,int messageType)
        {
            return AlarmInfoDbHelper.Instance.QueryList(start,end,name, messageType);
        }

        public static FireAlarmInfo Query(int id)
        {
            return AlarmInfoDbHelper.Instance.Query(id);
        }
    }
}
