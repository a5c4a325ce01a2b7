/*
 * Client for a remote fire-alarm HTTP API. Each public method builds a URL from the base passed to
 * the constructor plus an action segment, sends it through HttpClientHelper with headers from
 * FFPreventionHeaders, and deserializes the JSON reply with JsonHelper. Reads return a list, an
 * entity or a string; writes go through the private Update overloads or through Add and return an
 * integer flag. Transport failures and deserialization exceptions are logged and swallowed, so
 * callers see an empty list, null, 0 or -1 instead of an exception.
 */
using System;
using System.Collections.Generic;
using ZalteVex.Utility;
using ZalteVex.Model.BaseInfo;

using ZalteVex.Model.VideoSurveillance;

namespace ZalteVex.Model.DB
{
    public class FireAlarmInfoService
    {
        /// <summary>
        /// Overwritten by the constructor before any method can use it.
        /// </summary>
        private string m_Url = "http://[IP]:[Port]/FFPrevention/fireAlarmInfo/";
        /// <summary>
        /// Exposes the address after construction, that is, the constructor's url plus
        /// fireAlarmInfo, with no trailing slash.
        /// </summary>
        public string BaseUrl
        {
            get
            {
                return m_Url;
            }
        }

        private string getList = "query";
        private string updateInfo = "edit";
        private string addInfo = "add";
        private string queryById = "queryById";
        private string queryPositionInfoById = "queryPositionInfoById";

        private string updateMedia = "updateMedia";
        private string updateAlarmStatus = "updateAlarmStatus";

        /// <summary>
        /// The segment is appended without a separator, so url should end with '/'. For example, a
        /// url of X/ gives X/fireAlarmInfo, and GetList then requests X/fireAlarmInfo/query?...
        /// </summary>
        public FireAlarmInfoService(string url)
        {
            m_Url = url + "fireAlarmInfo";
        }

        public List<FireAlarmInfo> GetList(string queryString = "")
        {
            // The '?' is always added, so an empty queryString yields a URL ending in query?.
            // queryString is inserted verbatim, so any encoding must be done by the caller.
            string queryUrl = string.Format("{0}/{1}?{2}", m_Url, getList, queryString);
            bool success = false;
            var headers = GetHeaders();
            string result = HttpClientHelper.HttpGet(queryUrl, out success, headers);
            List<FireAlarmInfo> fireAlarmInfos = new List<FireAlarmInfo>();

            if (success)
            {
                try
                {
                    CommonResultInfo<CommonListResponse<FireAlarmInfo>> temp = JsonHelper.JSONToObject<CommonResultInfo<CommonListResponse<FireAlarmInfo>>>(result);
                    // A reply with no response object leaves the empty list; otherwise the
                    // deserialized list is returned as is.
                    if (temp.response != null)
                        fireAlarmInfos = temp.response.list;
                }
                catch (Exception e)
                {
                    Log.Write(Developers.lance, "GetList is null -->" + queryUrl);
                    Log.Write(Developers.lance, e);
                }

            }
            else
                Log.Write(Developers.lance, "GetList is null -->" + queryUrl);



            return fireAlarmInfos;
        }

        public FireAlarmInfo QueryById(int id)
        {
            string queryUrl = string.Format("{0}/{1}?Id={2}", m_Url, queryById, id);
            bool success = false;
            var headers = GetHeaders();
            string result = HttpClientHelper.HttpGet(queryUrl, out success, headers);
            // Stays null on transport failure, unparseable JSON or a missing response, so callers
            // must check for null.
            FireAlarmInfo fireAlarmInfo = null;

            if (success)
            {
                try
                {
                    CommonResultInfo<CommonDataResponse<FireAlarmInfo>> temp = JsonHelper.JSONToObject<CommonResultInfo<CommonDataResponse<FireAlarmInfo>>>(result);
                    if (temp.response != null)
                        fireAlarmInfo = temp.response.data;
                }
                catch (Exception e)
                {

                    Log.Write(Developers.lance, "QueryById is null -->" + queryUrl);
                    Log.Write(Developers.lance, e);
                }

            }
            else
                Log.Write(Developers.lance, "QueryById is null -->" + queryUrl);

            return fireAlarmInfo;
        }

        public string QueryPositionInfoById(int id)
        {
            string queryUrl = string.Format("{0}/{1}?Id={2}", m_Url, queryPositionInfoById, id);
            bool success = false;
            var headers = GetHeaders();
            string result = HttpClientHelper.HttpGet(queryUrl, out success, headers);
            string positionInfo = null;

            if (success)
            {
                try
                {
                    CommonResultInfo<StringDataResponse> temp = JsonHelper.JSONToObject<CommonResultInfo<StringDataResponse>>(result);
                    // Both result.code 0 and a non-null response are required. A null
                    // response.data throws inside the try, is logged, and the method returns null.
                    if (temp.result.code == 0)
                        if (temp.response != null)
                            positionInfo = temp.response.data.data;
                }
                catch (Exception e)
                {
                    Log.Write(Developers.lance, "QueryPositionInfoById is null -->" + queryUrl);
                    Log.Write(Developers.lance, e);
                }

            }
            else
                Log.Write(Developers.lance, "QueryPositionInfoById is null -->" + queryUrl);

            return positionInfo;
        }

