namespace ZalteVex.Model
{
    /// <summary>
    /// Public fields, not properties, unlike most model types here.
    /// </summary>
    public class IMMessageInfo
    {
        /// <summary>
        /// 消息ID
        /// </summary>
        public string id;

        /// <summary>
        /// 发送人
        /// </summary>
        public UserInfo user;
        /// <summary>
        /// 消息类型
        /// </summary>
        public int type;
        /// <summary>
        /// 文件地址
        /// </summary>
        public string url;
        /// <summary>
        /// 消息内容
        /// </summary>
        public string content;

        /// <summary>
        /// 扩展字段
        /// </summary>
        public string custom;
    }

}
