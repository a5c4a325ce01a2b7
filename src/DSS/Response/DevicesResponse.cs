/*
 * Models a device-list reply as nested lists: DevicesResponse wraps DevicesData in the
 * BaseResponse envelope, DevicesData holds the devices, each DevicesItem holds its units, and each
 * UnitsItem holds its channels. Reaching one channel means walking
 * data.devices[i].units[j].channels[k], and every level, data included, may be null because
 * nothing here creates the lists. Apart from channelSeq, all values are strings, ports and flags
 * included, so callers parse them where numbers or booleans are needed.
 */
using System.Collections.Generic;

namespace ZalteVex.Model.DSS.Response
{
    /// <summary>
    /// Adds no members; it fixes T to DevicesData, so code, desc and data come from BaseResponse.
    /// </summary>
    public class DevicesResponse:BaseResponse<DevicesData>
    {
      
    }

    /// <summary>
    /// Only a wrapper around the device list; devices is null until assigned.
    /// </summary>
    public class DevicesData
    {
        private List<DevicesItem> _devices;

        public List<DevicesItem> devices
        {
            get { return _devices; }
            set { _devices = value; }
        }
    }

    /// <summary>
    /// One device's identity, network endpoints, login fields and unit list, all settable strings
    /// except units, with no checks or defaults.
    /// </summary>
    public class DevicesItem
    {
        private string _code;

        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _category;

        public string category
        {
            get { return _category; }
            set { _category = value; }
        }

        private string _type;

        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _model;

        public string model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// A free-form string with no set of allowed values defined here; offlineReason below is
        /// independent of it.
        /// </summary>
        private string _status;

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _offlineReason;

        public string offlineReason
        {
            get { return _offlineReason; }
            set { _offlineReason = value; }
        }

        private string _manufacturer;

        public string manufacturer
        {
            get { return _manufacturer; }
            set { _manufacturer = value; }
        }

        private string _deviceIp;

        public string deviceIp
        {
            get { return _deviceIp; }
            set { _deviceIp = value; }
        }

        /// <summary>
        /// Ports are strings, and int.Parse throws on null, empty or non-numeric text, so use
        /// TryParse or check first: "80" parses to 80, while "" fails.
        /// </summary>
        private string _devicePort;

        public string devicePort
        {
            get { return _devicePort; }
            set { _devicePort = value; }
        }

        /// <summary>
        /// The proxy address and port are kept apart from deviceIp and devicePort, and nothing here
        /// picks which pair a caller should use.
        /// </summary>
        private string _proxyIp;

        public string proxyIp
        {
            get { return _proxyIp; }
            set { _proxyIp = value; }
        }

        private string _proxyPort;

        public string proxyPort
        {
            get { return _proxyPort; }
            set { _proxyPort = value; }
        }

        private string _userName;

        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        private string _password;

        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        private string _callNumber;

        public string callNumber
        {
            get { return _callNumber; }
            set { _callNumber = value; }
        }

        private string _loginType;

        public string loginType
        {
            get { return _loginType; }
            set { _loginType = value; }
        }

        private string _orgCode;

        public string orgCode
        {
            get { return _orgCode; }
            set { _orgCode = value; }
        }

        /// <summary>
        /// Null until assigned; code walking units should treat null and an empty list alike.
        /// </summary>
        private List<UnitsItem> _units;

        public List<UnitsItem> units
        {
            get { return _units; }
            set { _units = value; }
        }

        /// <summary>
        /// These flag-like values are strings, so compare text rather than booleans; no accepted
        /// spellings are fixed here.
        /// </summary>
        private string _unitEnable;

        public string unitEnable
        {
            get { return _unitEnable; }
            set { _unitEnable = value; }
        }

        private string _buildingEnable;

        public string buildingEnable
        {
            get { return _buildingEnable; }
            set { _buildingEnable = value; }
        }

