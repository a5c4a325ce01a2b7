/*
 * Holds a remote monitoring point: descriptive text, a position, a device id and two independent
 * connection sets, ip1 through password1 and ip2 through password2. It also keeps placement
 * values, audit fields as strings, calibration data, online state and a linked device item. Most
 * properties are one-to-one wrappers over a private field with no checks. The exception is
 * ShowPosition, which is recomputed from RemoteType on every read. Several fields start with
 * initial values that the constructors do not override, so those values stay until a property is
 * set.
 */
using ZalteVex.Model.DSS.Response;
using ZalteVex.Utility;
using System;
using System.Collections.Generic;

namespace ZalteVex.Model
{
    /// <summary>
    /// 监控点信息
    /// </summary>
    public class RemoteMonitoringInfo
    {
        #region  private menber
        /// <summary>
        /// Initial values: view angle 60, view radius 10, RemoteType "0", BrandType 0 and Online
        /// false; neither constructor changes them.
        /// </summary>
        private double viewAngle = 60;
        private double viewRadius = 10;
        /// <summary>
        /// A string code; ShowPosition compares it with "1" exactly, so any other text, such as "1
        /// " with a trailing space, counts as not "1".
        /// </summary>
        private string remoteType = "0";
        private int _id;
        private string _name;
        private string _address;
        private string _manager;
        private string _phone;
        private double _longitude;
        private double _latitude;
        private string _county;
        private string _deviceId;
        /// <summary>
        /// First connection set; its values are separate fields, and nothing ties them to the
        /// second set or checks the port range.
        /// </summary>
        private string _ip1;
        private int _port1;
        private int _channel1;
        private string _user1;
        private string _password1;

        /// <summary>
        /// Second connection set, stored and exposed the same way as the first.
        /// </summary>
        private string _ip2;
        private int _port2;
        private int _channel2;
        private string _user2;
        private string _password2;

        /// <summary>
        /// The image is a string here, unlike the object-typed image in MonitoringInfo.
        /// </summary>
        private string _image;
        private double _height;
        private double _elevation;
        private double _horizontalOffSet;
        private double _verticalOffSet;
        /// <summary>
        /// Audit times are strings, so no parsing or format check happens in this class.
        /// </summary>
        private string _createTime;
        private string _createPerson;
        private string _modifyTime;
        private string _modifyPerson;

        /// <summary>
        /// Adjust, the text, and AdjustObj, the list of MonitorAdjustItem, are separate fields.
        /// Setting one does not rebuild or clear the other, so callers must keep the two consistent
        /// themselves.
        /// </summary>
        private string adjust;

        private List<MonitorAdjustItem> adjustObj;

        private int brandType = 0;

        private bool online = false;

        /// <summary>
        /// The linked device item and the cascade identifier are plain references set by callers.
        /// </summary>
        private DevicesItem device;
        private string cascadeId;
        #endregion
        /// <summary>
        /// Last status code, 0 until assigned.
        /// </summary>
        private int _LastStatus = 0;

        /// <summary>
        /// Serves only as storage for ShowPosition; the getter rewrites it on every read, so its
        /// initial true never decides what is returned.
        /// </summary>
        private bool showPosition = true;

        #region  Construactors

        public RemoteMonitoringInfo()
        {
        }

        /// <summary>
        /// Parameters share the fields' underscore names, so each assignment needs "this." to reach
        /// the field; without it the parameter would be assigned to itself. There is no county
        /// parameter, so _county stays null. The view, type, brand, adjust, online, device and
        /// status fields keep their initial values.
        /// </summary>
        public RemoteMonitoringInfo(int _id, string _name, string _address, string _manager, string _phone, double _longitude, double _latitude, string _deviceId, string _ip1, int _port1, int _channel1, string _user1, string _password1, string _ip2, int _port2, int _channel2, string _user2, string _password2, Object image, double _height, double _elevation, double _horizontalOffSet, double _verticalOffSet, string _createTime, string _createPerson, string _modifyTime, string _modifyPerson)
        {
            this._id = _id;
            this._name = _name;
            this._address = _address;
            this._manager = _manager;
            this._phone = _phone;
            this._longitude = _longitude;
            this._latitude = _latitude;
            this._deviceId = _deviceId;
            this._ip1 = _ip1;
            this._port1 = _port1;
            this._channel1 = _channel1;
            this._user1 = _user1;
            this._password1 = _password1;

            this._ip2 = _ip2;
            this._port2 = _port2;
            this._channel2 = _channel2;
            this._user2 = _user2;
            this._password2 = _password2;

            this._height = _height;
            this._elevation = _elevation;
            this._horizontalOffSet = _horizontalOffSet;
            this._verticalOffSet = _verticalOffSet;
            this._createTime = _createTime;
            this._createPerson = _createPerson;
            this._modifyTime = _modifyTime;
            this._modifyPerson = _modifyPerson;
        }
        #endregion

