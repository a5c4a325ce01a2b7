/*
 * One snapped picture: local file path, remote URL, an integer type and tag, and a related
 * FireAlarmInfo.
 */
using System;

namespace ZalteVex.Model.VideoSurveillance
{
    public class SnapPictureData
    {
        #region 属性

        public int Type { get; set; }

        public string FilePath { get; set; }

        public int Tag { get; set; }

        public string RemoteUrl { get; set; }

        public FireAlarmInfo FireAlarmInfo { get; set; }

        #endregion
    }
}
