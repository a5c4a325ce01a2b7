namespace ZalteVex.Model.VideoSurveillance
{
    /// <summary>
    /// 云台操作类型
    /// </summary>
    public enum PTZOperateType
    {
        /// <summary>
        /// 变倍
        /// </summary>
        Zoom=1,
        /// <summary>
        /// 聚焦
        /// </summary>
        Focus=2,

        /// <summary>
        /// 光圈
        /// </summary>
        Iris=3
    }
}
