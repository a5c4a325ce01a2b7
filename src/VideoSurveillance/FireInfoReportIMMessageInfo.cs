/*
 * Shapes of an instant-message payload carrying a fire report, as deserialized from JSON and
 * handed to subscribers. The envelope's type selects the message kind, and custom holds the report
 * with location, area code and alarm timing, all kept as strings. FireInfoReportIMMessageEventArgs
 * wraps the whole envelope plus an untyped Tag, while FireInfoReportEventArgs wraps just a report.
 */
using ZalteVex.Model.BaseInfo;
using System;

namespace ZalteVex.Model.VideoSurveillance
{
    public class FireInfoReportIMMessageInfo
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
        public string time { get; set; }
        /// <summary>
        /// 发送消息人
        /// </summary>
        public User user { get; set; }
        /// <summary>
        /// 自定义消息内容
        /// </summary>
        public FireInfoReport custom { get; set; }
        #endregion
    }
    public class FireInfoReport
    {
        #region ICO
        /// <summary>
        /// This id is an int while the envelope id is a string, so the two are separate
        /// identifiers.
        /// </summary>
        public int id { get; set; }
        public string deviceCode { get; set; }
        public double longitude { get; set; }
        public double latitude { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string town { get; set; }
        public string village { get; set; }
        public string areaCode { get; set; }
        public string address { get; set; }
        /// <summary>
        /// 报警时间
        /// </summary>
        public string findTime { get; set; }
        /// <summary>
        /// 报警描述
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// The report's own type, separate from the envelope type that the message handler tests
        /// for 20 or 25.
        /// </summary>
        public int type { get; set; }
        public string mediaUrl { get; set; }
        /// <summary>
        /// Defaults to 0 when never set, so 0 cannot be told apart from a missing monitor.
        /// </summary>
        public int monitorId { get; set; }
        /// <summary>
        /// 报警发送时间
        /// </summary>
        public string addTime { get; set; }
        /// <summary>
        /// 报警类型名称
        /// </summary>
        public string alarmTypeName { get; set; }
        /// <summary>
        /// 监控名称
        /// </summary>
        public string monitorName { get; set; }
        #endregion
    }
    public class FireInfoReportIMMessageEventArgs : EventArgs
    {
        #region ICO
        /// <summary>
        /// 聊天室消息数据
        /// </summary>
        public FireInfoReportIMMessageInfo Data { get; set; }
        /// <summary>
        /// 用户标识对象
        /// </summary>
        public object Tag { get; set; }
        #endregion
    }
    public class FireInfoReportEventArgs : EventArgs
    {
        public FireInfoReportEventArgs(FireInfoReport item)
        {
            Item = item;
        }
        /// <summary>
        /// Private setter keeps Item fixed to the constructor argument; a null argument is stored
        /// as given.
        /// </summary>
        public FireInfoReport Item { get; private set; }
    }
}
