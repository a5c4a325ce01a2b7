/*
 * Exercises the alarm, fire-position, device-status, online-rate and repeat-warning stores against
 * database files that persist between runs. Each test therefore marks its rows with Unique names,
 * a random device id or an unusual year, and asserts only on those rows or on counts it controls.
 * Alarms go in through FireAlarmInfoDataManager or straight through AlarmInfoDbHelper. The
 * manager's DataList is an in-memory cache that Init refills, while QueryAll and the date queries
 * read the store. The last test repeats some of these calls with the logging type switched to
 * SQLite.
 */
using System;
using System.Linq;
using Xunit;
using ZalteVex.Model.DB;
using ZalteVex.Model.VideoSurveillance;

namespace ZalteVex.Model.Tests
{
    /// <summary>
    /// Jobs 2-6 in the default mode (SQLiteLevelDB): the SQLite file and LevelDB folders beside the
    /// program.
    /// </summary>
    public class LocalStoreTests
    {
        private static string Unique(string prefix)
        {
            // Appends the first eight hex digits of a fresh Guid, for example "camA" plus
            // "3f2a9c1e", so names from earlier runs never match.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void FireAlarms_LogAndQuery()
        {
            FireAlarmInfoDataManager.Init();
            var camA = Unique("camA");
            var camB = Unique("camB");
            FireAlarmInfo added = null;
            // The handler is attached around the first call only, so the only record it can
            // capture is a.
            EventHandler<FireAlarmInfoAddEventArgs> handler = (s, e) => added = e.Item;
            FireAlarmInfoDataManager.AddItemCompleted += handler;
            var a = FireAlarmInfoDataManager.LogFireAlarmInfo(camA, "10.0.0.1", "d1", "s", true, 7);
            FireAlarmInfoDataManager.AddItemCompleted -= handler;
            var b = FireAlarmInfoDataManager.LogFireAlarmInfo(camB, "10.0.0.2", "d2", "s", false, 5, 8);
            var c = FireAlarmInfoDataManager.LogFireAlarmInfo(new FireAlarmInfo { Name = camB, AlarmMessageType = 6 });

            Assert.Same(a, added);
            Assert.True(a.Id > 0 && a.IsAddNew);
            // Ids come out consecutively across the three logging overloads: a, a+1 and a+2.
            Assert.Equal(new[] { a.Id + 1, a.Id + 2 }, new[] { b.Id, c.Id });
            // DataList is keyed by Id and holds the very object that the logging call returned.
            Assert.Same(c, FireAlarmInfoDataManager.DataList[c.Id]);

            var now = DateTime.Now;
            Assert.Single(FireAlarmInfoDataManager.QueryCurrentDay(now, camA));
            // The week query returns newest Id first, so c comes before b.
            Assert.Equal(new[] { c.Id, b.Id }, FireAlarmInfoDataManager.QueryCurrentWeek(now, camB).Select(i => i.Id));
            Assert.Equal(2, FireAlarmInfoDataManager.QueryCurrentMonth(now, camB).Count);
            Assert.Single(FireAlarmInfoDataManager.QueryCurrentYear(now, camA));
            // The check is "at least three" because records logged earlier today by other runs may
            // already be stored.
            Assert.True(FireAlarmInfoDataManager.QueryCurrentDay(now).Count >= 3);
            Assert.Equal(camB, FireAlarmInfoDataManager.Query(b.Id).Name);
            // a came from the overload without the last argument, and its message type must read
            // back as 100, not 7.
            Assert.Equal(100, FireAlarmInfoDataManager.Query(a.Id).AlarmMessageType);
            // An unknown Id gives null rather than throwing.
            Assert.Null(FireAlarmInfoDataManager.Query(-5));

            a.Longitude = 116.5;
            a.Latitude = 39.5;
            // Update returns the number of rows changed, here one, and the new longitude is
            // visible through the manager's Query.
            Assert.Equal(1, AlarmInfoDbHelper.Instance.Update(a));
            Assert.Equal(116.5, FireAlarmInfoDataManager.Query(a.Id).Longitude);
        }

        [Fact]
        public void FireAlarms_QueryAllIsNotTheLastQuery()
        {
            var first = FireAlarmInfoDataManager.LogFireAlarmInfo(new FireAlarmInfo { Name = Unique("old") });
            // Twenty filler rows, dated 2001, are inserted straight through the helper after
            // first.
            for (int i = 0; i < 20; i++)
                AlarmInfoDbHelper.Instance.Insert(new FireAlarmInfo { Name = "filler", AlarmTime = "2001-01-01 00:00:00" });
            FireAlarmInfoDataManager.Init();
            // After Init exactly twenty rows remain and first is not among them, so Init keeps the
            // newest twenty by Id, not by AlarmTime, because the 2001 fillers displace it.
            Assert.Equal(20, FireAlarmInfoDataManager.DataList.Count);
            Assert.DoesNotContain(first.Id, FireAlarmInfoDataManager.DataList.Keys);

            var latest = AlarmInfoDbHelper.Instance.QueryLatestList(3);
            Assert.Equal(3, latest.Count);
            // QueryLatestList returns rows in descending Id order.
            Assert.True(latest[0].Id > latest[1].Id && latest[1].Id > latest[2].Id);

            // first is no longer in DataList, yet QueryAll still returns it, so QueryAll reads the
            // store.
            Assert.Contains(FireAlarmInfoDataManager.QueryAll(), i => i.Id == first.Id);
            // A filtered query run in between must not narrow what the next QueryAll returns; the
            // 2001 fillers must still appear.
            FireAlarmInfoDataManager.QueryCurrentDay(DateTime.Now, first.Name);
            Assert.Contains(FireAlarmInfoDataManager.QueryAll(), i => i.AlarmTime == "2001-01-01 00:00:00");

            // Two threads querying the shared helper at once each get their own query's rows.
            var other = FireAlarmInfoDataManager.LogFireAlarmInfo(new FireAlarmInfo { Name = Unique("other") });
            var start = DateTime.Now.AddMinutes(-5);
            // The 400 iterations alternate between the two names. Each must get back exactly its
            // own single row within the ten-minute window, even while other threads query the same
            // helper with the other name.
            System.Threading.Tasks.Parallel.For(0, 400, i =>
            {
                var name = i % 2 == 0 ? first.Name : other.Name;
                Assert.Equal(name, FireAlarmInfoDataManager.QueryList(start, start.AddMinutes(10), name, -1).Single().Name);
            });
        }

        [Fact]
        public void FireAlarms_NameWithQuoteAndMessageTypeFilter()
        {
            // The apostrophe checks that a quote inside a name neither breaks the query nor loses
            // the match.
            var name = Unique("O'Brien");
            FireAlarmInfoDataManager.LogFireAlarmInfo(name, "ip", "d", "s", true, 30, 1);
            FireAlarmInfoDataManager.LogFireAlarmInfo(name, "ip", "d", "s", true, 31, 1);
            var start = DateTime.Now.AddMinutes(-5);
            var end = DateTime.Now.AddMinutes(5);
            // Filtering by type 31 leaves only the second record.
            Assert.Equal(31, FireAlarmInfoDataManager.QueryList(start, end, name, 31).Single().AlarmMessageType);
            // -1 as the type means no type filter, so both records come back.
            Assert.Equal(2, FireAlarmInfoDataManager.QueryList(start, end, name, -1).Count);
            // A window two days earlier excludes both records, so the time bounds are applied as
            // well.
            Assert.Empty(FireAlarmInfoDataManager.QueryList(start.AddDays(-2), end.AddDays(-2), name, -1));
        }

        [Fact]
        public void FirePositions_StoreAndReadBack()
        {
            var id1 = Unique("p");
            var id2 = Unique("p");
            FirePositionInfoDbHelper.Instance.Insert("{\"x\":1}", id1);
            FirePositionInfoDbHelper.Instance.Insert("{\"x\":2}", id2);
            Assert.Equal("{\"x\":1}", FirePositionInfoDbHelper.Instance.QueryByFireAlarmId(id1));
            Assert.Equal("{\"x\":2}", FirePositionInfoDbHelper.Instance.QueryByFireAlarmId(id2));
            // An id that was never stored reads back as the empty string, not null.
            Assert.Equal("", FirePositionInfoDbHelper.Instance.QueryByFireAlarmId(Unique("none")));

            var sqlite = FirePositionInfoSQLiteDbHelper.Instance;
            Assert.Equal(1, sqlite.Insert("pos-1", id1));
            Assert.Equal(1, sqlite.Insert("pos-2", id2));
            Assert.Equal("pos-2", sqlite.QueryByFireAlarmId(id2));
            Assert.Contains("pos-1", sqlite.Query());
            // The newest two come back, with the last inserted first.
            Assert.Equal(new[] { "pos-2", "pos-1" }, sqlite.QueryLatestList(2));
            // This is repeated after the limited query to check that the next full Query is
            // unaffected by it.
            Assert.Contains("pos-1", sqlite.Query());
            // A quoted OR clause used as the id must match no row and read back empty.
            Assert.Equal("", sqlite.QueryByFireAlarmId("x' OR '1'='1"));
        }

        [Fact]
        public void DeviceStatus_InsertLoginAndQuery()
        {
            var name = Unique("dev");
            // A random id from 100000 upward keeps this run's rows apart from earlier ones.
            var deviceId = new Random().Next(100000, int.MaxValue);
            var helper = DeviceStatusDbHelper.Instance;
            Assert.Equal(1, helper.Insert(new DeviceStatusInfo { DeviceId = deviceId, Name = name, Status = 0, CreateDate = "2020-03-04" }));
            Assert.Equal(1, helper.Insert(new DeviceStatusInfo { DeviceId = deviceId, Name = name, Status = 1, LoginTime = "x", CreateDate = "2020-03-04" }));
            Assert.Equal(1, helper.Insert(new DeviceStatusInfo { DeviceId = deviceId, Name = name, Status = 0, CreateDate = "2020-03-05" }));

            // Update changes only the status-0 row with this device id and date: the first
            // 2020-03-04 row becomes status 1 with the login time, so one row is reported.
            Assert.Equal(1, helper.Update(new DeviceStatusInfo { DeviceId = deviceId, LoginTime = "2020-03-04 08:00:00", CreateDate = "2020-03-04" }));
            var all = helper.QueryAll(name);
            Assert.Equal(3, all.Count);
            // QueryAll returns newest first: the 03-05 row (status 0), then the second 03-04 row,
            // then the updated first one.
            Assert.Equal(new[] { 0, 1, 1 }, all.Select(i => i.Status));
            // The "x" given to the second insert reads back empty, so Insert is expected not to
            // keep LoginTime.
            Assert.Equal(new[] { "", "", "2020-03-04 08:00:00" }, all.Select(i => i.LoginTime));
            // No status-0 row is left for 2020-03-04, so this Update changes nothing.
            Assert.Equal(0, helper.Update(new DeviceStatusInfo { DeviceId = deviceId, LoginTime = "y", CreateDate = "2020-03-04" }));

            var day = new DateTime(2020, 3, 4);
            // A one-day range on 2020-03-04 finds both rows of that date.
            Assert.Equal(2, helper.QueryList(day, day, name).Count);
            Assert.Contains(helper.QueryList(day, day, 1), i => i.Name == name);
            // After the update both 03-04 rows have status 1, so none of them appear under status
            // 0.
            Assert.DoesNotContain(helper.QueryList(day, day, 0), i => i.Name == name);
            // 2020-03-04 is a Wednesday, and the week, month and year ranges all reach the 03-05
            // row as well.
            Assert.Equal(3, helper.QueryListByWeek(day, name).Count);
            Assert.Equal(3, helper.QueryListByMonth(day, name).Count);
            Assert.Equal(3, helper.QueryListByYear(day, name).Count);
            // April 2020 holds none of these rows.
            Assert.Empty(helper.QueryListByMonth(day.AddMonths(1), name));
            Assert.Equal(all[0].Id, helper.QueryLatestList(1).Single().Id);
            // A trailing quote in the name matches nothing rather than failing.
            Assert.Empty(helper.QueryAll(name + "'"));
        }

        [Fact]
        public void WeekQueries_InAYearThatStartsOnAMonday()
        {
            var name = Unique("wk");
            foreach (var time in new[] { "2024-06-05 10:00:00", "2024-06-12 10:00:00" })
                AlarmInfoDbHelper.Instance.Insert(new FireAlarmInfo { Name = name, AlarmTime = time });
            // 2024-06-12 is a Wednesday, so its week starts on Monday 06-10 and the 06-05 alarm of
            // the week before is left out.
            Assert.Equal("2024-06-12 10:00:00", FireAlarmInfoDataManager.QueryCurrentWeek(new DateTime(2024, 6, 12), name).Single().AlarmTime);

            foreach (var date in new[] { "2024-06-03", "2024-06-10", "2024-06-11" })
                DeviceStatusDbHelper.Instance.Insert(new DeviceStatusInfo { Name = name, CreateDate = date });
            // Starting from Monday 06-10 itself, that Monday must be included and Monday 06-03
            // excluded; rows come newest first.
            Assert.Equal(new[] { "2024-06-11", "2024-06-10" }, DeviceStatusDbHelper.Instance.QueryListByWeek(new DateTime(2024, 6, 10), name).Select(i => i.CreateDate));
        }

        [Fact]
        public void OnlineRate_InsertQueryDelete()
        {
            // The year 1901 keeps these rows apart from real data, and leftovers from an earlier
            // run are deleted first so the counts below hold.
            var year = 1901;
            var helper = OnlineRateDbHelper.Instance;
            helper.DeleteList(new DateTime(year, 5, 1), new DateTime(year, 5, 3));
            foreach (var day in new[] { "01", "02", "03" })
                Assert.Equal(1, helper.Insert(new OnlineRateInfo { Rate = 0.5, CreateDate = year + "-05-" + day }));
            var start = new DateTime(year, 5, 1);
            var end = new DateTime(year, 5, 2);
            var list = helper.QueryList(start, end);
            // Both end dates are inclusive: 05-01 to 05-02 returns those two days in ascending
            // order and leaves 05-03 out.
            Assert.Equal(new[] { year + "-05-01", year + "-05-02" }, list.Select(i => i.CreateDate));
            Assert.Equal(0.5, list[0].Rate);
            // DeleteList returns how many rows it removed, here two.
            Assert.Equal(2, helper.DeleteList(start, end));
            Assert.Empty(helper.QueryList(start, end));
            // Widening the end to 05-03 finds only the row that remained.
            Assert.Single(helper.QueryList(start, end.AddDays(1)));
        }

        [Fact]
        public void RepeatWarnings_KeyedByWeekKeyAndName()
        {
            var log = NetAlarmFireWarningInfoLogManager.Instance;
            var item = new AlarmFireWarningInfoItem { Key = Unique("k"), Name = "cam1" };
            Assert.False(log.Exists(item));
            log.Add(item);
            Assert.True(log.Exists(item));
            // Adding the same key and name a second time is accepted and does not change the
            // outcome.
            log.Add(new AlarmFireWarningInfoItem { Key = item.Key, Name = "cam1" });
            Assert.True(log.Exists(new AlarmFireWarningInfoItem { Key = item.Key, Name = "cam1" }));
            // The same key with a different name is a separate entry.
            Assert.False(log.Exists(new AlarmFireWarningInfoItem { Key = item.Key, Name = "cam2" }));
            // Adding null must not throw.
            log.Add(null);
        }

        [Fact]
        public void SQLiteMode_RoutesEveryStoreToSQLite()
        {
            // The trailing key and value switch the logging type, as the first assertion checks.
            OtherConfiguration.Run(() =>
            {
                Assert.Equal(AlarmLoggingTypeEnum.SQLite, AlarmLoggingTypeConfigHelper.Instance.GetAlarmLoggingType());
                var id = Guid.NewGuid().ToString("N");
                FirePositionInfoDbHelper.Instance.Insert("sqlite-pos", id);
                // Written through the routing helper and read back by the SQLite helper directly,
                // which shows that writes land in SQLite in this mode.
                Assert.Equal("sqlite-pos", FirePositionInfoSQLiteDbHelper.Instance.QueryByFireAlarmId(id));
                Assert.Equal("sqlite-pos", FirePositionInfoDbHelper.Instance.QueryByFireAlarmId(id));
                Assert.Equal("sqlite-pos", FirePositionInfoDbHelper.Instance.QueryLatestList(1).Single());
                Assert.Contains("sqlite-pos", FirePositionInfoDbHelper.Instance.Query());

                FireAlarmInfoDataManager.Init();
                var alarm = FireAlarmInfoDataManager.LogFireAlarmInfo(new FireAlarmInfo { Name = id });
                Assert.True(alarm.Id > 0);
                Assert.Equal(id, FireAlarmInfoDataManager.Query(alarm.Id).Name);
                Assert.Equal(1, DeviceStatusDbHelper.Instance.Insert(new DeviceStatusInfo { Name = id, CreateDate = "2020-01-01" }));
                Assert.Single(DeviceStatusDbHelper.Instance.QueryAll(id));
                // The year 0999 keeps this rate row away from the dates the other tests use.
                Assert.Equal(1, OnlineRateDbHelper.Instance.Insert(new OnlineRateInfo { Rate = 1, CreateDate = "0999-01-01" }));
            }, "AlarmLoggingType", "SQLite");
        }
    }
}
