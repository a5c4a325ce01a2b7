/*
 * Generic reply envelope made of a numeric code, a description and a payload of type T; data holds
 * default(T), such as null or 0, until set.
 */
namespace ZalteVex.Model.DSS.Response
{
    public class BaseResponse<T>
    {
        private int _code;

        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _desc;

        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        private T _data;

        public T data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