        #region Public Properties

        public double ViewAngle
        {
            get
            {
                return viewAngle;
            }

            set
            {
                viewAngle = value;
            }
        }

        public double ViewRadius
        {
            get
            {
                return viewRadius;
            }

            set
            {
                viewRadius = value;
            }
        }

        public string RemoteType
        {
            get
            {
                return remoteType;
            }

            set
            {
                remoteType = value;
            }
        }

        public int BrandType
        {
            get
            {
                return brandType;
            }

            set
            {
                brandType = value;
            }
        }

        public string Adjust { get => adjust; set => adjust = value; }
        public List<MonitorAdjustItem> AdjustObj { get => adjustObj; set => adjustObj = value; }

        public bool Online
        {
            get
            {
                return online;
            }

            set
            {
                online = value;
            }
        }

        /// <summary>
        /// Device is only stored here; Online is a separate flag and is not derived from it.
        /// </summary>
        public DevicesItem Device { get => device; set => device = value; }
        public string CascadeId { get => cascadeId; set => cascadeId = value; }

        /// <summary>
        /// There is no separate Id property, so this lower-case property is the only accessor for
        /// _id.
        /// </summary>
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public string address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
            }
        }
        public string manager
        {
            get
            {
                return _manager;
            }
            set
            {
                _manager = value;
            }
        }
        public string phone
        {
            get
            {
                return _phone;
            }
            set
            {
                _phone = value;
            }
        }
        public double longitude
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
        public double latitude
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
        public string deviceId
        {
            get
            {
                return _deviceId;
            }
            set
            {
                _deviceId = value;
            }
        }
        public string ip1
        {
            get
            {
                return _ip1;
            }
            set
            {
                _ip1 = value;
            }
        }
        public int port1
        {
            get
            {
                return _port1;
            }
            set
            {
                _port1 = value;
            }
        }
        public int channel1
        {
            get
            {
                return _channel1;
            }
            set
            {
                _channel1 = value;
            }
        }
        public string user1
        {
            get
            {
                return _user1;
            }
            set
            {
                _user1 = value;
            }
        }
        public string password1
        {
            get
            {
                return _password1;
            }
            set
            {
                _password1 = value;
            }
        }


        public string ip2
        {
            get
            {
                return _ip2;
            }
            set
            {
                _ip2 = value;
            }
        }
        public int port2
        {
            get
            {
                return _port2;
            }
            set
            {
                _port2 = value;
            }
        }
        public int channel2
        {
            get
            {
                return _channel2;
            }
            set
            {
                _channel2 = value;
            }
        }
        public string user2
        {
            get
            {
                return _user2;
            }
            set
            {
                _user2 = value;
            }
        }
        public string password2
        {
            get
            {
                return _password2;
            }
            set
            {
                _password2 = value;
            }
        }
        public string image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
            }
        }
        public double height
        {
            get
            {
                return _height;
            }

            set
            {
                _height = value;
            }
        }

        public double elevation
        {
            get
            {
                return _elevation;
            }

            set
            {
                _elevation = value;
            }
        }

        public double horizontalOffSet
        {
            get
            {
                return _horizontalOffSet;
            }

            set
            {
                _horizontalOffSet = value;
            }
        }

        public double verticalOffSet
        {
            get
            {
                return _verticalOffSet;
            }

            set
            {
                _verticalOffSet = value;
            }
        }
        public string createTime
        {
            get
            {
                return _createTime;
            }
            set
            {
                _createTime = value;
            }
        }
        public string createPerson
        {
            get
            {
                return _createPerson;
            }
            set
            {
                _createPerson = value;
            }
        }
        public string modifyTime
        {
            get
            {
                return _modifyTime;
            }
            set
            {
                _modifyTime = value;
            }
        }
        public string modifyPerson
        {
            get
            {
                return _modifyPerson;
            }
            set
            {
                _modifyPerson = value;
            }
        }

        /// <summary>
        /// A plain int; nothing in this class updates it when Online or Device changes.
        /// </summary>
        public int LastStatus
        {
            get
            {
                return _LastStatus;
            }

            set
            {
                _LastStatus = value;
            }
        }

        /// <summary>
        /// Read-only and derived: each read sets showPosition to false when RemoteType is exactly
        /// "1" and to true for anything else, including the default "0" and null. For example,
        /// RemoteType "1" gives false and RemoteType "2" gives true. With no setter, the only way
        /// to change the result is to change RemoteType.
        /// </summary>
        public bool ShowPosition {
            get {
                showPosition = this.RemoteType == "1" ? false : true;
                return showPosition;
            }
        }
        #endregion
    }
}
