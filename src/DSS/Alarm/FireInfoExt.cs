/*
 * Defines the structured extension data an alarm can carry in AlarmMessageInfo.fireInfoExtObj: a
 * GPS point, altitude, temperature, distance, preset id, temperature unit, a bounding box and a
 * PTZ position. FireInfoExt composes the three small classes, each a plain integer holder with no
 * validation. Nested objects start null and integers start 0, so readers must null-check
 * GPS_POINT, stuBoundingBox and stuPTZPosition before reading their fields.
 */
namespace ZalteVex.Model.DSS.Alarm
{
    /// <summary>
    /// Both coordinates are plain ints with no range check, and their scale is not defined here.
    /// </summary>
    public class GPS_POINT
    {
        private int _latitude;

        public int dwLatidude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        private int _longitude;

        public int dwLongitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
    }

    /// <summary>
    /// The four edge values are stored as given; nothing enforces nLeft ≤ nRight or any order
    /// between nTop and nBottom.
    /// </summary>
    public class StuBoundingBox
    {

        private int _bottom;

        public int nBottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }

        private int _left;

        public int nLeft
        {
            get { return _left; }
            set { _left = value; }
        }

        private int _right;

        public int nRight
        {
            get { return _right; }
            set { _right = value; }
        }

        private int _top;

        public int nTop
        {
            get { return _top; }
            set { _top = value; }
        }
    }

    /// <summary>
    /// X, Y and zoom are unvalidated ints, all 0 until set.
    /// </summary>
    public class StuPTZPosition
    {
        private int _positionX;

        public int nPositionX
        {
            get { return _positionX; }
            set { _positionX = value; }
        }

        private int _positionY;

        public int nPositionY
        {
            get { return _positionY; }
            set { _positionY = value; }
        }

        private int _zoom;

        public int nZoom
        {
            get { return _zoom; }
            set { _zoom = value; }
        }
    }
    public class FireInfoExt
    {

        private GPS_POINT _gpsPoint;

        /// <summary>
        /// The property shares its type's name; C# resolves GPS_POINT by context, so inside this
        /// class the name can mean either the property or the type.
        /// </summary>
        public GPS_POINT GPS_POINT
        {
            get { return _gpsPoint; }
            set { _gpsPoint = value; }
        }
        private int _altitude;

        public int fAltitude
        {
            get { return _altitude; }
            set { _altitude = value; }
        }

        private int _temperature;

        public int fTemperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }

        private int _distance;

        public int nDistance
        {
            get { return _distance; }
            set { _distance = value; }
        }

        private int _presetId;

        public int nPresetId
        {
            get { return _presetId; }
            set { _presetId = value; }
        }

        /// <summary>
        /// fTemperature is not converted between units anywhere here, so read it together with this
        /// value.
        /// </summary>
        private int _temperatureUnit;

        public int nTemperatureUnit
        {
            get { return _temperatureUnit; }
            set { _temperatureUnit = value; }
        }

        private StuBoundingBox _boundingBox;

        public StuBoundingBox stuBoundingBox
        {
            get { return _boundingBox; }
            set { _boundingBox = value; }
        }

        private StuPTZPosition _ptzPosition;

        public StuPTZPosition stuPTZPosition
        {
            get { return _ptzPosition; }
            set { _ptzPosition = value; }
        }
    }
}
