/*
 * Exercises the record-service store helpers and their HTTP services against a local server that
 * the RecordService fixture starts on the configured Port. The helper tests write rows with unique
 * names or dates, read them back through the range, latest, year, month and week queries, and
 * update fields, so rows from other runs do not match. The failure tests point the services at a
 * wrong path, a closed port or a listener that answers with HTML. In each case they expect empty
 * lists, -1 from adds and 0 from updates instead of exceptions. Two tests use OtherConfiguration
 * to run in a fresh AppDomain with other appSettings.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using Xunit;
using ZalteVex.Model.DB;
using ZalteVex.Model.VideoSurveillance;

namespace ZalteVex.Model.Tests
{
    /// <summary>
    /// Starts the record service stand-in on the port of this test assembly's configuration.
    /// </summary>
    public sealed class RecordService : IDisposable
    {
        /// <summary>
        /// One server serves the whole class: it starts in the constructor and stops when xUnit
        /// disposes the fixture after the class's tests.
        /// </summary>
        private readonly FFPreventionServer.FFPreventionServer server = new FFPreventionServer.FFPreventionServer();

        public RecordService()
        {
            // A missing or non-numeric Port throws here, which fails every test in the class.
            server.Start(int.Parse(ConfigurationManager.AppSettings["Port"]));
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    /// <summary>
    /// Job 7: the stores through the remote record service.
    /// </summary>
    public class RemoteStoreTests : IClassFixture<RecordService>
    {
        private static string Unique(string prefix)
        {
            // Eight hex characters of a fresh GUID keep names distinct between runs, so
            // name-filtered queries see only this test's rows.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void Alarms_AddListReadBackAndUpdate()
        {
            var helper = AlarmInfoMySQLDbHelper.Instance;
            var name = Unique("cam");
            var now = DateTime.Now;
            // Insert and Add both return the new row id, and the second id must be larger.
            int first = helper.Insert(new FireAlarmInfo { Name = name, AlarmTime = now.ToString("yyyy-MM-dd HH:mm:ss"), AlarmMessageType = 30 });
            int second = helper.Add(new FireAlarmInfo { Name = name, AlarmTime = now.ToString("yyyy-MM-dd HH:mm:ss"), AlarmMessageType = 31 });
            Assert.True(first > 0 && second > first);

            // Rows come back newest first, so the second id leads.
            Assert.Equal(new[] { second, first }, helper.QueryList(now.AddMinutes(-1), now.AddMinutes(1), name).Select(i => i.Id));
            // The last argument filters by AlarmMessageType, so only the type-30 row matches.
            Assert.Equal(first, helper.QueryList(now.AddMinutes(-1), now.AddMinutes(1), name, 30).Single().Id);
            Assert.Equal(second, helper.QueryLatestList(1).Single().Id);
            Assert.Contains(helper.QueryAll(), i => i.Id == first);
            // The reference time is a second past the rows' stamp, so both rows fall in each
            // period.
            Assert.Equal(2, helper.QueryListByYear(now.AddSeconds(1), name).Count);
            Assert.Equal(2, helper.QueryListByMonth(now.AddSeconds(1), name).Count);
            Assert.Equal(2, helper.QueryListByWeek(now.AddSeconds(1), name).Count);

            // Stores the position JSON and returns the number of rows affected.
            Assert.Equal(1, helper.Update("{\"lng\":116}", first));
            Assert.Equal("{\"lng\":116}", helper.QueryPositionInfoById(first));
            // Once a position is stored, the row is listed with the last argument 1 and not with
            // 0.
            Assert.Contains(helper.QueryList(now.AddMinutes(-1), now.AddMinutes(1), 0, 1), i => i.Id == first);
            Assert.DoesNotContain(helper.QueryList(now.AddMinutes(-1), now.AddMinutes(1), 0, 0), i => i.Id == first);
            Assert.Equal(1, helper.UpdateMedia("http://m/a.jpg", first));
            // Id and status travel as strings here; the read-back then shows status 2 and
            // longitude 116.5.
            Assert.Equal(1, helper.UpdateAlarmStatus(new FireAlarmInfoUpdateEntity { Id = first.ToString(), alarmStatus = "2", longitude = 116.5, latitude = 39.5 }));
            var back = helper.QueryById(first);
            Assert.Equal(new object[] { name, "http://m/a.jpg", 2, 116.5 }, new object[] { back.Name, back.MediaUrl, back.AlarmStatus, back.Longitude });
            Assert.Equal(1, helper.Update(new FireAlarmInfo { Id = second, AlarmStatus = 3, Longitude = 1, Latitude = 2 }));
            Assert.Equal(2, helper.QueryById(second).Latitude);

            // 2019-01-07 was a Monday, and a query dated the following Sunday must still find it,
            // so the week runs Monday to Sunday.
            int monday = helper.Insert(new FireAlarmInfo { Name = name, AlarmTime = "2019-01-07 10:00:00" });
            Assert.Equal(monday, helper.QueryListByWeek(new DateTime(2019, 1, 13, 12, 0, 0), name).Single().Id);
        }

        [Fact]
        public void Alarms_NonZeroCodeIsAFailure()
        {
            var helper = AlarmInfoMySQLDbHelper.Instance;
            // An unknown id counts as a failure: reads give null and writes report 0 rows.
            Assert.Null(helper.QueryById(-7));
            Assert.Null(helper.QueryPositionInfoById(-7));
            Assert.Equal(0, helper.UpdateMedia("x", -7));
            Assert.Equal(0, helper.Update(new FireAlarmInfo { Id = -7 }));
        }

        [Fact]
        public void Devices_AddLoginQuery()
        {
            var helper = DeviceStatusMySQLDbHelper.Instance;
            var name = Unique("dev");
            var day = DateTime.Today;
            // Two rows for device 9, one for today and one 400 days back, the second outside
            // today's year.
            Assert.True(helper.Insert(new DeviceStatusInfo { DeviceId = 9, Name = name, Status = 0, CreateDate = day.ToString("yyyy-MM-dd") }) > 0);
            Assert.True(helper.Insert(new DeviceStatusInfo { DeviceId = 9, Name = name, Status = 0, CreateDate = day.AddDays(-400).ToString("yyyy-MM-dd") }) > 0);
            // The first login of the day updates today's row; a second login the same day changes
            // nothing and returns 0.
            Assert.Equal(1, helper.Update(new DeviceStatusInfo { DeviceId = 9, LoginTime = "08:00", CreateDate = day.ToString("yyyy-MM-dd") }));
            Assert.Equal(0, helper.Update(new DeviceStatusInfo { DeviceId = 9, LoginTime = "09:00", CreateDate = day.ToString("yyyy-MM-dd") }));

            // The old row keeps status 0 and the logged-in row reads 1.
            Assert.Equal(new[] { 0, 1 }, helper.QueryAll(name).Select(i => i.Status));
            Assert.Equal("08:00", helper.QueryList(day, day, name).Single().LoginTime);
            // The last argument filters by status: 1 finds the row, 0 does not.
            Assert.Contains(helper.QueryList(day, day, 1), i => i.Name == name);
            Assert.DoesNotContain(helper.QueryList(day, day, 0), i => i.Name == name);
            // Only today's row falls in the year, month and week of today.
            Assert.Single(helper.QueryListByYear(day, name));
            Assert.Single(helper.QueryListByMonth(day, name));
            Assert.Single(helper.QueryListByWeek(day, name));
            Assert.Single(helper.QueryLatestList(1));
            // Same Monday-to-Sunday check as for alarms, using a third row dated Monday
            // 2019-01-07.
            Assert.True(helper.Insert(new DeviceStatusInfo { DeviceId = 9, Name = name, Status = 0, CreateDate = "2019-01-07" }) > 0);
            Assert.Single(helper.QueryListByWeek(new DateTime(2019, 1, 13), name));
        }

        [Fact]
        public void OnlineRates_AddQueryDelete()
        {
            var helper = OnlineRateMySQLDbHelper.Instance;
            // A random year from 1000 to 1899 keeps these dates clear of rows from other runs.
            var start = new DateTime(new Random().Next(1000, 1900), 5, 1);
            foreach (var day in new[] { start, start.AddDays(1), start.AddDays(2) })
                Assert.True(helper.Insert(new OnlineRateInfo { Rate = 0.5, CreateDate = day.ToString("yyyy-MM-dd") }) > 0);
            Assert.Equal(3, helper.QueryList(start, start.AddDays(2)).Count);
            // Deletion includes both end days: 2 rows are removed, leaving only the third day.
            Assert.Equal(2, helper.DeleteList(start, start.AddDays(1)));
            Assert.Equal(start.AddDays(2).ToString("yyyy-MM-dd"), helper.QueryList(start, start.AddDays(2)).Single().CreateDate);
        }

        [Fact]
        public void ServiceDown_EmptyListsAndFailedWrites()
        {
            // Right host and port but a wrong path, so every request fails.
            var down = "http://127.0.0.1:" + ConfigurationManager.AppSettings["Port"] + "/Elsewhere/";
            Assert.Empty(new FireAlarmInfoService(down).GetList());
            Assert.Equal(-1, new FireAlarmInfoService(down).Add(new FireAlarmInfo()));
            Assert.Empty(new DeviceStatusService(down).GetList());
            // Delete reports -1 on failure, like Add.
            Assert.Equal(-1, new DeviceOnlineRateService(down).Delete());

            // The helper in the new AppDomain reads Port 1, where nothing listens: writes return
            // -1 and reads come back empty.
            OtherConfiguration.Run(() =>
            {
                Assert.Equal(-1, AlarmInfoMySQLDbHelper.Instance.Insert(new FireAlarmInfo { Name = "lost" }));
                Assert.Empty(AlarmInfoMySQLDbHelper.Instance.QueryAll());
            }, "Ip", "127.0.0.1", "Port", "1");
        }

        [Fact]
        public void UnparsableReply_EmptyListsAndFailedWrites()
        {
            // A listener that answers every request with HTML checks how the services handle a
            // reply that is not JSON.
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:18091/");
                listener.Start();
                listener.BeginGetContext(Garbage, listener);
                var url = "http://127.0.0.1:18091/FFPrevention/";
                Assert.Empty(new FireAlarmInfoService(url).GetList());
                Assert.Equal(-1, new FireAlarmInfoService(url).Add(new FireAlarmInfo()));
                // Updates report 0 rows on a bad reply, while Add reports -1.
                Assert.Equal(0, new FireAlarmInfoService(url).UpdateMedia(1, "x"));
                Assert.Equal(0, new DeviceStatusService(url).Update(new DeviceStatusInfo()));
            }
        }

        private static void Garbage(IAsyncResult ar)
        {
            var listener = (HttpListener)ar.AsyncState;
            // The try also absorbs the exception EndGetContext throws when the listener closes at
            // the end of the test and this callback still runs.
            try
            {
                var context = listener.EndGetContext(ar);
                // Re-armed before answering, so each later request also gets a reply.
                listener.BeginGetContext(Garbage, listener);
                var bytes = Encoding.UTF8.GetBytes("<html>not json</html>");
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        [Fact]
        public void MySQLMode_RoutersUseTheRecordService()
        {
            OtherConfiguration.Run(() =>
            {
                // Set before Init, which runs in the new domain with AlarmLoggingType MySQL, so
                // the general managers and helpers go through the record service.
                UserModelHelper.Instance.UserID = "user-1";
                FireAlarmInfoDataManager.Init();
                var name = Guid.NewGuid().ToString("N");
                // The logged alarm is a new row that the current-day and by-id queries both
                // return.
                var alarm = FireAlarmInfoDataManager.LogFireAlarmInfo(name, "ip", "d", "s", true, 1);
                Assert.True(alarm.IsAddNew);
                Assert.Equal(alarm.Id, FireAlarmInfoDataManager.QueryCurrentDay(DateTime.Now, name).Single().Id);
                Assert.Equal(name, FireAlarmInfoDataManager.Query(alarm.Id).Name);

                var id = alarm.Id.ToString();
                // Position writes pass the alarm id as text, and the media URL then shows on the
                // alarm row itself.
                FirePositionInfoDbHelper.Instance.Insert("pos", id);
                FirePositionInfoDbHelper.Instance.UpdateMedia("http://m/b.mp4", id);
                FirePositionInfoDbHelper.Instance.UpdateAlarmStatus(new FireAlarmInfoUpdateEntity { Id = id, alarmStatus = "1" });
                Assert.Equal("pos", FirePositionInfoDbHelper.Instance.QueryByFireAlarmId(id));
                Assert.Equal("http://m/b.mp4", AlarmInfoMySQLDbHelper.Instance.QueryById(alarm.Id).MediaUrl);

                Assert.True(DeviceStatusDbHelper.Instance.Insert(new DeviceStatusInfo { Name = name, CreateDate = "2020-01-01" }) > 0);
                Assert.Single(DeviceStatusDbHelper.Instance.QueryAll(name));
                // Year 998 keeps the row apart from all others, so deleting that single day
                // removes exactly one row.
                Assert.True(OnlineRateDbHelper.Instance.Insert(new OnlineRateInfo { Rate = 1, CreateDate = "0998-01-01" }) > 0);
                Assert.Equal(1, OnlineRateDbHelper.Instance.DeleteList(new DateTime(998, 1, 1), new DateTime(998, 1, 1)));
            }, "AlarmLoggingType", "MySQL", "Ip", "127.0.0.1", "Port", ConfigurationManager.AppSettings["Port"]);
        }
    }
}
