namespace ZalteVex.Model.DB
{
    /// <summary>
    /// 明火点的日志记录形式
    /// </summary>
    public enum AlarmLoggingTypeEnum
    {
        /// <summary>
        /// -1 lies outside the flag values 0 to 2 used by the other members.
        /// </summary>
        None=-1,
        //leveldb; SQLite

        /// <summary>
        /// 先本地化到leveldb，然后再发送到日志数据库。flag=0
        /// </summary>
        SQLiteLevelDB = 0,

        /// <summary>
        /// 直接写入到MySql数据库。flag=1             
        /// </summary>
        MySQL=1, 

        /// <summary>
        /// 直接写入到SQLite数据库。flag=2
        /// </summary>
        SQLite =2  
    }
}
