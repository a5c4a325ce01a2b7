/*
 * Event payload carrying a camera position X, Y and Z for a device identified by IP and channel,
 * with optional session data.
 */
using System;
using ZalteVex.Geomtry;

namespace ZalteVex.Model.VideoSurveillance
{
    /// <summary>
    /// 云台定位事件参数
    /// </summary>
    public class PTZLocationEventArgs : EventArgs
    {
        #region 属性

        public string IP { get; private set; }

        public int Channel { get; private set; }

        public double X { get; private set; }

        public double Y { get; private set; }

        /// <summary>
        /// Z is an int while X and Y are doubles.
        /// </summary>
        public int Z {get; private set;}

        public RemoteMonitoringInfo MonitoringInfo { get; set; }

        public long LoginID { get; set; }


        #endregion

        #region 构造函数

        /// <summary>
        /// Coordinates, IP and channel are fixed here by private setters. MonitoringInfo and
        /// LoginID stay public, starting as null and 0 until assigned.
        /// </summary>
        public PTZLocationEventArgs(double x, double y, int z, string ip, int channel)
        {
            X = x;
            Y = y;
            Z = z;
            IP = ip;
            Channel = channel;
        }


        #endregion
    }
}
