/*
 * Models a fire hazard site and the reply that carries a list of them. FireDangerousFacilitiesInfo
 * keeps each value in a private field behind a plain get/set property, with no validation or
 * derived values, except media_url, which is a public field. FireDangerousFacilitiesResultInfo
 * pairs a Result status object with a FireDangerousFacilitiesResponse that wraps the list of
 * sites. The classes only carry values; filling and reading them happens elsewhere.
 */
#region Using Directives

using System.Collections.Generic;

using ZalteVex.Framework;

#endregion

namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// 火灾危险源信息
    /// </summary>
    public class FireDangerousFacilitiesInfo
    {
        #region 属性

        /// <summary>
        /// Each property below passes values straight through to its backing field, so nulls and
        /// empty strings are stored unchanged.
        /// </summary>
        private int _id;
        /// <summary>
        /// 火灾危险源编号
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _pac;
        /// <summary>
        /// 火灾危险源所管辖的区域
        /// </summary>
        public string pac
        {
            get { return _pac; }
            set { _pac = value; }
        }

        private string _name;
        /// <summary>
        /// 火灾危险源名称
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

        /// <summary>
        /// The manager value is a free-text string, stored as given.
        /// </summary>
        private string _manager;
        /// <summary>
        /// 单位
        /// </summary>
        public string manager
        {
            get { return _manager; }
            set { _manager = value; }
        }

        private string _phone;
        /// <summary>
        /// 联系方式
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// Both coordinates default to 0, so an unset position cannot be told apart from a real
        /// point at 0,0.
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
        /// Hazard type is free text rather than a fixed set of values, so any string is accepted.
        /// </summary>
        private string _type;
        /// <summary>
        /// 危险类型
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _content;
        /// <summary>
        /// 描述
        /// </summary>
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// The timestamps stay as unparsed strings in whatever format the source supplies.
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
        /// 最后修改时间
        /// </summary>
        public string modifyTime
        {
            get { return _modifyTime; }
            set { _modifyTime = value; }
        }

        private string _modifyPerson;
        /// <summary>
        /// 最后修改者
        /// </summary>
        public string modifyPerson
        {
            get { return _modifyPerson; }
            set { _modifyPerson = value; }
        }

        #endregion


        /// <summary>
        /// A public field rather than a property, unlike every other value in this class; it holds
        /// the media path text as given.
        /// </summary>
        public string media_url;
    }


    /// <summary>
    /// 火灾危险源返回结果类
    /// </summary>
    public class FireDangerousFacilitiesResultInfo
    {
        /// <summary>
        /// 结果
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// 响应
        /// </summary>
        public FireDangerousFacilitiesResponse Response { get; set; }
    }


    /// <summary>
    /// Wraps the returned hazard sites; List stays null until assigned, so check it before use.
    /// </summary>
    public class FireDangerousFacilitiesResponse
    {
        /// <summary>
        /// 火灾危险源实体类
        /// </summary>
        public List<FireDangerousFacilitiesInfo> List { get; set; }
    }
}
