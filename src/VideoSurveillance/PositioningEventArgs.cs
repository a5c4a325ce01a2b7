/*
 * Event payload for positioning a camera given by IP and channel at a target X/Y, with optional
 * fire-alarm context.
 */
using System;
using ZalteVex.Geomtry;

namespace ZalteVex.Model.VideoSurveillance
{
    public class PositioningEventArgs : EventArgs
    {
        #region 私有字段
        /// <summary>
        /// Backing field for ReceivedFireAlarm; starts false, so an alarm must be flagged
        /// explicitly.
        /// </summary>
        private bool receivedFireAlarm = false;

        #endregion

        #region 属性

        public string IP { get; private set; }

        public int Channel { get; private set; }

        public double X { get; private set; }

        public double Y { get; private set; }

        public bool ReceivedFireAlarm
        {
            get { return receivedFireAlarm; }
            set { receivedFireAlarm = value; }
        }

        public RemoteMonitoringInfo MonitoringInfo { get; set; }

        /// <summary>
        /// AlarmInfo and MonitoringInfo stay null unless set after construction.
        /// </summary>
        public FireAlarmInfo AlarmInfo { get; set; }


        #endregion

        #region 构造函数

        /// <summary>
        /// Only coordinates and device identity are set here, and they cannot change afterward
        /// because their setters are private.
        /// </summary>
        public PositioningEventArgs(double x, double y, string ip, int channel)
        {
            X = x;
            Y = y;
            IP = ip;
            Channel = channel;
        }


        #endregion
    }
}
