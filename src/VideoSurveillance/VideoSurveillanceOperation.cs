namespace ZalteVex.Model.VideoSurveillance
{
    /// <summary>
    /// 视频监控指令
    /// </summary>
    public enum VideoSurveillanceOperation
    {
        /// <summary>
        /// 无
        /// </summary>
        None = -1,
        /// <summary>
        /// Failed shares -1 with None, so the two compare equal and ToString may return either
        /// name.
        /// </summary>
        Failed = -1,
        /// <summary>
        /// 登录平台
        /// </summary>
        Login = 0,
        /// <summary>
        /// 退出平台
        /// </summary>
        Logout,
        /// <summary>
        /// 实时播放
        /// </summary>
        RealPlay = 3,
        /// <summary>
        /// 停止播放
        /// </summary>
        StopPlay,
        /// <summary>
        /// 抓拍图片
        /// </summary>
        SnapPicture,
        /// <summary>
        /// 视频监控平台断开连接
        /// </summary>
        DisConnect
    }
}
