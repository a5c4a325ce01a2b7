/*
 * Static holder shared process-wide for the current RemoteMonitoringInfo, a fixed PTZ speed and
 * the real-time playback handle.
 */
using System;

namespace ZalteVex.Model.VideoSurveillance
{
    public static class VideoViewHelper
    {
        #region 云台速度参数

        public static RemoteMonitoringInfo RemoteMonitoring;

        public const int IPTZSPEED = 5;

        #endregion

        #region 实时播放时使用的Handle

        public static IntPtr RealHandle
        {
            get { return realHandle; }
            set { realHandle = value; }
        }
        /// <summary>
        /// Starts at -1, not IntPtr.Zero, so code testing for "unset" must compare with -1.
        /// </summary>
        private static IntPtr realHandle = new IntPtr(-1);

        #endregion
    }
}