        /// <summary>
        /// ChannelsItem also has a domainId; the two are separate values, and nothing here keeps
        /// them equal.
        /// </summary>
        private string _domainId;

        public string domainId
        {
            get { return _domainId; }
            set { _domainId = value; }
        }

        /// <summary>
        /// Kept as raw text; no date format is parsed or checked.
        /// </summary>
        private string _modifyTime;

        public string modifyTime
        {
            get { return _modifyTime; }
            set { _modifyTime = value; }
        }
    }
    /// <summary>
    /// One unit of a device, with its stream settings and channel list; unitType is a string here,
    /// unlike AlarmMessageInfo.unitType, which is an int.
    /// </summary>
    public class UnitsItem
    {
        private string _unitType;

        public string unitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }


        /// <summary>
        /// unitSeq is a string, so numeric ordering needs parsing first: as text, "10" sorts before
        /// "9".
        /// </summary>
        private string _unitSeq;

        public string unitSeq
        {
            get { return _unitSeq; }
            set { _unitSeq = value; }
        }

        private string _assistStream;

        public string assistStream
        {
            get { return _assistStream; }
            set { _assistStream = value; }
        }

        private string _zeroChnEncode;

        public string zeroChnEncode
        {
            get { return _zeroChnEncode; }
            set { _zeroChnEncode = value; }
        }
        private string _streamType;

        public string streamType
        {
            get { return _streamType; }
            set { _streamType = value; }
        }
        private string _ssServiceId;

        public string ssServiceId
        {
            get { return _ssServiceId; }
            set { _ssServiceId = value; }
        }

        /// <summary>
        /// Null until assigned, like the lists above.
        /// </summary>
        private List<ChannelsItem> _channels;

        public List<ChannelsItem> channels
        {
            get { return _channels; }
            set { _channels = value; }
        }
    }

    /// <summary>
    /// One channel of a unit; channelSeq is the only int and defaults to 0, while every other field
    /// starts null.
    /// </summary>
    public class ChannelsItem
    {
        private string _channelCode;

        public string channelCode
        {
            get { return _channelCode; }
            set { _channelCode = value; }
        }

        private string _channelName;

        public string channelName
        {
            get { return _channelName; }
            set { _channelName = value; }
        }

        /// <summary>
        /// An int, the same type as AlarmMessageInfo.channelSeq, so the two compare without
        /// conversion.
        /// </summary>
        private int _channelSeq;

        public int channelSeq
        {
            get { return _channelSeq; }
            set { _channelSeq = value; }
        }

        private string _status;

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _cameraType;

        public string cameraType
        {
            get { return _cameraType; }
            set { _cameraType = value; }
        }

        private string _channelType;

        public string channelType
        {
            get { return _channelType; }
            set { _channelType = value; }
        }

        /// <summary>
        /// cameraFunctions, faceFunctions and capability are opaque strings; any flags or lists
        /// inside them are left for callers to parse.
        /// </summary>
        private string _cameraFunctions;

        public string cameraFunctions
        {
            get { return _cameraFunctions; }
            set { _cameraFunctions = value; }
        }

        private string _forPeopleCount;

        public string forPeopleCount
        {
            get { return _forPeopleCount; }
            set { _forPeopleCount = value; }
        }

        private string _faceFunctions;

        public string faceFunctions
        {
            get { return _faceFunctions; }
            set { _faceFunctions = value; }
        }

        private string _db33Code;

        public string db33Code
        {
            get { return _db33Code; }
            set { _db33Code = value; }
        }

        private string _intelliState;

        public string intelliState
        {
            get { return _intelliState; }
            set { _intelliState = value; }
        }

        private string _targetDetection;

        public string targetDetection
        {
            get { return _targetDetection; }
            set { _targetDetection = value; }
        }

        private string _capability;

        public string capability
        {
            get { return _capability; }
            set { _capability = value; }
        }

        private string _domainId;

        public string domainId
        {
            get { return _domainId; }
            set { _domainId = value; }
        }
    }
}
