/*
 * Read-only access to the RemoteMonitoringInfo an implementer holds.
 */
namespace ZalteVex.Model.VideoSurveillance
{
    public interface IRemoteMonitorData
    {
        RemoteMonitoringInfo MonitoringInfo { get; }
    }
}
