/*
 * Event data carrying one GetPTZPositionItem from the Xmpp namespace plus an untyped Tag that
 * handlers must cast back themselves.
 */
using ZalteVex.Model.DSS.Xmpp;
using System;

namespace ZalteVex.Model.DSS
{
    public class GetPTZPositionEventArgs : EventArgs
    {
        private GetPTZPositionItem _message;

        public GetPTZPositionItem Message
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
