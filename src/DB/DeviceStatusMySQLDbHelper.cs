/*
 * Gives the rest of the program one shared object for reading and writing device status records
 * through an HTTP service rather than a local database. The private constructor reads the host and
 * port from the application config, builds the base URL, and only then creates the
 * DeviceStatusService that every public method forwards to. Each query method turns its arguments
 * into a query string of pageNum, count and filters, which GetList appends after
 * deviceInfo/query?.
 */
using ZalteVex.Model.VideoSurveillance;
using ZalteVex.Utility;
using System;
using System.Collections.Generic;

namespace ZalteVex.Model.DB
{
    /// <summary>
    /// 设备状态DB操作
    /// </summary>
    public class DeviceStatusMySQLDbHelper
    {
        /// <summary>
        /// Used only by Instance, so that the first construction runs once even when several
        /// threads ask at the same time.
        /// </summary>
        private static readonly object padlock = new object();
        private static DeviceStatusMySQLDbHelper instance;

        /// <summary>
        /// 默认IP配置
        /// </summary>
        private string m_Url = "http://[IP]:[Port]/FFPrevention/deviceInfo/";

        /// <summary>
        /// IP
        /// </summary>
        private string m_Server = "127.0.0.1";
        /// <summary>
        /// Port
        /// </summary>
        private int m_Port = 8089;

        /// <summary>
        /// Host that Init settled on: the config Ip value when it is non-empty, otherwise
        /// 127.0.0.1.
        /// </summary>
        public string Server
        {
            get
            {
                return m_Server;
            }
        }
        /// <summary>
        /// Stays 8089 unless the config Port value parses as an Int32.
        /// </summary>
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
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            string sip = ApplicationConfigHelper.GetValueByKey("Ip");
            if (!string.IsNullOrEmpty(sip))
            {
                m_Server = sip;
            }
            string sport = ApplicationConfigHelper.GetValueByKey("Port");
            if (!string.IsNullOrEmpty(sport))
            {
                // A value such as "abc", or one beyond the Int32 range, makes Convert.ToInt32
                // throw; the empty catch keeps the previous port (8089 by default) instead of
                // failing construction.
                try { m_Port = Convert.ToInt32(sport); }
                catch { }
            }

            m_Url = "http://" + Server + ":" + Port + "/FFPrevention/";
        }

        /// <summary>
        /// Created once by the constructor and shared by every call on the single instance.
        /// </summary>
        private DeviceStatusService service = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        private DeviceStatusMySQLDbHelper()
        {
            Init();

            // Must follow Init. The service copies BaseUrl when it is built and would otherwise
            // keep the placeholder URL.
            service = new DeviceStatusService(BaseUrl);
        }


        /// <summary>
        /// DeviceStatusMySQLDbHelper
        /// </summary>
        public static DeviceStatusMySQLDbHelper Instance
        {
            get
            {
                // The outer test skips the lock once the instance exists. The inner test stops a
                // thread that waited on the lock from building a second instance.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new DeviceStatusMySQLDbHelper();
                        }
                    }
                }

                return instance;
            }
        }


        public int Update(DeviceStatusInfo objInfo)
        {
            // Returns 1 when the server answers with code 0, otherwise 0.
            return service.Update(objInfo);
        }

        public int Insert(DeviceStatusInfo objInfo)
        {
            // Returns the number the server sends back, or -1 when the request or its parsing
            // fails.
            return service.Add(objInfo);
        }

        public List<DeviceStatusInfo> QueryAll(string name)
        {
            // Asks for up to 10000 records. The name goes into the query string as given, so a
            // null or empty name sends an empty name filter.
            return service.GetList("pageNum=0&count=" + 10000 + "&name=" + name);
        }

        public List<DeviceStatusInfo> QueryLatestList(int count = 20)
        {
            // Same first page as QueryAll, but with the caller's count and no name filter.
            return service.GetList("pageNum=0&count=" + count);
        }

        public List<DeviceStatusInfo> QueryList(DateTime start, DateTime end, int status = -1)
        {
            // Dates are cut to yyyy-MM-dd, so the time of day in start and end is dropped. Status
            // is always sent, including -1.
            return service.GetList("pageNum=0&count=" + 10000 + "&startTime=" + start.ToString("yyyy-MM-dd") + "&endTime=" + end.ToString("yyyy-MM-dd") + "&status=" + status);
        }

        public List<DeviceStatusInfo> QueryList(DateTime start, DateTime end, string name)
        {
            return service.GetList("pageNum=0&count=" + 10000 + "&startTime=" + start.ToString("yyyy-MM-dd") + "&endTime=" + end.ToString("yyyy-MM-dd") + "&name=" + name);
        }

        public List<DeviceStatusInfo> QueryListByWeek(DateTime time, string name)
        {
            System.Globalization.GregorianCalendar gc = new System.Globalization.GregorianCalendar();
            System.DayOfWeek dof = gc.GetDayOfWeek(time);
            // Goes back to the Monday on or before time, since Sunday is 0. For Wednesday 10 May
            // and Sunday 14 May this gives Monday 8 May, so the week starts on Monday as the
            // SQLite weeks do.
            string beginTime = time.AddDays((Convert.ToInt32(dof) + 6) % 7 * (-1)).ToString("yyyy-MM-dd");
            // The range ends at the given day itself, so the result covers Monday up to time, not
            // the whole week.
            string endTime = time.ToString("yyyy-MM-dd");

            return service.GetList("pageNum=0&count=" + 10000 + "&startTime=" + beginTime + "&endTime=" + endTime + "&name=" + name);
        }
        public List<DeviceStatusInfo> QueryListByMonth(DateTime time, string name)
        {
            // The range runs from the first of time's month up to time itself; for example, a time
            // on the 17th asks for days 1 to 17.
            string beginTime = new DateTime(time.Year, time.Month, 1).ToString("yyyy-MM-dd");
            string endTime = time.ToString("yyyy-MM-dd");

            return service.GetList("pageNum=0&count=" + 10000 + "&startTime=" + beginTime + "&endTime=" + endTime + "&name=" + name);
        }
        public List<DeviceStatusInfo> QueryListByYear(DateTime time, string name)
        {
            // The range runs from 1 January of time's year up to time.
            string beginTime = new DateTime(time.Year, 1, 1).ToString("yyyy-MM-dd");
            string endTime = time.ToString("yyyy-MM-dd");

            return service.GetList("pageNum=0&count=" + 10000 + "&startTime=" + beginTime + "&endTime=" + endTime + "&name=" + name);
        }
    }
}
