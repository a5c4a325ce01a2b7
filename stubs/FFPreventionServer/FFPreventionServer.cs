// Stand-in for the fire-prevention record service (FFPrevention) that the library reaches in
// MySQL mode: fireAlarmInfo, deviceInfo and deviceOnlineRate over HTTP on 127.0.0.1, records kept
// in memory. It answers what this library's services send and parse, nothing more.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using ZalteVex.Model.BaseInfo;
using ZalteVex.Model.DB;
using ZalteVex.Model.VideoSurveillance;
using ZalteVex.Utility;

namespace FFPreventionServer
{
    public class FFPreventionServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<FireAlarmInfo> alarms = new List<FireAlarmInfo>();
        private readonly List<DeviceStatusInfo> devices = new List<DeviceStatusInfo>();
        private readonly List<OnlineRateInfo> rates = new List<OnlineRateInfo>();
        private int nextId = 1;

        public static void Main(string[] args)
        {
            var server = new FFPreventionServer();
            server.Start(int.Parse(args[0]));
            Console.WriteLine("FFPrevention stand-in on http://127.0.0.1:{0}/FFPrevention/ - Enter to stop", args[0]);
            Console.ReadLine();
            server.Stop();
        }

        public void Start(int port)
        {
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/FFPrevention/", port));
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        private void OnContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return;
            }
            object answer;
            try
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                lock (alarms)
                {
                    answer = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString, body);
                }
            }
            catch (Exception ex)
            {
                answer = Fail(ex.Message);
            }
            Console.WriteLine("{0} {1} User-Id={2}", context.Request.HttpMethod, context.Request.Url.PathAndQuery, context.Request.Headers["User-Id"]);
            var bytes = Encoding.UTF8.GetBytes(JsonHelper.ObjectToJSON(answer));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private object Answer(string path, System.Collections.Specialized.NameValueCollection query, string body)
        {
            string action = path.Substring("/FFPrevention/".Length);
            int count = Int(query["count"], 10000), page = Int(query["pageNum"], 0);
            string start = query["startTime"], end = query["endTime"], name = query["name"];
            switch (action)
            {
                case "fireAlarmInfo/add":
                    return Add(alarms, body, (i, id) => i.Id = id);
                case "fireAlarmInfo/query":
                    int messageType = Int(query["messageType"], -1), alarmStatus = Int(query["alarmStatus"], 0), hasPosition = Int(query["hasPosition"], -1);
                    // analysisStatus is accepted, but the library's alarm record carries no analysis status.
                    return List(alarms.Where(i => InRange(i.AlarmTime, start, end) && Contains(i.Name, name)
                        && (messageType < 0 || i.AlarmMessageType == messageType)
                        && (alarmStatus == 0 || i.AlarmStatus == alarmStatus)
                        && (hasPosition == -1 || i.HasPosition == (hasPosition == 1)))
                        .OrderByDescending(i => i.Id), page, count);
                case "fireAlarmInfo/queryById":
                    return Data(FindAlarm(query["Id"]));
                case "fireAlarmInfo/queryPositionInfoById":
                    return Id(FindAlarm(query["Id"]).PositionInfo);
                case "fireAlarmInfo/edit":
                case "fireAlarmInfo/updateMedia":
                case "fireAlarmInfo/updateAlarmStatus":
                    return Edit(action.Substring("fireAlarmInfo/".Length), JsonHelper.JSONToObject<JObject>(body));
                case "deviceInfo/add":
                    return Add(devices, body, (i, id) => i.Id = id);
                case "deviceInfo/query":
                    int status = Int(query["status"], -1);
                    return List(devices.Where(i => InRange(i.CreateDate, start, end) && Contains(i.Name, name) && (status == -1 || i.Status == status))
                        .OrderByDescending(i => i.Id), page, count);
                case "deviceInfo/edit":
                    var login = JsonHelper.JSONToObject<DeviceStatusInfo>(body);
                    var rows = devices.Where(i => i.DeviceId == login.DeviceId && i.CreateDate == login.CreateDate && i.Status == 0).ToList();
                    if (rows.Count == 0)
                        return new Result { code = 1, desc = "no status-0 row of that device and date" };
                    rows.ForEach(i => { i.Status = 1; i.LoginTime = login.LoginTime; });
                    return new Result { code = 0, desc = "edited " + rows.Count };
                case "deviceOnlineRate/add":
                    return Add(rates, body, (i, id) => i.Id = id);
                case "deviceOnlineRate/query":
                    return List(rates.Where(i => InRange(i.CreateDate, start, end)).OrderBy(i => i.Id), page, count);
                case "deviceOnlineRate/delete":
                    return Id(rates.RemoveAll(i => InRange(i.CreateDate, start, end)));
                default:
                    return Fail("unknown action " + action);
            }
        }

        /// <summary>
        /// edit and updateMedia get {id, positionInfo, mediaUrl, alarmStatus, confirmTime, lng, lat};
        /// updateAlarmStatus gets that shape or a FireAlarmInfoUpdateEntity (Id, longitude, latitude).
        /// </summary>
        private object Edit(string action, JObject body)
        {
            var alarm = FindAlarm((string)(body["id"] ?? body["Id"]));
            string positionInfo = (string)body["positionInfo"], mediaUrl = (string)body["mediaUrl"], confirmTime = (string)body["confirmTime"];
            if (!string.IsNullOrEmpty(mediaUrl))
                alarm.MediaUrl = mediaUrl;
            if (action == "edit")
            {
                alarm.PositionInfo = positionInfo;
                alarm.HasPosition = !string.IsNullOrEmpty(positionInfo);
            }
            if (action == "updateAlarmStatus")
            {
                alarm.AlarmStatus = int.Parse((string)body["alarmStatus"]);
                alarm.Longitude = (double)(body["lng"] ?? body["longitude"]);
                alarm.Latitude = (double)(body["lat"] ?? body["latitude"]);
                if (!string.IsNullOrEmpty(confirmTime))
                    alarm.ConfirmTime = confirmTime;
            }
            return new Result { code = 0, desc = action + " " + alarm.Id };
        }

        private object Add<T>(List<T> records, string body, Action<T, int> setId)
        {
            var record = JsonHelper.JSONToObject<T>(body);
            setId(record, nextId);
            records.Add(record);
            return Id(nextId++);
        }

        private FireAlarmInfo FindAlarm(string id)
        {
            var alarm = alarms.FirstOrDefault(i => i.Id.ToString() == id);
            if (alarm == null)
                throw new ArgumentException("unknown id " + id);
            return alarm;
        }

        private static int Int(string value, int absent)
        {
            return value == null ? absent : int.Parse(value);
        }

        private static bool InRange(string time, string start, string end)
        {
            return (string.IsNullOrEmpty(start) || string.CompareOrdinal(time, start) >= 0)
                && (string.IsNullOrEmpty(end) || string.CompareOrdinal(time, end) <= 0);
        }

        private static bool Contains(string value, string part)
        {
            return string.IsNullOrEmpty(part) || (value ?? "").Contains(part);
        }

        private static object Ok(object response)
        {
            return new CommonResultInfo<object> { result = new Result { code = 0, desc = "ok" }, response = response };
        }

        private static object Fail(string desc)
        {
            return new { result = new Result { code = 1, desc = desc }, code = 1, desc };
        }

        private static object Id(object id)
        {
            return Ok(new StringDataResponse { data = new StringData { data = Convert.ToString(id) } });
        }

        private static object Data(FireAlarmInfo data)
        {
            return Ok(new CommonDataResponse<FireAlarmInfo> { data = data });
        }

        private static object List<T>(IEnumerable<T> items, int page, int count)
        {
            return Ok(new CommonListResponse<T> { list = items.Skip(page * count).Take(count).ToList() });
        }
    }
}
