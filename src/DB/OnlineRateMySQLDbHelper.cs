/*
 * Serves online-rate data over HTTP by delegating to a DeviceOnlineRateService, for the MySQL
 * storage type. The constructor first reads the server address and port from application config in
 * Init, and only then creates the service from the resulting BaseUrl, so that order must be kept.
 * Insert, QueryList and DeleteList pass their input straight to the service and return its
 * fallback values on failure.
 */
using ZalteVex.Model.VideoSurveillance;
using ZalteVex.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteVex.Model.DB
{
    public class OnlineRateMySQLDbHelper
    { 
        private string m_Url = "http://[IP]:[Port]/FFPrevention/deviceOnlineRate/";
        /// <summary>
        /// Defaults that are kept when the config key Ip or Port is missing, or when the port is
        /// not a valid number.
        /// </summary>
        private string m_Server = "127.0.0.1";
        private int m_Port = 8089;
        public string Server
        {
            get
            {
                return m_Server;
            }
        } 

        public int Port
        {
            get
            {
                return m_Port;
            }
        } 

        public string BaseUrl
        {
            get
            {
                return m_Url;
            }
        }

        private  void Init()
        {
            //Ip
            var ip = ApplicationConfigHelper.GetValueByKey("Ip");
            if (!string.IsNullOrEmpty(ip))
            {
                m_Server = ip;
            }
            //Port
            var port = ApplicationConfigHelper.GetValueByKey("Port");
            if (!string.IsNullOrEmpty(port))
            {
                try
                {
                    // A non-numeric value throws FormatException and one beyond Int32 throws
                    // OverflowException. Both are swallowed, which keeps the previous port.
                    m_Port = Convert.ToInt32(port);
                }
                catch { }
            }

            // Ends with '/', which DeviceOnlineRateService needs because it appends
            // 'deviceOnlineRate' without a separator.
            m_Url = string.Concat("http://", Server,":",Port, "/FFPrevention/");
 
        }
        
        DeviceOnlineRateService service = null;
        private OnlineRateMySQLDbHelper()
        {
            Init();
            // Must follow Init, otherwise the service would be built from the field's initial URL.
            service = new DeviceOnlineRateService(BaseUrl);
        }
        private static readonly object padlock = new object();
        private static OnlineRateMySQLDbHelper instance;
        public static OnlineRateMySQLDbHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new OnlineRateMySQLDbHelper();
                        }
                    }
                }
                return instance;
            }
        }
        

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="objInfo"></param>
        /// <returns></returns>
        public int Insert(OnlineRateInfo objInfo)
        {
             return service.Add(objInfo);
        }

        /// <summary>
        /// 列表查询
        /// </summary>
        /// <param name="start">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <returns></returns>
        public List<OnlineRateInfo> QueryList(DateTime start, DateTime end)
        { 
            // The dates lose their time of day. One request asks for up to 10000 rows from page 0,
            // and further rows are not fetched.
            return service.GetList("pageNum=0&count=10000&startTime="+ start.ToString("yyyy-MM-dd") + "&endTime="+ end.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// 列表删除
        /// </summary>
        /// <param name="start">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <returns></returns>
        public int DeleteList(DateTime start, DateTime end)
        { 
            // The delete range uses the same day-level date format as QueryList.
            return  service.Delete("startTime=" + start.ToString("yyyy-MM-dd") + "&endTime="+ end.ToString("yyyy-MM-dd"));
        }
    }
}
