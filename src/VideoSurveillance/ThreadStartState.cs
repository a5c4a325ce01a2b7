/*
 * Mutable state bundle for a thread start: login handle, alarm flag, message type and two untyped
 * payloads.
 */
using System;

namespace ZalteVex.Model.VideoSurveillance
{
    public class ThreadStartState
    {
        #region 线程参数状态

        public bool ReceivedFireAlarm { get; set; }

        /// <summary>
        /// Held as IntPtr here, whereas PTZLocationEventArgs.LoginID is a long.
        /// </summary>
        public IntPtr LoginId { get; set; }

        /// <summary>
        /// 本次操作关联的数据。
        /// </summary>
        public Object UserData { get; set; }

        public int MessageType { get; set; }

        public Object Tag { get; set; }

        #endregion
    }
}
