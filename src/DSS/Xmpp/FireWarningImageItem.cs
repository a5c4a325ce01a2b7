/*
 * Bundles a GetFireWarningImageMessage request object with a url string and an untyped tag; all
 * three start null and are set independently, with no check that they match.
 */
namespace ZalteVex.Model.DSS.Xmpp
{
    public class FireWarningImageItem
    {
        private GetFireWarningImageMessage _request;

        public GetFireWarningImageMessage request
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

        private object _tag;

        public object tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
