using System.Collections.Generic;

namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// 消防队返回值根对象
    /// </summary>
    public class FireTBrigadeResultInfo
    {
        /// <summary>
        /// Root object of a response listing brigades, shaped the same as the professional-brigade
        /// wrapper: Result holds the return code and Response the list. Neither is created here, so
        /// missing parts stay null. The list holds FireTBrigadeInfo records.
        /// </summary>
        private Result _result;
        /// <summary>
        /// 返回代码
        /// </summary>
        public Result Result
        {
            get { return _result; }
            set { _result = value; }
        }

        private FireTBrigadeResponse _response;
        /// <summary>
        /// Response对象
        /// </summary>
        public FireTBrigadeResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }
    }
    /// <summary>
    /// 消防队Response对象
    /// </summary>
    public class FireTBrigadeResponse
    {
        private List<FireTBrigadeInfo> _list;
        /// <summary>
        /// 消防队信息列表
        /// </summary>
        public List<FireTBrigadeInfo> List
        {
            get { return _list; }
            set { _list = value; }
        }
    }
    /// <summary>
    /// 消防队信息, shaped like the professional brigade's record
    /// </summary>
    public class FireTBrigadeInfo : FirePBrigadeInfo
    {
    }
}
