/*
 * Event payload for a video surveillance operation, naming the operation and device info, with a
 * success flag and room for caller data.
 */
using System;

namespace ZalteVex.Model.VideoSurveillance
{
    public class VideoSurveillanceEventArgs : EventArgs
    {
        #region 属性

        /// <summary>
        /// Operation and MonitoringInfo have protected setters, so only the constructor or a
        /// subclass can change them.
        /// </summary>
        public VideoSurveillanceOperation Operation { get; protected set; }

        /// <summary>
        /// 远程设备监控信息
        /// </summary>
        public RemoteMonitoringInfo MonitoringInfo { get; protected set; }

        public Object UserData { get; set; }

        public bool Successed
        {
            get { return this._Successed; }
            set
            {
                this._Successed = value;
            }
        }
        /// <summary>
        /// Defaults to true, so the event reports success unless someone sets it false.
        /// </summary>
        protected bool _Successed = true;


        #endregion

        #region 构造函数

        public VideoSurveillanceEventArgs(RemoteMonitoringInfo monitoringInfo, 
            VideoSurveillanceOperation operation)
        {
            this.MonitoringInfo = monitoringInfo;
            this.Operation = operation;
        }
        
       
        #endregion
    }
}
