/*
 * Pairs a Result value with a FireHotResponse; both start null, so callers must check Response and
 * Response.List before reading hot spots.
 */
namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// @Name FireHotResultInfo
    /// @Desc 火点对象结果集
    /// </summary>
    public class FireHotResultInfo
    {
        private Result _Result;

        public Result Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private FireHotResponse _Response;

        public FireHotResponse Response
        {
            get { return _Response; }
            set { _Response = value; }
        }
    }
}
