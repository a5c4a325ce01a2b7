/*
 * Records fire-warning items at most once per week in a LevelDB database under the application's
 * FireAlarmData folder. Instance creates the folder and opens the database on first use. Add
 * builds a key from the current year, the week number and the item's Key and Name, checks it with
 * Exists, and stores the Name under it only when nothing is there yet. NetAlarmFireWarningInfoLog
 * and AlarmFireWarningInfoItem are the plain list and item types the manager works with.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.IO;
using LevelDB;
using System.Globalization;
using ZalteVex.Utility;

namespace ZalteVex.Model.DB
{
    public class NetAlarmFireWarningInfoLogManager
    {
        public static readonly string LevelDbPath = AppDomain.CurrentDomain.BaseDirectory + "FireAlarmData\\logdb";

        private static NetAlarmFireWarningInfoLogManager instance;

        public static NetAlarmFireWarningInfoLogManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            // GetDirectoryName gives the FireAlarmData folder, which is created
                            // first so that LevelDB only has to create the logdb directory itself.
                            var folder = Path.GetDirectoryName(LevelDbPath);
                            if (!Directory.Exists(folder))
                            {
                                Directory.CreateDirectory(folder);
                            }
                            //创建数据库
                            db =
                              LevelDB.DB.Open(new Options { CreateIfMissing = true, Compression = CompressionType.NoCompression },
                                  LevelDbPath);
                            instance = new NetAlarmFireWarningInfoLogManager();
                        }
                    }
                }
                return instance;
            }
        }

        private static readonly object padlock = new object();

        private static LevelDB.DB db = null;
        private bool Updated = false;

        /// <summary>
        /// 获得当前日期是当年的第几周
        /// </summary>
        /// <returns>第几周</returns>
        private static int GetWeekOfYear()
        {
            GregorianCalendar gc = new GregorianCalendar();
            // Week 1 is the week holding the year's first day, and weeks start on Monday. When a
            // year begins on a Sunday, that day alone is week 1 and the next Monday starts week 2,
            // so values can reach 54.
            int weekOfYear = gc.GetWeekOfYear(DateTime.Now, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            return weekOfYear;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {

        }

        public void Add(AlarmFireWarningInfoItem item)
        {
            if (item != null)
            {
                // The key contains the year and week, so the same item is stored again in a new
                // week.
                if (!Exists(item))
                {

                    // The Name is the stored value. An empty Name stores an empty value, which
                    // Exists reads as absent, so such an item is written again on every Add.
                    Insert(GetKey(item), item.Name);
                }
            }
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Exists(AlarmFireWarningInfoItem item)
        {          
            // item must not be null, because GetKey reads its Key and Name. Unlike Add, this
            // method has no null check.
            return !string.IsNullOrEmpty(Query(GetKey(item)));
        }

        private string GetKey(AlarmFireWarningInfoItem item)
        {
            // The key combines the year, the week number, the item Key and the item Name, so a week
            // that spans two months keeps one key. For example, week 11 of 2024 with Key "A" and
            // Name "B" gives "2411AB". The week is not zero-padded and the fields have no
            // separator, so different values can produce the same key.
            return string.Format("{0}{1}{2}{3}",DateTime.Now.ToString("yy"),GetWeekOfYear(), item.Key, item.Name);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {

        }

        private string Query(string key)
        {
            var value = db.Get(key);
            if (string.IsNullOrEmpty(value)) return "";
            // Returns only the text before the first '\0', or an empty string for a missing key.
            var strs = value.Split(new char[] { '\0' });
            if (strs.Length > 0) return strs[0];
            return "";
        }
        private void Insert(string key, string data)
        {
            db.Put(null, key, data);
        }
    }

    public class NetAlarmFireWarningInfoLog
    {
        private List<AlarmFireWarningInfoItem> m_Items = null;
        public  NetAlarmFireWarningInfoLog()
        {
            m_Items = new List<AlarmFireWarningInfoItem>();
        }

        /// <summary>
        /// List容器
        /// </summary>
        public List<AlarmFireWarningInfoItem> Items
        {
            get { return m_Items; }
            set { m_Items = value; }
        }
    }

    public class AlarmFireWarningInfoItem
    {
        private  string m_Key;

        public string Key
        {
            get { return m_Key; }
            set { m_Key = value; }
        }
        private string m_Name;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
    }
}
