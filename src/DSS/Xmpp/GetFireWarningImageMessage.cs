/*
 * Public request fields: snapType defaults to 1, the other numbers to 0, and deviceCode and tag to
 * null.
 */
namespace ZalteVex.Model.DSS.Xmpp
{
    public class GetFireWarningImageMessage
    {
        public string deviceCode;
        public int devChannel = 0;
        public int snapType = 1;

        public object tag;

        public int monitorId;
    }
}
