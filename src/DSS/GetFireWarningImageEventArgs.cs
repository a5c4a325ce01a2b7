/*
 * Event data carrying one FireWarningImageItem, which bundles a request, a url and its own tag,
 * plus a separate untyped Tag.
 */
using ZalteVex.Model.DSS.Xmpp;
using System;

namespace ZalteVex.Model.DSS
{
    public class GetFireWarningImageEventArgs : EventArgs
    {
        private FireWarningImageItem _message;

        public FireWarningImageItem Message
        {
            get { return _message; }
            set { _message = value; }
        }

        private object _tag;

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
