/*
 * Record of one adjustment entry: HAngle and VAngle, HOffset and VOffset, and a Lng/Lat pair, all
 * doubles starting at 0. MonitorAdjustInfoHelper matches these items by HAngle and VAngle and
 * converts lists of them to and from JSON.
 */
namespace ZalteVex.Model
{
    public class MonitorAdjustItem
    {
        private double _vOffset = 0;

        public double VOffset
        {
            get { return _vOffset; }
            set { _vOffset = value; }
        }
        private double _hOffset = 0;

        public double HOffset
        {
            get { return _hOffset; }
            set { _hOffset = value; }
        }
        private double _vAngle = 0;

        public double VAngle
        {
            get { return _vAngle; }
            set { _vAngle = value; }
        }
        private double _hAngle = 0;

        public double HAngle
        {
            get { return _hAngle; }
            set { _hAngle = value; }
        }
        private double _lng = 0;

        public double Lng
        {
            get { return _lng; }
            set { _lng = value; }
        }
        private double _lat = 0;

        public double Lat
        {
            get { return _lat; }
            set { _lat = value; }
        }
    }

}
