namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// 无线电台站
    /// </summary>
    public class FireRadiostation
    {
        /// <summary>
        /// One radio station record. Frequencies and power are kept as free text, not numbers, so
        /// units and formatting stay as supplied and cannot be compared numerically without
        /// parsing. Only height is numeric. Longitude and Latitude are capitalised while the rest
        /// are lower-case, matching the incoming field names.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 电台名称
        /// </summary>
		public string name { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string address { get; set; }
        /// <summary>
        /// 行政区划代码
        /// </summary>
        public string pac { get; set; }
        /// <summary>
        /// 负责人
        /// </summary>
        public string manager { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 使用/归属单位
        /// </summary>
        public string units { get; set; }
        /// <summary>
        /// 无线电台执照号码
        /// </summary>
        public string number_radio { get; set; }
        /// <summary>
        /// 无线电台执照的名称
        /// </summary>
        public string name_radio { get; set; }
        /// <summary>
        /// 电台类别
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 使用业务种类编码
        /// </summary>
        public string coding { get; set; }
        /// <summary>
        /// 接收频率
        /// </summary>
        public string receive_frequency { get; set; }
        /// <summary>
        /// 发射频率
        /// </summary>
        public string launch_frequency { get; set; }
        /// <summary>
        /// 发射功率
        /// </summary>
        public string power { get; set; }
        /// <summary>
        /// 架设高度
        /// </summary>
        public double height { get; set; }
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
        /// 状态
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 建设年代
        /// </summary>
        public string build_year { get; set; }
    }
}
