using ZalteVex.Model.BaseInfo;
using System;

namespace ZalteVex.Model.VideoSurveillance
{
    /// <summary>
    /// Account of the person who sent an instant message, as carried in the message's user field.
    /// </summary>
    public class User
    {
        #region ICO
        /// <summary>
        /// 账号
        /// </summary>
        public string account { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public string nickname { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        public string avatar { get; set; }
        #endregion
    }
    /// <summary>
    /// Instant-message envelope whose custom payload is a FireAlarmInfo; it has the same shape as
    /// FireInfoReportIMMessageInfo but with a different payload type.
    /// </summary>
    public class FireAlarmInfoIMMessageInfo
    {
        #region ICO
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// 发送消息时间（预留）
        /// </summary>
        public string time{ get; set; }
        /// <summary>
        /// 发送消息人
        /// </summary>
        public User user { get; set; }
        /// <summary>
        /// 自定义消息内容
        /// </summary>
        public FireAlarmInfo custom { get; set; }
        #endregion
    }

    /// <summary>
    /// Event data for a FireAlarmInfo message; Tag is free for the receiver and is not read by
    /// anything in this model.
    /// </summary>
    public class FireAlarmInfoIMMessageEventArgs : EventArgs
    {
        #region ICO
        /// <summary>
        /// 聊天室消息数据
        /// </summary>
        public FireAlarmInfoIMMessageInfo Data { get; set; }
        /// <summary>
        /// 用户标识对象
        /// </summary>
        public object Tag { get; set; }
        #endregion
    }
}
