/*
 * Pairs a method string with an AlarmMessageInfo payload; both start null, and nothing here checks
 * or links them.
 */
namespace ZalteVex.Model.DSS.Alarm
{
    public class AlarmMessage
    {
        private string _method;

        public string method
        {
            get { return _method; }
            set { _method = value; }
        }


        private AlarmMessageInfo _info;

        public AlarmMessageInfo info
        {
            get { return _info; }
            set { _info = value; }
        }
    }
}
