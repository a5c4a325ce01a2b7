/*
 * Carries four string values for a video channel: id, name, stream type and screen id. There is no
 * validation or default, so each property starts as null until it is set.
 */
namespace ZalteVex.Model.DSS.Alarm
{
    public class LinkVideoChannelsItem
    {
        private string m_ChannelId;

        public string channelId
        {
            get { return m_ChannelId; }
            set { m_ChannelId = value; }
        }
        private string m_ChannelName;

        public string channelName
        {
            get { return m_ChannelName; }
            set { m_ChannelName = value; }
        }

        private string m_StreamType;

        public string streamType
        {
            get { return m_StreamType; }
            set { m_StreamType = value; }
        }
        private string m_ScreenId;

        public string screenId
        {
            get { return m_ScreenId; }
            set { m_ScreenId = value; }
        }
    }
}
