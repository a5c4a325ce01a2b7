/*
 * Wraps a result code and a brigade list in one envelope: FirePBrigadeResultInfo holds a Result
 * and a FirePBrigadeResponse, whose List holds FirePBrigadeInfo records. Each property is a plain
 * get/set over a private field, with no checks or conversions. FireTBrigadeInfo inherits
 * FirePBrigadeInfo unchanged, so any member added or renamed here also changes the other brigade
 * record.
 */
using System.Collections.Generic;

namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// 专职消防队返回值根对象
    /// </summary>
    public class FirePBrigadeResultInfo
    {
        private Result _result;
        /// <summary>
        /// 返回代码
        /// </summary>
        public Result Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Stays null until assigned, so reading Response.List on a fresh envelope throws unless
        /// Response is checked first.
        /// </summary>
        private FirePBrigadeResponse _response;
        /// <summary>
        /// Response对象
        /// </summary>
        public FirePBrigadeResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }
    }
    /// <summary>
    /// 消防队Response对象
    /// </summary>
    public class FirePBrigadeResponse
    {
        /// <summary>
        /// No list is created by default, so List is null rather than empty until a caller assigns
        /// one.
        /// </summary>
        private List<FirePBrigadeInfo> _list;
        /// <summary>
        /// 消防队信息列表
        /// </summary>
        public List<FirePBrigadeInfo> List
        {
            get { return _list; }
            set { _list = value; }
        }
    }
    /// <summary>
    /// 消防队信息
    /// </summary>
    public class FirePBrigadeInfo
    {
        /// <summary>
        /// Holds 0 when never assigned, so a record with id 0 may simply have had no id set.
        /// </summary>
        private int _id;
        /// <summary>
        /// 队站ID
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Kept as a string, so any leading zeros in the division code are preserved.
        /// </summary>
        private string _pac;
        /// <summary>
        /// 行政区划代码
        /// </summary>
        public string pac
        {
            get { return _pac; }
            set { _pac = value; }
        }

        private string _name;
        /// <summary>
        /// 队站名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _address;
        /// <summary>
        /// 地址
        /// </summary>
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        private string _phone;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        private string _leader;
        /// <summary>
        /// 队站负责人
        /// </summary>
        public string leader
        {
            get { return _leader; }
            set { _leader = value; }
        }

        /// <summary>
        /// Both coordinates default to 0.0, so a record that was never given a position reads as
        /// the point 0,0 rather than as missing.
        /// </summary>
        private double _longitude;
        /// <summary>
        /// 所在地点经度
        /// </summary>
        public double longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        private double _latitude;
        /// <summary>
        /// 所在地点纬度
        /// </summary>
        public double latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        /// <summary>
        /// An int that defaults to 0; nothing here rejects negative counts.
        /// </summary>
        private int _numPeople;
        /// <summary>
        /// 消防队员人数
        /// </summary>
        public int numPeople
        {
            get { return _numPeople; }
            set { _numPeople = value; }
        }

        /// <summary>
        /// Times are kept as strings with no parsing or format check, so comparing or sorting them
        /// depends on whatever text was stored.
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
        /// 创建人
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
        /// 修改人
        /// </summary>
        public string modifyPerson
        {
            get { return _modifyPerson; }
            set { _modifyPerson = value; }
        }

        /// <summary>
        /// 多媒体统一资源表述符
        /// </summary>
        public string media_url;
    }
}