        /// <summary>
        /// 更新火情信息
        /// </summary>
        /// <param name="positionInfo">报警点绘制信息</param>
        /// <param name="id">ID</param>
        public int Update(string positionInfo, int id, string mediaUrl = "")
        {
            // Posts the edit action with positionInfo and mediaUrl; alarm status, confirm time and
            // coordinates go out as their default values.
            string api_url = string.Format("{0}/{1}", m_Url, updateInfo);
            return Update(api_url, positionInfo, id, mediaUrl);
        }

        /// <summary>
        /// 更新火情信息多媒体地址
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="mediaUrl">多媒体地址</param>
        public int UpdateMedia(int id, string mediaUrl = "")
        {
            string api_url = string.Format("{0}/{1}", m_Url, updateMedia);
            // positionInfo is sent as an empty string alongside id and mediaUrl.
            return Update(api_url, "", id, mediaUrl);
        }

        /// <summary>
        /// 更新火情信息
        /// </summary>
        /// <param name="entity">更新实体</param>
        public int UpdateAlarmStatus(FireAlarmInfoUpdateEntity entity)
        {
            string api_url = string.Format("{0}/{1}", m_Url, updateAlarmStatus);
            // Unlike the other update paths, the entity is serialized directly instead of being
            // wrapped in the anonymous payload.
            string postData = JsonHelper.ObjectToJSON(entity);
            return Update(api_url, postData);
        }

        /// <summary>
        /// 更新火情信息
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="mediaUrl">多媒体地址</param>
        /// <param name="confirmTime">确认时间</param>
        /// <param name="alarmStatus">报警状态</param>
        /// <param name="lng">经度</param>
        /// <param name="lat">纬度</param>
        public int UpdateAlarmStatus(int id, string mediaUrl = "", string confirmTime = "", int alarmStatus = 0, double lng = 0, double lat = 0)
        {
            string api_url = string.Format("{0}/{1}", m_Url, updateAlarmStatus);
            return Update(api_url, "", id, mediaUrl, confirmTime, alarmStatus, lng, lat);
        }

        private int Update(string api_url, string postData, int id, string mediaUrl = "", string confirmTime = "", int alarmStatus = 0, double lng = 0, double lat = 0)
        {
            // alarmStatus is the only member converted to a string, so an alarmStatus of 2 is sent
            // as "2" while lng and lat stay numeric. The positionInfo member carries postData.
            var target = new
            {
                id = id,
                positionInfo = postData,
                mediaUrl = mediaUrl,
                alarmStatus = alarmStatus.ToString(),
                confirmTime = confirmTime,
                lng = lng,
                lat = lat
            };
            string param = JsonHelper.ObjectToJSON(target);
            return Update(api_url, param);
        }

        /// <summary>
        /// Returns 1 only when the POST succeeds and the reply's code is 0. A non-zero code, a
        /// failed request or a parse exception all return 0.
        /// </summary>
        private int Update(string api_url, string postData)
        {
            string url = api_url;
            bool success = false;
            int flag = 0;
            var headers = GetHeaders();
            string result = HttpClientHelper.HttpPost(postData, url, out success, headers);
            List<FireAlarmInfo> fireAlarmInfos = new List<FireAlarmInfo>();
            if (success)
            {
                try
                {
                    Result temp = JsonHelper.JSONToObject<Result>(result);
                    if (temp.code == 0)
                        flag = 1;
                }
                catch (Exception e)
                {

                    Log.Write(Developers.lance, "Update error -->" + url);
                    Log.Write(Developers.lance, e);
                }

            }
            else
            {
                Log.Write(Developers.lance, "Update error -->" + url);
            }
            return flag;
        }

        public int Add(FireAlarmInfo alarmInfo)
        {
            string url = string.Format("{0}/{1}", m_Url, addInfo);
            bool success = false;
            // -1 means the request failed, the reply could not be read, or code was non-zero. On
            // success the id comes from response.data.data, so "57" gives 57, but int.TryParse
            // writes 0 into flag when that text is not an integer.
            int flag = -1;
            string postData = JsonHelper.ObjectToJSON(alarmInfo);
            var headers = GetHeaders();
            string result = HttpClientHelper.HttpPost(postData, url, out success, headers);
            List<FireAlarmInfo> fireAlarmInfos = new List<FireAlarmInfo>();
            if (success)
            {
                try
                {
                    CommonResultInfo<StringDataResponse> temp = JsonHelper.JSONToObject<CommonResultInfo<StringDataResponse>>(result);
                    if (temp.result.code == 0)
                        if (temp.response != null)
                            int.TryParse(temp.response.data.data, out flag);
                }
                catch (Exception e)
                {

                    Log.Write(Developers.lance, "Add error -->" + url);
                    Log.Write(Developers.lance, e);
                }

            }
            else
            {
                Log.Write(Developers.lance, "Add error -->" + url);
            }
            return flag;
        }

        /// <summary>
        /// Fetched anew for every request, so header values are whatever FFPreventionHeaders
        /// returns at call time.
        /// </summary>
        private Dictionary<string, string> GetHeaders()
        {
            return FFPreventionHeaders.GetHeaders();
        }
    }
}
