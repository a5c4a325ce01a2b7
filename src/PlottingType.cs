namespace ZalteVex.Model
{
    /// <summary>
    /// 标绘图形类型枚举
    /// </summary>
    public enum PlottingType
    {
        /// <summary>
        /// 火焰
        /// </summary>
        Flame=1,

        /// <summary>
        /// 火烧迹地
        /// </summary>
        FireArea = 2,

        /// <summary>
        /// 火线
        /// </summary>
        FireLine = 3,

        /// <summary>
        /// 飞机巡航蹲点
        /// </summary>
        BeatLine = 4,

        /// <summary>
        /// 单箭头
        /// </summary>
        SingleArrow = 5,

        /// <summary>
        /// 空心箭头
        /// </summary>
        HollowArrow=6,

        /// <summary>
        /// 实心箭头
        /// </summary>
        SolidArrow=7,

        /// <summary>
        /// 文本
        /// </summary>
        Text = 8,

        /// <summary>
        /// PNG图片
        /// </summary>
        Png=9,
        /// <summary>
        /// 火险预测
        /// </summary>
        FireSpread=10,
        /// <summary>
        /// 火险等级
        /// </summary>
        FireDangerRating = 11,
        /// <summary>
        /// 叠加层
        /// </summary>
        OverLayer =12,
    }
}
