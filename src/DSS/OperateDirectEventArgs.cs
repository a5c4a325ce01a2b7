/*
 * Event data that hands an OperateDirectMessage to a handler, plus an untyped Tag for any extra
 * object; neither property is checked.
 */
using ZalteVex.Model.DSS.Xmpp;
using System;

namespace ZalteVex.Model.DSS
{
    public class OperateDirectEventArgs : EventArgs
    {
        private OperateDirectMessage _message;

        public OperateDirectMessage Message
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
