namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// 消防物资库
    /// </summary>
    public class FireWarehouse
    {
        /// <summary>
        /// 物资库Id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 物资库名称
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
        /// 电话
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 负责人
        /// </summary>
        public string manager { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 所属类型
        /// </summary>
        public string type_id { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public int user_id { get; set; }
        /// <summary>
        /// 物资ID
        /// </summary>
        public int materials_id { get; set; }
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
        /// 实体类别
        /// </summary>
        public string category { get; set; }
        /// <summary>
        /// 功能类型
        /// </summary>
        public string function_type { get; set; }
        /// <summary>
        /// 所占面积
        /// </summary>
        public double build_area { get; set; }
        /// <summary>
        /// 云梯车数
        /// </summary>
        public int equipment1 { get; set; }
        /// <summary>
        /// 举高喷射消防车数
        /// </summary>
        public int equipment2 { get; set; }
        /// <summary>
        /// 干粉车数
        /// </summary>
        public int equipment3 { get; set; }
        /// <summary>
        /// 排烟车数
        /// </summary>
        public int equipment4 { get; set; }
        /// <summary>
        /// 器材保障车数
        /// </summary>
        public int equipment5 { get; set; }
        /// <summary>
        /// 化学事故救护车数
        /// </summary>
        public int equipment6 { get; set; }
        /// <summary>
        /// 特种水带数
        /// </summary>
        public int equipment7 { get; set; }
        /// <summary>
        /// 消防器材库数
        /// </summary>
        public int equipment8 { get; set; }
        /// <summary>
        /// 生化侦察车数
        /// </summary>
        public int equipment9 { get; set; }
        /// <summary>
        /// 远程供水车数
        /// </summary>
        public int equipment10 { get; set; }
        /// <summary>
        /// 排水抢险车数
        /// </summary>
        public int equipment11 { get; set; }
        /// <summary>
        /// 特种水罐车数
        /// </summary>
        public int equipment12 { get; set; }
        /// <summary>
        /// 液压供水车数
        /// </summary>
        public int equipment13 { get; set; }
        /// <summary>
        /// 战勤保障车数
        /// </summary>
        public int equipment14 { get; set; }
        /// <summary>
        /// 直升机机场数
        /// </summary>
        public int equipment15 { get; set; }
        /// <summary>
        /// 生活保障车数
        /// </summary>
        public int equipment16 { get; set; }
        /// <summary>
        /// 多媒体图片表numero字段之用
        /// </summary>
        public string media_url;
        /// <summary>
        /// 通信指挥车数
        /// </summary>
        public int equipment17 { get; set; }
    }
}
