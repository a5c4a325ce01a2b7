/*
 * Data holders for reading a channel's PTZ position. GetPTZPositionMessage names the channel and
 * carries a RequestMonitorInfo tag. GetPTZPositionItem bundles that request with the
 * PTZPositionData result, the same kind of tag and a success flag. Nothing here fills or checks
 * these values.
 */
namespace ZalteVex.Model.DSS.Xmpp
{
    public class GetPTZPositionItem
    {
        private GetPTZPositionMessage _request;
        private PTZPositionData _ptzInfo;
        private RequestMonitorInfo _tag;
        /// <summary>
        /// Starts false, so an item whose successed is never assigned reads as failed.
        /// </summary>
        private bool _successed=false;
        public GetPTZPositionMessage request
        {
            get { return _request; }
            set { _request = value; }
        }

        public ZalteVex.Model.DSS.Xmpp.PTZPositionData ptzInfo
        {
            get { return _ptzInfo; }
            set { _ptzInfo = value; }
        }

   
        public RequestMonitorInfo tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public bool successed
        {
            get { return _successed; }
            set { _successed = value; }
        }
        
    }

    public class PTZPositionData
    {
        private string _channelId;

        public string channelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }
        private int _nPositionX;

        public int nPositionX
        {
            get { return _nPositionX; }
            set { _nPositionX = value; }
        }
        private int _nPositionY;

        public int nPositionY
        {
            get { return _nPositionY; }
            set { _nPositionY = value; }
        }
        private int _nZoom;

        public int nZoom
        {
            get { return _nZoom; }
            set { _nZoom = value; }
        }
        /// <summary>
        /// channelId is left out of the text; for X=10, Y=20, Zoom=3 it returns
        /// "nPositionX=10,nPositionY=20,nZoom=3".
        /// </summary>
        public override string ToString()
        {
            return string.Format("nPositionX={0},nPositionY={1},nZoom={2}",nPositionX,nPositionY,nZoom);
        }

    }

    public class GetPTZPositionMessage
    {
        public string channelId;
        public RequestMonitorInfo tag;
    }
}
