/*
 * Event data carrying one FtpConfigItem plus an untyped Tag; handlers can call GetFtpIp on the
 * item once it is non-null.
 */
using ZalteVex.Model.DSS.Xmpp;
using System;

namespace ZalteVex.Model.DSS
{
    public class GetFtpConfigItemEventArgs : EventArgs
    {
        private FtpConfigItem _message;

        public FtpConfigItem Message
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
