/*
 * Pairs a Result value with a FireDocumentResponse; both start null, so callers should check
 * Response and its List before reading records.
 */
namespace ZalteVex.Model.BaseInfo
{
    public class FireDocumentResultInfo
    {
        private Result _Result;

        public Result Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private FireDocumentResponse _Response;

        public FireDocumentResponse Response
        {
            get { return _Response; }
            set { _Response = value; }
        }
    }
}
