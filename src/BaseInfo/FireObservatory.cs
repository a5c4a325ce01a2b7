namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// Plain data record for one weather observation station. Property names are lower-case and
    /// snake_case except Longitude and Latitude, which keeps them aligned with the incoming field
    /// names; renaming any of them would stop a name-matched deserializer from filling it.
    /// media_url is a public field, not a property, so tools that bind or serialize properties only
    /// will skip it. Timestamps are kept as strings exactly as received, with no parsing.
    /// </summary>
    public class FireObservatory
    {
        /// <summary>
        /// pk_firehouse_id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 气象台（站）名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string address { get; set; }
        /// <summary>
        /// 城市区划代码
        /// </summary>
        public string pac { get; set; }
        /// <summary>
        /// 负责人
        /// </summary>
        public string manager { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { set; get; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { set; get; }
        /// <summary>
        /// 隶属关系
        /// </summary>
        public string belong { get; set; }
        /// <summary>
        /// 气象台（站）面积
        /// </summary>
        public double observatory_area { get; set; }
        /// <summary>
        /// 建筑结构
        /// </summary>
        public string structure { get; set; }
        /// <summary>
        /// 监测设备
        /// </summary>
        public string monitoring_equipment { get; set; }
        /// <summary>
        /// 通信设备
        /// </summary>
        public string communication_equipment { get; set; }
        /// <summary>
        /// 观测盲区面积
        /// </summary>
        public double blind_area { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string create_time { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string create_person { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string modify_time { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        public string modify_person { get; set; }
        /// <summary>
        /// 气象台（站）类型
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 气象台（站）状态
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 建筑面积
        /// </summary>
        public double build_area { get; set; }
        /// <summary>
        /// 建筑年代
        /// </summary>
        public string build_year { get; set; }
        /// <summary>
        /// 建设单位
        /// </summary>
        public string build_unit { get; set; }
        /// <summary>
        /// 气象观测图片
        /// </summary>
        public string media_url;
    }
}
