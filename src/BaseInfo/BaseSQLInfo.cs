using System.Collections.Generic;

namespace ZalteVex.Model.BaseInfo
{
    #region 预警看板

    /// <summary>
    /// 预警看板信息
    /// </summary>
    public class FireWarningboards
    {
        /// <summary>
        /// id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 名称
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
        /// 多媒体文件访问路径
        /// </summary>
	public string media_url;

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
        public double Longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// 建设单位
        /// </summary>
        public string build_unit { get; set; }

        /// <summary>
        /// 建设年份
        /// </summary>
        public string build_year { get; set; }

        /// <summary>
        /// 网元归属
        /// </summary>
        public string belong { get; set; }

        /// <summary>
        /// 显示内容
        /// </summary>
        public string content { get; set; }

        /// <summary>
        /// 预警看板类型
        /// 并建设类型：MOBILE-移动式、FIXED-固定式
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string status { get; set; }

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
    }
    #endregion

    #region 气象台站

    /// <summary>
    /// 气象台站信息
    /// </summary>
    public class FireWeatherstations
    {
	/// <summary>
        /// id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 名称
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
        /// 多媒体文件访问路径
        /// </summary>
	public string media_url;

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
        public double Longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// 建设单位
        /// </summary>
        public string build_unit { get; set; }

        /// <summary>
        /// 建设年份
        /// </summary>
        public string build_year { get; set; }

        /// <summary>
        /// 访问IP
        /// </summary>
        public string ip { get; set; }

        /// <summary>
        /// 配备装置
        /// </summary>
        public string equipment { get; set; }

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
    }
    #endregion

    #region 校验结果
    /// <summary>
    /// 校验结果
    /// </summary>
    public class Result
    {
        /// <summary>
        /// 编码
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string desc { get; set; }
    }
    #endregion

    #region 物资仓库
    /// <summary>
    /// 物资仓库信息
    /// </summary>
    public class FireWarehouseResultInfo
    {
        /// <summary>
        /// 校验信息
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// 数据集合
        /// </summary>
        public FireWarehouseResponse Response { get; set; }
    }

    /// <summary>
    /// 物资仓库集合类
    /// </summary>
    public class FireWarehouseResponse
    {
        /// <summary>
        /// 数据集合
        /// </summary>
        public List<FireWarehouse> List { get; set; }
    }
    #endregion

    #region 瞭望台
    /// <summary>
    /// 瞭望台信息
    /// </summary>
    public class FireObservatoryResultInfo
    {
        /// <summary>
        /// 校验信息
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// 数据集合
        /// </summary>
        public FireObservatoryResponse Response { get; set; }
    }

    /// <summary>
    /// 瞭望台集合类
    /// </summary>
    public class FireObservatoryResponse
    {
        /// <summary>
        /// 数据集合
        /// </summary>
        public List<FireObservatory> List { get; set; }
    }
    #endregion
    #region 火险监测因子
    /// <summary>
    /// 火险监测因子信息
    /// </summary>
    public class FireHazardFactorMonitoringResultInfo
    {
        /// <summary>
        /// 校验信息
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// 数据集合
        /// </summary>
        public FireHazardFactorMonitoringResponse Response { get; set; }
    }

    /// <summary>
    /// 火险监测因子集合类
    /// </summary>
    public class FireHazardFactorMonitoringResponse
    {
        /// <summary>
        /// 数据集合
        /// </summary>
        public List<FireHazardFactorMonitoring> List { get; set; }
    }
    #endregion
    #region 广播站
    /// <summary>
    /// 广播站信息
    /// </summary>
    public class FireRadiostationResultInfo
    {
        /// <summary>
        /// 校验信息
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// 数据集合
        /// </summary>
        public FireRadiostationResponse Response { get; set; }
    }

    /// <summary>
    /// 广播站集合类
    /// </summary>
    public class FireRadiostationResponse
    {
        /// <summary>
        /// 数据集合
        /// </summary>
        public List<FireRadiostation> List { get; set; }
    }
    #endregion
    #region 防火隔离带
    /// <summary>
    /// 防火隔离带信息
    /// </summary>
    public class FireForestbeltResultInfo
    {
        /// <summary>
        /// 校验信息
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// 数据集合
        /// </summary>
        public FireForestbeltResponse Response { get; set; }
    }

    /// <summary>
    /// 防火隔离带集合类
    /// </summary>
    public class FireForestbeltResponse
    {
        /// <summary>
        /// 数据集合
        /// </summary>
        public List<FireForestbelt> List { get; set; }
    }
    #endregion
    #region 预警看板
    /// <summary>
    /// 预警看板信息
    /// </summary>
    public class FireWarningboardsResultInfo
    {
        /// <summary>
        /// 校验信息
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// 数据集合
        /// </summary>
        public FireWarningboardsResponse Response { get; set; }
    }

    /// <summary>
    /// 预警看板集合类
    /// </summary>
    public class FireWarningboardsResponse
    {
        /// <summary>
        /// 数据集合
        /// </summary>
        public List<FireWarningboards> List { get; set; }
    }
    #endregion
    #region 气象台站
    /// <summary>
    /// 气象台站信息
    /// </summary>
    public class FireWeatherstationsResultInfo
    {
        /// <summary>
        /// 校验信息
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// 数据集合
        /// </summary>
        public FireWeatherstationsResponse Response { get; set; }
    }

    /// <summary>
    /// 气象台站集合类
    /// </summary>
    public class FireWeatherstationsResponse
    {
        /// <summary>
        /// 数据集合
        /// </summary>
        public List<FireWeatherstations> List { get; set; }
    }
    #endregion
    #region 事故预案
    /// <summary>
    /// 事故预案信息
    /// </summary>
    public class DocumentResultInfo
    {
        /// <summary>
        /// 校验信息
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// 数据集合
        /// </summary>
        public DocumentResponse Response { get; set; }
    }

    /// <summary>
    /// 事故预案集合类
    /// </summary>
    public class DocumentResponse
    {
        /// <summary>
        /// 数据集合
        /// </summary>
        public List<Document> List { get; set; }
    }
    #endregion
}
