/*
 * Holds one reported hot spot: alert number, source, position, pixel and smoke counts, duration,
 * land type, region, receive and report times, handling notes, audit fields and media links. Apart
 * from CompareTo, each member is a plain get/set over a private field. CompareTo orders hot spots
 * by parsing createTime as a date and time, which lets List.Sort and similar sorts put the oldest
 * record first; the other time strings play no part in ordering.
 */
using System;

namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// @Name FireHotInfo
    /// @Desc 火点对象表
    /// </summary>
    public class FireHotInfo : IComparable
    {
        /// <summary>
        /// Backing field for id; id is an int here while the alert number no is a separate string.
        /// </summary>
        private int _id;
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _no;
        /// <summary>
        /// 报警编号
        /// </summary>
        public string no
        {
            get { return _no; }
            set { _no = value; }
        }
        /// <summary>
        /// Source kept as text; nothing here restricts it to known satellites.
        /// </summary>
        private string _satellite;
        /// <summary>
        /// 火点来源（卫星类型）
        /// </summary>
        public string satellite
        {
            get { return _satellite; }
            set { _satellite = value; }
        }
        /// <summary>
        /// Longitude and latitude are lowercase here, matching FireDocumentInfo, and both default
        /// to 0 when never set.
        /// </summary>
        private double _longitude;
        /// <summary>
        /// 经度
        /// </summary>
        public double longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
        private double _latitude;
        /// <summary>
        /// 纬度
        /// </summary>
        public double latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }
        /// <summary>
        /// Pixel count, smoke count and duration are ints, so each starts at 0 and cannot hold a
        /// fractional value.
        /// </summary>
        private int _pixels;
        /// <summary>
        /// 像元数
        /// </summary>
        public int pixels
        {
            get { return _pixels; }
            set { _pixels = value; }
        }
        private int _smoke;
        /// <summary>
        /// 烟数
        /// </summary>
        public int smoke
        {
            get { return _smoke; }
            set { _smoke = value; }
        }
        private int _continuous;
        /// <summary>
        /// 持续时间
        /// </summary>
        public int continuous
        {
            get { return _continuous; }
            set { _continuous = value; }
        }
        private string _landType;
        /// <summary>
        /// 土地类型
        /// </summary>
        public string landType
        {
            get { return _landType; }
            set { _landType = value; }
        }
        private string _province;
        /// <summary>
        /// 省
        /// </summary>
        public string province
        {
            get { return _province; }
            set { _province = value; }
        }
        private string _county;
        /// <summary>
        /// 区
        /// </summary>
        public string county
        {
            get { return _county; }
            set { _county = value; }
        }
        private string _pac;
        /// <summary>
        /// 乡/镇
        /// </summary>
        public string pac
        {
            get { return _pac; }
            set { _pac = value; }
        }
        /// <summary>
        /// Receive and report times are strings that are never parsed in this class; only
        /// createTime takes part in ordering.
        /// </summary>
        private string _receiptTime;
        /// <summary>
        /// 接收时间
        /// </summary>
        public string receiptTime
        {
            get { return _receiptTime; }
            set { _receiptTime = value; }
        }
        /// <summary>
        /// Kind of hot spot stored as an int; this class defines no mapping between numbers and
        /// kinds, so callers must agree on it.
        /// </summary>
        private int _type;
        /// <summary>
        /// 火点类型（实时疑似，实时可靠，预报）
        /// </summary>
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _note;
        /// <summary>
        /// 备注
        /// </summary>
        public string note
        {
            get { return _note; }
            set { _note = value; }
        }
        private string _reporter;
        /// <summary>
        /// 上报人员
        /// </summary>
        public string reporter
        {
            get { return _reporter; }
            set { _reporter = value; }
        }
        private string _reportTime;
        /// <summary>
        /// 上报时间
        /// </summary>
        public string reportTime
        {
            get { return _reportTime; }
            set { _reportTime = value; }
        }
        private string _opinion;
        /// <summary>
        /// 处理意见
        /// </summary>
        public string opinion
        {
            get { return _opinion; }
            set { _opinion = value; }
        }
        private string _duty;
        /// <summary>
        /// 责任人
        /// </summary>
        public string duty
        {
            get { return _duty; }
            set { _duty = value; }
        }
        /// <summary>
        /// Must hold text that Convert.ToDateTime can parse under the current culture, or CompareTo
        /// throws; a null value parses as DateTime.MinValue and so sorts first.
        /// </summary>
        private string _createTime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }
        private string _createPerson;
        /// <summary>
        /// 创建者
        /// </summary>
        public string createPerson
        {
            get { return _createPerson; }
            set { _createPerson = value; }
        }
        private string _modifyTime;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string modifyTime
        {
            get { return _modifyTime; }
            set { _modifyTime = value; }
        }
        private string _modifyPerson;
        /// <summary>
        /// 修改者
        /// </summary>
        public string modifyPerson
        {
            get { return _modifyPerson; }
            set { _modifyPerson = value; }
        }
        /// <summary>
        /// Media link kept as a property here, unlike the public media_url field in the other
        /// record classes.
        /// </summary>
        private string _mediaUrl;

        public string mediaUrl
        {
            get { return _mediaUrl; }
            set { _mediaUrl = value; }
        }
        private string _captureUrl;

        public string captureUrl
        {
            get { return _captureUrl; }
            set { _captureUrl = value; }
        }

        /// <summary>
        /// Compares this hot spot to another by creation time, giving a negative number when this
        /// one was created earlier, zero at the same moment and positive when later; both
        /// createTime strings are parsed on every call.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 0;
            try
            {
                // A null argument passes this cast but then fails on Hot.createTime, and an object
                // of another type fails the cast itself; both end in the catch below.
                FireHotInfo Hot = (FireHotInfo)obj;
                // Example: if this record was created an hour before the other, the parsed
                // DateTime values compare as less and result is negative, so this record sorts
                // ahead.
                result = Convert.ToDateTime(createTime).CompareTo(Convert.ToDateTime(Hot.createTime));
                if (result == 0)
                {
                    if (Convert.ToDateTime(createTime) > Convert.ToDateTime(Hot.createTime))
                    {
                        result = 1;
                    }
                    else if (Convert.ToDateTime(createTime) < Convert.ToDateTime(Hot.createTime))
                    {
                        result = -1;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any failure, whether a bad cast, a null argument or an unparsable time, is
                // rethrown as a plain Exception with the original kept as InnerException, so
                // callers must look there for the specific cause.
                throw new Exception("比较异常", ex);
            }
        }
        /// <summary>
        /// Address and town are separate from province, county and pac and are not filled from
        /// them.
        /// </summary>
        private string _address;


        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        private string _town;

        public string town
        {
            get { return _town; }
            set { _town = value; }
        }
    }
}
