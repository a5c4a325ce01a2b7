/*
 * Wraps an HTTP service for device online-rate records. The constructor fixes the base address,
 * and GetList, Delete and Add each build a URL from it, attach headers from FFPreventionHeaders,
 * call HttpClientHelper and parse the JSON reply into the envelope classes declared below. None of
 * the three calls throws on failure. GetList returns an empty list and Delete and Add return -1,
 * and the URL is written to the log. Each envelope has a result part, whose code 0 Delete and Add
 * treat as success, and a payload that is either a list or a nested string value.
 */
using ZalteVex.Model.BaseInfo;
using ZalteVex.Model.VideoSurveillance;
using ZalteVex.Utility;
using System;
using System.Collections.Generic;

namespace ZalteVex.Model.DB
{
    public class DeviceOnlineRateService
    {
        /// <summary>
        /// The constructor replaces this value, and requests are built only from the constructor's
        /// value, which has no trailing slash.
        /// </summary>
        private string m_Url = "http://[IP]:[Port]/FFPrevention/deviceOnlineRate/";
        /// <summary>
        /// Path segments that the three operations append to m_Url after a slash.
        /// </summary>
        private string getList = "query";
        private string deleteInfo = "delete";
        private string addInfo = "add";
        public string BaseUrl
        {
            get
            {
                return m_Url;
            }
        }
         
        public DeviceOnlineRateService(string url)
        {
            // No separator is added, so url must end with '/'. A base ending in '/FFPrevention/'
            // becomes '.../FFPrevention/deviceOnlineRate', and GetList then requests
            // '.../deviceOnlineRate/query?...'.
            m_Url = url+ "deviceOnlineRate";
        }

        /// <summary>
        /// 获得在线率列表
        /// </summary>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public List<OnlineRateInfo> GetList(string queryString = "")
        {
            // The '?' is always appended, so an empty queryString gives a URL ending in '?'.
            var url = string.Format("{0}/{1}?{2}", m_Url, getList, queryString);
            bool isSucess = false;
            var headers = GetHeaders();
            var result = HttpClientHelper.HttpGet(url, out isSucess, headers);
            List<OnlineRateInfo> list = new List<OnlineRateInfo>();
            if (isSucess)
            {
                try
                {
                    // Any exception while parsing or reading the reply is logged below, and the
                    // empty list is returned.
                    CommonResultInfo<CommonListResponse<OnlineRateInfo>> resultInfo = JsonHelper.JSONToObject<CommonResultInfo<CommonListResponse<OnlineRateInfo>>>(result);
                    // A reply with a null response keeps the empty list, while a response whose
                    // list is null is returned as null.
                    if(resultInfo.response!=null) list = resultInfo.response.list;
                }
                catch (Exception ex)
                {
                    Log.Write(Developers.UI, "GetList is null -->" + url);
                    Log.Write(Developers.UI, ex);
                }
            }
            else Log.Write(Developers.UI, "GetList is null -->" + url);
            return list;
        }

        /// <summary>
        /// 删除在线率信息
        /// </summary>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public int Delete(string queryString = "")
        {
            var url = string.Format("{0}/{1}?{2}", m_Url, deleteInfo, queryString);
            bool isSucess = false;
            var headers = GetHeaders();
            // Deletion is sent as a GET, with the filter carried in the query string.
            var result = HttpClientHelper.HttpGet(url, out isSucess, headers);
            // -1 marks a transport or parse failure. A success code with a non-numeric data string
            // gives 0, because int.TryParse writes 0 when it fails.
            int resultValue = -1;
            if (isSucess)
            {
                try
                {
                    CommonResultInfo<StringDataResponse> returnResult = JsonHelper.JSONToObject<CommonResultInfo<StringDataResponse>>(result);
                    // A null result or a null nested data throws here and is caught, which leaves
                    // -1.
                    if (returnResult.result.code == 0 && returnResult.response != null)
                        int.TryParse(returnResult.response.data.data, out resultValue);
                }
                catch (Exception ex)
                {
                    Log.Write(Developers.UI, "Delete error -->" + url);
                    Log.Write(Developers.UI, ex);
                }
            }
            else Log.Write(Developers.UI, "Delete error -->" + url);
            return resultValue;
        }
        /// <summary>
        /// 添加在线率信息
        /// </summary>
        /// <param name="objInfo"></param>
        /// <returns></returns>
        public int Add(OnlineRateInfo objInfo)
        {
            var url = string.Format("{0}/{1}", m_Url, addInfo);
            bool isSucess = false;
            int resultValue = -1;
            // The record is serialised to JSON and sent as the POST body, and Add takes no query
            // string.
            var jsonData = JsonHelper.ObjectToJSON(objInfo);
            var headers = GetHeaders();
            var result = HttpClientHelper.HttpPost(jsonData, url, out isSucess, headers);
            if (isSucess)
            {
                try
                {
                    CommonResultInfo<StringDataResponse> returnResult = JsonHelper.JSONToObject<CommonResultInfo<StringDataResponse>>(result);
                    // Same reply handling as Delete: the returned number is read only when the
                    // code is 0 and a response is present.
                    if (returnResult.result.code == 0 && returnResult.response != null)
                        int.TryParse(returnResult.response.data.data, out resultValue);
                }
                catch (Exception ex)
                {
                    Log.Write(Developers.UI, "Add error -->" + url);
                    Log.Write(Developers.UI, ex);
                }
            }
            else
            {
                Log.Write(Developers.UI, "Add error -->" + url);
            }
            return resultValue;
        }
      
        /// <summary>
        /// Each of the three requests calls this once before sending.
        /// </summary>
        private Dictionary<string, string> GetHeaders()
        {
            return FFPreventionHeaders.GetHeaders();
        }
    }

    /// <summary>
    /// 公共返回对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class CommonResultInfo<T>
    {
        private Result m_Result;

        /// <summary>
        /// Status part. GetList ignores it, while Delete and Add require its code to be 0.
        /// </summary>
        public Result result
        {
            get { return m_Result; }
            set { m_Result = value; }
        }
        private T m_Response;

        /// <summary>
        /// Payload whose shape is set by T: CommonListResponse&lt;OnlineRateInfo&gt; for GetList
        /// and StringDataResponse for Delete and Add.
        /// </summary>
        public T response
        {
            get { return m_Response; }
            set { m_Response = value; }
        }
    }

    public class CommonListResponse<T>
    {

        private List<T> m_list;

        public List<T> list
        {
            get { return m_list; }
            set { m_list = value; }
        }
    }
    public class CommonDataResponse<T>
    {
        private T m_Data;

        public T data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
    }

    /// <summary>
    /// A second wrapper level, so a reply's number is read as response.data.data.
    /// </summary>
    public class StringDataResponse
    {
        private StringData m_Data;

        public StringData data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
    }

    public class StringData
    {
        private string m_Data;
        public string data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
    }

    public class BooleanData
    {
        private bool m_Data;
        public bool data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
    }

    /// <summary>
    /// Same as CommonResultInfo, except that the payload sits under data instead of response.
    /// </summary>
    public class DataResultInfo<T>
    {
        private Result m_Result;

        public Result result
        {
            get { return m_Result; }
            set { m_Result = value; }
        }
        private T m_Data;

        public T data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
    }
}
