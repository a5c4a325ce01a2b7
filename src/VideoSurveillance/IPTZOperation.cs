/*
 * Contract for turning a pan-tilt-zoom camera toward a geographic point or to an exact PTZInfo
 * position, with both targets also exposed as settable properties.
 */
using ZalteVex.Geomtry;

namespace ZalteVex.Model.VideoSurveillance
{
    public interface IPTZOperation
    {
        #region 属性

        ZalteVex.Geomtry.GeoCoordinate TargetPoint { get; set; }

        #endregion

        #region 向正前方转动摄像头

        /// <summary>
        /// The ExactGoto overloads differ only in target type: a map coordinate here, a PTZInfo
        /// below.
        /// </summary>
        void ExactGoto(GeoCoordinate point);

        #endregion

        #region 云台精确转到目标位置

        void ExactGoto(PTZInfo ptzInfo);

        #endregion

        #region 属性

        /// <summary>
        /// 摄像头上目标点
        /// </summary>
        PTZInfo PTZInfo { get; set; }

        #endregion
    }
}
