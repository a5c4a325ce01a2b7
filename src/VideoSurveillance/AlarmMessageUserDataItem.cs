/*
 * Pairs a monitor id with two untyped values, data and tag; readers must cast them back to
 * whatever type the sender stored.
 */
using ZalteVex.Model.DSS.Response;
using System;
using System.Windows.Forms;

namespace ZalteVex.Model.VideoSurveillance
{
    public class AlarmMessageUserDataItem
    {
        private int _monitorId;
        private Object _data;
        private Object _tag;

        public int monitorId { get => _monitorId; set => _monitorId = value; }
        public object data { get => _data; set => _data = value; }
        public object tag { get => _tag; set => _tag = value; }
    }
}
