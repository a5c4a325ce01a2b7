/*
 * Flat record of one device status entry, with Status as an unconstrained int and every time
 * field, including CreateDate, held as an unparsed string.
 */
namespace ZalteVex.Model.VideoSurveillance
{
    public class DeviceStatusInfo
    {
        #region ICO
        public int Id { get; set; }
        public int DeviceId { get; set; }
        public string Name { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// 上线时间
        /// </summary>
        public string LoginTime { get; set; }
        /// <summary>
        /// 离线时间
        /// </summary>
        public string LogoutTime { get; set; }
        public string CreateDate { get; set; }
        #endregion
    }
}
