/*
 * StartPlaybackByTimeMessage asks for playback of a channel between a start and an end time.
 * PlaybackByTimeItem pairs such a request with a url and a RequestMonitorInfo tag.
 */
namespace ZalteVex.Model.DSS.Xmpp
{
    public class PlaybackByTimeItem
    {
        private StartPlaybackByTimeMessage _request;

        public StartPlaybackByTimeMessage request
        {
            get { return _request; }
            set { _request = value; }
        }
        private string _url;

        public string url
        {
            get { return _url; }
            set { _url = value; }
        }

        private RequestMonitorInfo _tag;

        public RequestMonitorInfo tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }

    public class StartPlaybackByTimeMessage
    {
        public string channelId;
        /// <summary>
        /// Start and end times are plain strings, so no format or ordering is checked here.
        /// </summary>
        public string startTime;
        public string endTime;
        public RequestMonitorInfo tag;
    }
}
