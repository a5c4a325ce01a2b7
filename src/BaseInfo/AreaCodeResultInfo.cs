/*
 * Shape of an area-code reply: a Result status object next to a Response that wraps the list of
 * name-and-code pairs.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace ZalteVex.Model.BaseInfo
{
    public class AreaCodeResultInfo
    {
        /// <summary>
        /// 结果
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// 响应
        /// </summary>
        public AreaCodeResponse Response { get; set; }
    }


    /// <summary>
    /// List is not initialized here, so it stays null until assigned.
    /// </summary>
    public class AreaCodeResponse
    {
        /// <summary>
        /// 辖区代码数组
        /// </summary>
        public List<AreaCodeInfo> List { get; set; }
    }
}
