/*
 * Forwards fire alarm record operations to a FireAlarmInfoService web client through one lazily
 * built shared instance. The constructor reads Ip and Port from application config, builds the
 * base address, and only then creates the service, so every method relies on Init having run
 * first. Query methods turn their arguments into a query string (pageNum, count, time range, name
 * and type filters) and pass it to GetList. Writes and lookups forward their arguments unchanged,
 * except Insert, which retries. The public analysisStatus field is shared state that some queries
 * append.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ZalteVex.Model.VideoSurveillance;

using ZalteVex.Utility;

namespace ZalteVex.Model.DB
{
    public class AlarmInfoMySQLDbHelper
    {
        private static AlarmInfoMySQLDbHelper instance;
        private static readonly object padlock = new object();
        /// <summary>
        /// Init overwrites this value before the service is created, so this initial text is never
        /// passed to FireAlarmInfoService.
        /// </summary>
        private string m_Url = "http://[IP]:[Port]/FFPrevention/fireAlarmInfo/";
        /// <summary>火灾报警记录微服务地址</summary>
        public string Server
        {
            get { return m_Server; }
        }
        /// <summary>火灾报警记录微服务端口</summary>
        public int Port 
        {
            get { return m_Port;}
        }

        public string BaseUrl
        {
            get { return m_Url;}
        }
        private void Init()
        {
            string ip=ApplicationConfigHelper.GetValueByKey("Ip");
            if (!string.IsNullOrEmpty(ip))
            {
                m_Server = ip;
            }
            
             string port=ApplicationConfigHelper.GetValueByKey("Port");
             if (!string.IsNullOrEmpty(port))
             {
                 // A Port value that Convert.ToInt32 rejects, such as text or a number beyond the
                 // Int32 range, is swallowed and the default 8089 stays.
                 try
                 {
                     m_Port = Convert.ToInt32(port);
                 }
                 catch
                 {

                 }

             }
             m_Url = "http://" + Server + ":" + Port+"/FFPrevention/";
        }

        private string m_Server = "127.0.0.1";
        private int m_Port = 8089;

        /// <summary>
        /// Created once in the constructor and used by every public method below.
        /// </summary>
        private FireAlarmInfoService service = null;
        
        /// <summary>
        /// Order matters here: Init must set m_Url before BaseUrl is read, or the service would
        /// receive the initial m_Url value instead of the configured address.
        /// </summary>
        private AlarmInfoMySQLDbHelper()
        {          
            Init();
            service = new FireAlarmInfoService(BaseUrl);          
        }

        /// <summary>获取当前火警信息数据库操作类对象实例</summary>
        public static AlarmInfoMySQLDbHelper Instance
        {
            // Double-checked locking: the outer null test skips the lock once the instance exists,
            // and the inner test stops two threads that both saw null from each building an
            // instance.
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new AlarmInfoMySQLDbHelper();
                        }

                    }
                }
                return instance;
            }
        }

        /// <summary>插入数据</summary>
        public int Insert(FireAlarmInfo fireAlarmInfo)
        {
            // Calls Add up to three times and stops at the first result above zero, sleeping 2000
            // ms after each result that is not, the third included. Example: two failures then a
            // success return the third call's value after about 4 seconds of waiting. Three
            // failures return whatever the last Add returned, after about 6 seconds.
            int result = -1;

            for (int i = 0, ni = 3; i < ni; i++)
            {
                result = service.Add(fireAlarmInfo);
                if (result > 0)
                {
                    break;
                }

                System.Threading.Thread.Sleep(2000);
            }

            return result;
        }

        /// <summary>查询所有数据</summary>
        public List<FireAlarmInfo> QueryAll()
        {
            // Asks for page 0 with count 10000; no time, name or analysisStatus filter is sent.
            return service.GetList("pageNum=0&count=" + 10000);
        }

        /// <summary>
        /// Shared by all callers of the singleton. Its current value is appended as analysisStatus
        /// by QueryLatestList and both name-based QueryList overloads, but not by the alarmStatus
        /// overload or the week, month and year queries. The default -1 is sent as is.
        /// </summary>
        public int analysisStatus = -1;
        /// <summary>查询最新的火警消息记录</summary>
        /// <param name="count">要查询数据的数量</param>
        /// <param name="messageType">消息类型-1：代表不区分消息类型</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryLatestList(int count = 20, int messageType = -1)
        {
            // A negative messageType leaves the messageType parameter out entirely; 0 and above
            // are sent. Example: count 5, messageType 2 and analysisStatus -1 give
            // pageNum=0&count=5&messageType=2&analysisStatus=-1.
            if (messageType >= 0)
            {
                return service.GetList("pageNum=0&count=" + count + "&messageType=" + messageType+"&analysisStatus="+analysisStatus);
            }
            else
            {
                return service.GetList("pageNum=0&count=" + count+"&analysisStatus="+analysisStatus);
            }
        }

        /// <summary>根据name模糊查询指定时间区间的火警消息记录</summary>
        /// <param name="start">查询开始时间</param>
        /// <param name="end">查询结束时间</param>
        /// <param name="name">模糊查询的名字</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryList(DateTime start, DateTime end, string name)
        {            
            // Both ends are formatted as yyyy-MM-dd HH:mm:ss. name is appended as given; an empty
            // or null name yields name= with no value, since string concatenation treats null as
            // empty.
            return service.GetList("pageNum=0&count=10000&startTime=" + start.ToString("yyyy-MM-dd HH:mm:ss") + "&endTime=" + end.ToString("yyyy-MM-dd HH:mm:ss") + "&name=" + name+"&analysisStatus="+analysisStatus);
        }

        /// <summary>根据AlarmMessageType模糊查询指定时间区间的火警消息记录</summary>
        /// <param name="start">查询开始时间</param>
        /// <param name="end">查询结束时间</param>
        /// <param name="name">模糊查询的名字</param>
        /// <param name="messageType">消息类型-1：代表不区分消息类型</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryList(DateTime start, DateTime end, string name, int messageType)
        {
            // A negative messageType falls back to the three-argument overload, which sends the
            // same filters without messageType.
            if (messageType >= 0)
            {
                return service.GetList("pageNum=0&count=10000&startTime=" + start.ToString("yyyy-MM-dd HH:mm:ss") + "&endTime=" + end.ToString("yyyy-MM-dd HH:mm:ss") + "&name=" + name + "&messageType=" + messageType+"&analysisStatus="+analysisStatus);
            }
            else
            {
                return QueryList(start, end, name);
            }
        }



        /// <summary>查询火警消息</summary>
        /// <param name="start">查询的开始时间</param>
        /// <param name="end">查询的结束时间</param>
        /// <param name="alarmStatus">火警状态：1未确认，2已确认，3、误报</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryList(DateTime start, DateTime end, int alarmStatus=0, int hasPosition = -1)
        {
            // Unlike the name overloads, this sends alarmStatus and hasPosition but no
            // analysisStatus; the defaults send alarmStatus=0 and hasPosition=-1.
            return service.GetList("pageNum=0&count=10000&startTime=" + start.ToString("yyyy-MM-dd HH:mm:ss") + "&endTime=" + end.ToString("yyyy-MM-dd HH:mm:ss") + "&alarmStatus=" + alarmStatus + "&hasPosition=" + hasPosition);
        }
        /// <summary>根据name模糊查询指定周的火警消息记录</summary>
        /// <param name="time">查询时间,周一至周日</param>
        /// <param name="name">模糊查询的名字</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryListByWeek(DateTime time, string name)
        {
            GregorianCalendar calendar = new GregorianCalendar();
            DayOfWeek dayOfWeek = calendar.GetDayOfWeek(time);
            // DayOfWeek counts from Sunday = 0, so (dayOfWeek + 6) % 7 days back is that week's
            // Monday at midnight. For example, Wednesday 2019-01-09 and Sunday 2019-01-13 both give
            // a start of 2019-01-07 00:00:00. The range ends at time itself.
            string startTimeStr = time.AddDays(((int)dayOfWeek + 6) % 7 * -1).ToString("yyyy-MM-dd 00:00:00");
            string endTimeStr = time.ToString("yyyy-MM-dd HH:mm:ss");

            return service.GetList("pageNum=0&count=10000&startTime=" + startTimeStr + "&endTime=" + endTimeStr + "&name=" + name);
        }

        /// <summary>根据name模糊查询指定月出的火警消息记录</summary>
        /// <param name="time">查询的月份</param>
        /// <param name="name">模糊查询的名字</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryListByMonth(DateTime time, string name)
        {
            GregorianCalendar calendar = new GregorianCalendar();
            int day = calendar.GetDayOfMonth(time);
            // The range runs from the first of time's month at midnight up to time itself, not to
            // the month's end. For the 15th at 14:20 it starts on the 1st at 00:00:00 and ends on
            // the 15th at 14:20:00.
            string startTimeStr = new DateTime(time.Year, time.Month, 1).ToString("yyyy-MM-dd 00:00:00");            
            string endTimeStr = time.ToString("yyyy-MM-dd HH:mm:ss");

            return service.GetList("pageNum=0&count=10000&startTime=" + startTimeStr + "&endTime=" + endTimeStr + "&name=" + name);
        }

        /// <summary>根据name模糊查询指定年的火警消息记录</summary>
        /// <param name="time">查询的年份</param>
        /// <param name="name">模糊查询的名字</param>
        /// <returns></returns>
        public List<FireAlarmInfo> QueryListByYear(DateTime time, string name)
        {
            // Same pattern for the year: 1 January at midnight up to time.
            string startTimeStr = new DateTime(time.Year, 1, 1).ToString("yyyy-MM-dd 00:00:00"); ;
            string endTimeStr = time.ToString("yyyy-MM-dd HH:mm:ss");

            return service.GetList("pageNum=0&count=10000&startTime=" + startTimeStr + "&endTime=" + endTimeStr + "&name=" + name);
        }


        /// <summary>更新火火警记录的定位信息</summary>
        /// <param name="positionInfo">定位信息</param>
        /// <param name="id">火火警记录的Id</param>
        /// <returns></returns>
        public int Update(string positionInfo, int id, string mediaUrl = "")
        {
            // Arguments are forwarded in the same order; mediaUrl defaults to an empty string.
            return service.Update(positionInfo, id, mediaUrl);
        }

        /// <summary>更新火警警记录的媒体信息</summary>
        /// <param name="mediaUrl">媒体信息</param>
        /// <param name="id">火警记录</param>
        /// <returns></returns>
        public int UpdateMedia(string mediaUrl, int id)
        {
            // The service takes the id first, so the two arguments swap places here.
            return service.UpdateMedia(id, mediaUrl);
        }

      
        /// <summary>更新火警警记录的报警状态</summary>
        /// <param name="entity">更新实体</param>
        /// <returns></returns>
        public int UpdateAlarmStatus(FireAlarmInfoUpdateEntity entity)
        {
            return service.UpdateAlarmStatus(entity);
        }

        /// <summary>增加数据</summary>
        public int Add(FireAlarmInfo alarmInfo)
        {          
            // A single Add call, without Insert's three attempts and pauses.
            return service.Add(alarmInfo);
        }

        /// <summary>根据id查询</summary>
        public FireAlarmInfo QueryById(int id)
        {
            return service.QueryById(id);
        }

        /// <summary>根据id查询定位信息</summary>
        public string QueryPositionInfoById(int id)
        {
            return service.QueryPositionInfoById(id);
        }

        /// <summary>更新</summary>
        public int Update(FireAlarmInfo alarmInfo)
        {
            // Sends Id, two empty strings, AlarmStatus, Longitude and Latitude through the
            // positional UpdateAlarmStatus overload; no other field of alarmInfo is sent.
            return service.UpdateAlarmStatus(alarmInfo.Id, "","", alarmInfo.AlarmStatus,alarmInfo.Longitude,alarmInfo.Latitude);
        }
    }

   
}
