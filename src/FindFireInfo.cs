/*
 * Property bag with string account, place, time and filename, int range, size and type, and a
 * double latitude/longitude pair. No property validates or converts what it is given.
 */
namespace ZalteVex.Model
{
    public  class FindFireInfo
    {
        private string _account;

        public string account
        {
            get { return _account; }
            set { _account = value; }
        }
        private string _place;

        public string place
        {
            get { return _place; }
            set { _place = value; }
        }
        /// <summary>
        /// Ints default to 0, so an unset range, size or type reads as 0 rather than missing.
        /// </summary>
        private int _range;

        public int range
        {
            get { return _range; }
            set { _range = value; }
        }
        private int _size;

        public int size
        {
            get { return _size; }
            set { _size = value; }
        }
        private int _type;

        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Doubles default to 0, so an unset position reads as 0,0.
        /// </summary>
        private double _latitude;

        public double latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }
        private double _longitude;

        public double longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
        /// <summary>
        /// time is a string, so its format is whatever the caller supplies.
        /// </summary>
        private string _time;

        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        private string _filename;

        public string filename
        {
            get { return _filename; }
            set { _filename = value; }
        }
    }
}
