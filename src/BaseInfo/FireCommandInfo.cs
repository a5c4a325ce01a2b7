/*
 * Models a fire command post and the reply that carries a list of them. FireCommandInfo keeps each
 * value in a private backing field behind a plain get/set property with no validation, except
 * media_url, which is a public field. FireCommandResultInfo pairs a Result status object with a
 * FireCommandResponse that holds the list of posts. Nothing here loads or saves data; the classes
 * only carry values between whatever fills them and whatever reads them.
 */
#region Using Directives

using System.Collections.Generic;

using ZalteVex.Framework;

#endregion

namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// 指挥部信息
    /// </summary>
    public class FireCommandInfo
    {
        #region 属性

        /// <summary>
        /// Every property below reads and writes its private field directly with no checks, so any
        /// value, null strings included, is stored exactly as given.
        /// </summary>
        private int _id;
        /// <summary>
        /// 指挥部编号
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The region value is kept as a string rather than a number, so its text, including any
        /// leading zeros, is kept exactly as supplied.
        /// </summary>
        private string _pac;
        /// <summary>
        /// 指挥部所管辖的区域
        /// </summary>
        public string pac
        {
            get { return _pac; }
            set { _pac = value; }
        }

        private string _name;
        /// <summary>
        /// 指挥部名称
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
        /// Both phone fields are plain strings with no format check.
        /// </summary>
        private string _phone;
        /// <summary>
        /// 联系方式
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        private string _director;
        /// <summary>
        /// 总指挥
        /// </summary>
        public string director
        {
            get { return _director; }
            set { _director = value; }
        }

        private string _directorPhone;
        /// <summary>
        /// 总指挥电话
        /// </summary>
        public string directorPhone
        {
            get { return _directorPhone; }
            set { _directorPhone = value; }
        }

        /// <summary>
        /// Longitude and latitude are doubles that default to 0, so a post whose position was never
        /// set looks the same as one at 0,0.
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
        /// A plain int that defaults to 0 when never set; negative values are not rejected.
        /// </summary>
        private int _numPeople;
        /// <summary>
        /// 参加人数
        /// </summary>
        public int numPeople
        {
            get { return _numPeople; }
            set { _numPeople = value; }
        }

        /// <summary>
        /// The creation and change stamps are strings and are never parsed here, so their format is
        /// whatever the source supplies.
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
        /// 图片资料路径组
        /// </summary>
        public string media_url;
    }


    /// <summary>
    /// 指挥部返回结果
    /// </summary>
    public class FireCommandResultInfo
    {
        /// <summary>
        /// 结果
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// 响应
        /// </summary>
        public FireCommandResponse Response { get; set; }
    }


    /// <summary>
    /// Wraps the returned posts; List starts null until assigned, so callers must check it before
    /// iterating.
    /// </summary>
    public class FireCommandResponse
    {
        /// <summary>
        /// 消防指挥部
        /// </summary>
        public List<FireCommandInfo> List { get; set; }
    }
}
