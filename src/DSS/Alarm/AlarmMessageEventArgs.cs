/*
 * Event data carrying one AlarmMessage plus an untyped Tag; handlers must cast Tag back
 * themselves, and either property may be null.
 */
using System;

namespace ZalteVex.Model.DSS.Alarm
{
    public class AlarmMessageEventArgs: EventArgs
    {
        
        private AlarmMessage _message;

        public AlarmMessage Message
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
