/*
 * Carries the details of one hotspot as text fields plus an integer fire-type code, each exposed
 * through a lower-case property that reads and writes its field directly. Every value except
 * fireType is a string, so coordinates, duration and the smoke flag arrive and leave unparsed.
 * Callers must convert them and handle empty or malformed text themselves.
 */
namespace ZalteVex.Model
{
    public class SimpleFireHotInfo
    {

        /// <summary>
        /// The record number is kept as text, so no numeric check or ordering applies to it here.
        /// </summary>
        private string _no;
        /// <summary>
        /// pixels 像元
        /// </summary>
        private string _pixels;
        /// <summary>
        /// 对应卫星平台
        /// </summary>
        private string _satellite;

        /// <summary>
        /// 持续时间（分钟）
        /// </summary>
        private string _continuous;
        /// <summary>
        /// 是否烟点
        /// </summary>
        private string _isSmoke;
        /// <summary>
        /// 植被类型
        /// </summary>
        private string _landType;
        /// <summary>
        /// 热点经度
        /// </summary>
        private string _longitude;
        /// <summary>
        /// 热点纬度
        /// </summary>
        private string _latitude;
        /// <summary>
        /// 起火点县（市）
        /// </summary>
        private string _county;

        /// <summary>
        /// 火灾类型，0:其他 1:热点 2:火警
        /// </summary>
        private int _fireType;

        public string no
        {
            get
            {
                return _no;
            }
            set
            {
                _no = value;
            }
        }
        public string pixels
        {
            get
            {
                return _pixels;
            }
            set
            {
                _pixels = value;
            }
        }
        public string satellite
        {
            get
            {
                return _satellite;
            }
            set
            {
                _satellite = value;
            }
        }


        /// <summary>
        /// Duration is kept as a string even though it counts minutes, so comparing two values as
        /// text can order them wrongly: "9" sorts after "10".
        /// </summary>
        public string continuous
        {
            get
            {
                return _continuous;
            }
            set
            {
                _continuous = value;
            }
        }
        public string isSmoke
        {
            get
            {
                return _isSmoke;
            }
            set
            {
                _isSmoke = value;
            }
        }
        public string landType
        {
            get
            {
                return _landType;
            }
            set
            {
                _landType = value;
            }
        }
        /// <summary>
        /// Coordinates are strings, unlike the double coordinates of MonitoringInfo and UserInfo; a
        /// value such as "120.5" stays text until a caller parses it.
        /// </summary>
        public string longitude
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
            }
        }
        public string latitude
        {
            get
            {
                return _latitude;
            }
            set
            {
                _latitude = value;
            }
        }
        public string county
        {
            get
            {
                return _county;
            }
            set
            {
                _county = value;
            }
        }

        /// <summary>
        /// Uses the same code set as ReportFireInfo's fireType, but the two are separate fields;
        /// nothing here copies one to the other.
        /// </summary>
        public int fireType
        {
            get
            {
                return _fireType;
            }
            set
            {
                _fireType = value;
            }
        }


    }
}
