/*
 * Stores and reads fire-position text in a LevelDB database keyed by fire alarm id. All access
 * goes through one shared instance, whose first access opens the database at DbHelper.LevelDbPath.
 */
using System;
using System.Collections.Generic;
using ZalteVex.Utility;
using LevelDB;

namespace ZalteVex.Model.DB
{
    public class FirePositionInfoLevelDbHelper
    {
        private static FirePositionInfoLevelDbHelper instance;
        private static readonly  object padlock = new object();

        private static  LevelDB.DB db = null;

        public static FirePositionInfoLevelDbHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            //创建数据库
                            db =
                              LevelDB.DB.Open(new Options { CreateIfMissing = true, Compression = CompressionType.NoCompression },
                                  DbHelper.LevelDbPath);
                            // db is assigned before instance, so code reaching Insert or
                            // QueryByFireAlarmId through Instance finds it open. If Open throws,
                            // instance stays null and the next access tries again.
                            instance = new FirePositionInfoLevelDbHelper();
                        }
                    }
                }
                return instance;
            }
        }

        public void Insert(string data, string firealarmid)
        {
            // The alarm id, the second argument, is the key, and a later Insert with the same id
            // overwrites the earlier text.
            db.Put(null, firealarmid, data);
        }

        public string QueryByFireAlarmId(string fireAlarmId)
        {
            var value = db.Get(fireAlarmId);
            if (string.IsNullOrEmpty(value)) return "";
            // Only the text before the first '\0' is returned, and a missing key gives an empty
            // string.
            var strs = value.Split(new char[]{ '\0' });
            if(strs.Length>0) return strs[0];
            return "";
        }

        /// <summary>
        /// 获取最新列表
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<string> QueryLatestList(int count = 20)
        {
            return new List<string>();
        }
    }
}
