/*
 * Event payload reporting whether real-time playback is on, optionally with caller data.
 */
using System;

namespace ZalteVex.Model.VideoSurveillance
{
   public class RealPlayEventArgs:EventArgs
   {
        #region 属性

        public bool IsRealPlay { get; set; }

        public Object UserData { get; set; }

        #endregion

        #region 构造函数

        /// <summary>
        /// Constructors chain: the two-argument one calls this(isPlay), which calls the empty one,
        /// so each sets only its own field.
        /// </summary>
        public RealPlayEventArgs(bool isPlay) : this()
        {
            this.IsRealPlay = isPlay;
        }

        public RealPlayEventArgs(bool isPlay, Object userData) : this(isPlay)
        {
            this.UserData = userData;
        }

        public RealPlayEventArgs()
        {
        }

        #endregion
    }
}
