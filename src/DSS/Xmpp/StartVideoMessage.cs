/*
 * StartVideoMessage asks for video on a channel. VideoItem pairs such a request with a url and a
 * tag. RequestMonitorInfo carries an int id, an int type and a device code string.
 */
namespace ZalteVex.Model.DSS.Xmpp
{
    public class StartVideoMessage
    {
        public string channelId;
        public RequestMonitorInfo tag;
    }

    /// <summary>
    /// Serves as the tag type for the video, playback and PTZ position requests and items.
    /// </summary>
    public class RequestMonitorInfo{
        public int id ;
        public int type ;
        public string deviceCode ;
    }

    public class VideoItem
    {
        private StartVideoMessage _request;

        public StartVideoMessage request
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
}
