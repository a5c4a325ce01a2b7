/*
 * Holds the details of one alarm as settable properties with no logic: device and channel
 * identifiers, alarm code, state, type, grade, picture data, date, free text and attached lists.
 * Only channelSeq and unitType are int and default to 0, while every other member starts null.
 * Dates, sizes and grades are kept as raw strings, so any parsing or comparison falls to the
 * caller.
 */
using ZalteVex.Model.DSS.Xmpp;
using System.Collections.Generic;

namespace ZalteVex.Model.DSS.Alarm
{
    public class AlarmMessageInfo
    {
        private string _deviceCode;

        public string deviceCode
        {
            get { return _deviceCode; }
            set { _deviceCode = value; }
        }


        /// <summary>
        /// An unset value reads as 0, the same as a real 0; ChannelsItem.channelSeq in the device
        /// response is also an int.
        /// </summary>
        private int _channelSeq;

        public int channelSeq
        {
            get { return _channelSeq; }
            set { _channelSeq = value; }
        }


        /// <summary>
        /// This is an int here, while UnitsItem.unitType in the device response is a string, so
        /// comparing the two needs a conversion.
        /// </summary>
        private int _unitType;

        public int unitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }


        private string _nodeType;

        public string nodeType
        {
            get { return _nodeType; }
            set { _nodeType = value; }
        }


        private string _nodeCode;

        public string nodeCode
        {
            get { return _nodeCode; }
            set { _nodeCode = value; }
        }


        private string _alarmCode;

        public string alarmCode
        {
            get { return _alarmCode; }
            set { _alarmCode = value; }
        }


        private string _alarmStat;

        public string alarmStat
        {
            get { return _alarmStat; }
            set { _alarmStat = value; }
        }


        private string _alarmType;

        public string alarmType
        {
            get { return _alarmType; }
            set { _alarmType = value; }
        }


        private string _alarmGrade;

        public string alarmGrade
        {
            get { return _alarmGrade; }
            set { _alarmGrade = value; }
        }


        private string _alarmPicture;

        public string alarmPicture
        {
            get { return _alarmPicture; }
            set { _alarmPicture = value; }
        }


        /// <summary>
        /// The size is a string, not a number, so parse it before any arithmetic.
        /// </summary>
        private string _alarmPictureSize;

        public string alarmPictureSize
        {
            get { return _alarmPictureSize; }
            set { _alarmPictureSize = value; }
        }


        /// <summary>
        /// Kept as the raw string; no format is checked or converted here.
        /// </summary>
        private string _alarmDate;

        public string alarmDate
        {
            get { return _alarmDate; }
            set { _alarmDate = value; }
        }


        private string _memo;

        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }


        /// <summary>
        /// This is the plain-string form, and fireInfoExtObj below holds a list of FireInfoExt;
        /// nothing in this class keeps the two in step.
        /// </summary>
        private string _fireInfoExt;

        public string fireInfoExt
        {
            get { return _fireInfoExt; }
            set { _fireInfoExt = value; }
        }


        private string _screenNum;

        public string screenNum
        {
            get { return _screenNum; }
            set { _screenNum = value; }
        }


        /// <summary>
        /// LinkVideoChannelsItem comes from the imported Xmpp namespace; the list is null until
        /// assigned, so check before iterating.
        /// </summary>
        private List<LinkVideoChannelsItem> _linkVideoChannels;

        public List<LinkVideoChannelsItem> linkVideoChannels
        {
            get { return _linkVideoChannels; }
            set { _linkVideoChannels = value; }
        }


        /// <summary>
        /// Null until assigned, and duplicates are not filtered.
        /// </summary>
        private List<int> _userIds;

        public List<int> userIds
        {
            get { return _userIds; }
            set { _userIds = value; }
        }


        private string _alarmSourceName;

        public string alarmSourceName
        {
            get { return _alarmSourceName; }
            set { _alarmSourceName = value; }
        }


        private List<FireInfoExt> _fireInfoExtObj;

        public List<FireInfoExt> fireInfoExtObj
        {
            get { return _fireInfoExtObj; }
            set { _fireInfoExtObj = value; }
        }
    }
}
