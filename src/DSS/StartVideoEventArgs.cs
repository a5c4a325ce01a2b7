/*
 * Event data that hands a VideoItem to a handler, plus an untyped Tag for any extra object;
 * neither property is checked.
 */
using ZalteVex.Model.DSS.Xmpp;
using System;

namespace ZalteVex.Model.DSS
{
    public class StartVideoEventArgs : EventArgs
    {
        private VideoItem _message;

        public VideoItem Message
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
