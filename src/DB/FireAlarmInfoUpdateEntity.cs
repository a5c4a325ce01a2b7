/*
 * Carries the fields of an alarm status update, which FirePositionInfoDbHelper passes unchanged to
 * AlarmInfoMySQLDbHelper.UpdateAlarmStatus in MySQL mode.
 */
namespace ZalteVex.Model.DB
{
    public class FireAlarmInfoUpdateEntity
    {
        public string alarmStatus { get; set; }
        public string Id { get; set; }
        public string mediaUrl { get; set; }
        public string confirmTime { get; set; }
        public double longitude { get; set; }
        public double latitude { get; set; }
        public string remoteUrl { get; set; }
        public string remoteThermalUrl { get; set; }
        public string thermalUrl { get; set; }
        public string deviceCode { get; set; }
    }
}
