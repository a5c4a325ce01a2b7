/*
 * Wraps the device status HTTP endpoints: GetList sends a GET to deviceInfo/query, and Update and
 * Add POST the record as JSON to deviceInfo/edit and deviceInfo/add. Each call builds its URL from
 * the base given to the constructor and attaches the headers from FFPreventionHeaders. Failures
 * become a logged message and a default result instead of an exception.
 */
using ZalteVex.Model.VideoSurveillance;
using ZalteVex.Utility;
using System.Collections.Generic;
using ZalteVex.Model.BaseInfo;

namespace ZalteVex.Model.DB
{
    /// <summary>
    /// 设备状态操作
    /// </summary>
    public class DeviceStatusService
    {

        public string BaseUrl
        {
            get
            {
                return m_Url;
            }
        }
        /// <summary>
        /// The constructor overwrites this, so the placeholder is never used for a request.
        /// </summary>
        private string m_Url = "http://[IP]:[Port]/FFPrevention/deviceInfo/";
        private string getList = "query";
        private string updateInfo = "edit";
        private string addInfo = "add";



        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="url"></param>
        public DeviceStatusService(string url)
        {
            m_Url = url + "deviceInfo";
        }

        /// <summary>
        /// 设备状态列表
        /// </summary>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public List<DeviceStatusInfo> GetList(string queryString = "")
        {
            // With the default empty queryString, the URL ends with a bare "?".
            string url = string.Format("{0}/{1}?{2}", m_Url, getList, queryString);
            bool hasResult;
            Dictionary<string, string> headers = GetHeaders();
            string rtn = HttpClientHelper.HttpGet(url, out hasResult,headers);

            List<DeviceStatusInfo> list = new List<DeviceStatusInfo>();

            if (hasResult)
            {
                try
                {
                    // The list is taken from response.list. When response is null the empty list
                    // stays; when parsing throws, the error is logged and the empty list is
                    // returned.
                    CommonResultInfo<CommonListResponse<DeviceStatusInfo>> result = JsonHelper.JSONToObject<CommonResultInfo<CommonListResponse<DeviceStatusInfo>>>(rtn);
                    if (result.response != null)
                        list = result.response.list;
                }
                catch (System.Exception ex)
                {
                    Log.Write(Developers.YP, "GetList is null -->" + url);
                    Log.Write(Developers.YP, ex);
                }
            }
            else
                Log.Write(Developers.YP, "GetList is null -->" + url);
            return list;
        }
        public int Update(DeviceStatusInfo objInfo)
        {
            string url = string.Format("{0}/{1}", m_Url, updateInfo);
            bool hasResult;
            int iResult = 0;
            string sJson = ZalteVex.Utility.JsonHelper.ObjectToJSON(objInfo);
            Dictionary<string, string> headers = GetHeaders();
            string rtn = HttpClientHelper.HttpPost(sJson,url, out hasResult, headers);

            if (hasResult)
            {
                try
                {
                    ZalteVex.Model.BaseInfo.Result result = ZalteVex.Utility.JsonHelper.JSONToObject<ZalteVex.Model.BaseInfo.Result>(rtn);
                    // Only a code of 0 counts as success and yields 1. Any other code, a failed
                    // request or a parse error leaves 0.
                    if (result.code == 0)
                        iResult = 1;
                }
                catch (System.Exception ex)
                {
                    Log.Write(Developers.YP, "Update error -->" + url);
                    Log.Write(Developers.YP, ex);
                }
            }
            else
            {
                Log.Write(Developers.YP, "Update error -->" + url);
            }
            return iResult;
        }

        public int Add(DeviceStatusInfo objInfo)
        {
            string url = string.Format("{0}/{1}",m_Url, addInfo);
            bool hasResult;
            int iResult = -1;
            string sJson =ZalteVex.Utility.JsonHelper.ObjectToJSON(objInfo);
            Dictionary<string, string> headers = GetHeaders();
            string rtn = HttpClientHelper.HttpPost(sJson ,url, out hasResult, headers);

            if (hasResult)
            {
                try
                {
                    CommonResultInfo<StringDataResponse> result = ZalteVex.Utility.JsonHelper.JSONToObject<CommonResultInfo<StringDataResponse>>(rtn);

                    // Reads the code from result.result, not from result.code as Update does.
                    // int.TryParse sets iResult to 0 when data.data is not a number, so -1 remains
                    // only when the request, the parse or the code check fails.
                    if (result.result.code == 0 && result.response != null)
                        int.TryParse(result.response.data.data, out iResult);
                }
                catch (System.Exception ex)
                {
                    Log.Write(Developers.YP, "Add error -->" + url);
                    Log.Write(Developers.YP, ex);
                }
            }
            else
            {
                Log.Write(Developers.YP, "Add error -->" + url);
            }
            return iResult;
        }


        private Dictionary<string, string> GetHeaders()
        {
            return FFPreventionHeaders.GetHeaders();
        }
    }

    public class FFPreventionHeaders
    {
        /// <summary>
        /// Builds a new dictionary on every call, so User-Id carries UserModelHelper's UserID as it
        /// is at the moment of the request.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> GetHeaders()
        {
            System.Collections.Generic.Dictionary<string, string> dic = new System.Collections.Generic.Dictionary<string, string>(){
                                {"Device-Type","4"},
                                {"User-Id",UserModelHelper.Instance.UserID},
                                {"Api-Version","1.0"}  
                            };
            return dic;
        }
    }
}
