/*
 * Event data that hands an OperateCameraMessage to a handler, plus an untyped Tag for any extra
 * object; neither property is checked.
 */
using ZalteVex.Model.DSS.Xmpp;
using System;

namespace ZalteVex.Model.DSS
{
    public class OperateCameraEventArgs : EventArgs
    {
        private OperateCameraMessage _message;

        public OperateCameraMessage Message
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
