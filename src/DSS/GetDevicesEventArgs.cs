/*
 * Event data carrying a list of DevicesItem, the same element type as DevicesData.devices, plus an
 * untyped Tag; either may be null.
 */
using ZalteVex.Model.DSS.Response;
using System;
using System.Collections.Generic;

namespace ZalteVex.Model.DSS
{
    public class GetDevicesEventArgs : EventArgs
    {
        private List<DevicesItem> _message;

        public List<DevicesItem> Message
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
