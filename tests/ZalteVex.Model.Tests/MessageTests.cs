/*
 * Drives the model extension's start-up and its instant-message routing through a fake host, then
 * checks which raw messages turn into typed events. TestHost is a shared xUnit class fixture. Its
 * constructor seeds the alarm store, records the ids of the latest 20 rows and starts the model
 * with itself as initialization data, so the managers take the host as their message source. Each
 * test subscribes to one manager's event and pushes JSON strings through Deliver, which raises the
 * host's OnMessage. Every test unsubscribes in a finally block, so later tests on the shared
 * fixture see no stale handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZalteVex.FireSystem;
using ZalteVex.Framework;
using ZalteVex.Model.DB;
using ZalteVex.Model.DSS;
using ZalteVex.Model.VideoSurveillance;

namespace ZalteVex.Model.Tests
{
    /// <summary>
    /// The host's part: its application is also its extension manager and finds the message
    /// extension by the name the library asks for.
    /// </summary>
    public sealed class TestHost : IApplication, IExtensionManager, IExtension, IIMManager
    {
        /// <summary>
        /// Ids of the 20 newest alarm rows after seeding, in the order the store returned them; the
        /// start-up test compares them unordered with what the data manager loaded.
        /// </summary>
        public readonly List<int> LatestIds;
        public readonly ModelExtension Model = new ModelExtension();

        public TestHost()
        {
            // Twenty-one rows make sure the store holds more than 20, so loading exactly the
            // latest 20 is checked even when the store starts empty.
            for (int i = 0; i < 21; i++)
                AlarmInfoDbHelper.Instance.Insert(new FireAlarmInfo { Name = "startup" });
            LatestIds = AlarmInfoDbHelper.Instance.QueryLatestList(20).Select(i => i.Id).ToList();
            // Startup takes the data by ref as object, so the host goes through a local; the
            // start-up test then expects every manager's IMManager to be this host.
            object initializationData = this;
            Model.Startup(ref initializationData);
        }

        public string Name
        {
            get { return "ZalteVex.DataManager.DataManagerExtension"; }
        }

        public event ReceiveMessageEventHandler OnMessage;

        public void Deliver(string message)
        {
            // Raises OnMessage synchronously, so all handlers have run by the time Deliver returns
            // and the tests can assert right after.
            OnMessage(this, message);
        }

        public IExtension FindExtension(string name)
        {
            // Answers only to the exact name above, so the model resolves that extension to the
            // host itself; any other name yields null.
            return name == Name ? this : null;
        }

        public void Startup(ref object initializationData)
        {
        }

        public void Shutdown()
        {
        }
    }

    /// <summary>
    /// Jobs 1 and 8-10: plug-in start and the instant messages it then receives.
    /// </summary>
    public class MessageTests : IClassFixture<TestHost>
    {
        private readonly TestHost host;

        public MessageTests(TestHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Device command: type 14 with custom DeviceXmpp, whose content field is itself a JSON
        /// string carrying channel c1, command 1 and operate type 2.
        /// </summary>
        private const string Camera = "{\"id\":\"m\",\"type\":14,\"custom\":\"DeviceXmpp\",\"content\":\"{\\\"channelId\\\":\\\"c1\\\",\\\"command\\\":1,\\\"operateType\\\":2}\"}";
        /// <summary>
        /// Direction message: type 6, channel c2, direct 5.
        /// </summary>
        private const string Direct = "{\"id\":\"m\",\"type\":6,\"custom\":\"DeviceXmpp\",\"content\":\"{\\\"channelId\\\":\\\"c2\\\",\\\"direct\\\":5}\"}";
        /// <summary>
        /// Each test replaces TYPE with a message type; custom holds the alarm record (Id 7, Name
        /// cam) that ends up as the event's Tag.
        /// </summary>
        private const string Alarm = "{\"id\":\"m\",\"type\":TYPE,\"user\":{\"account\":\"ops\"},\"custom\":{\"Id\":7,\"Name\":\"cam\"}}";
        /// <summary>
        /// Fire report template; custom carries id 3, which the report test folds into its expected
        /// numbers.
        /// </summary>
        private const string Report = "{\"id\":\"m\",\"type\":TYPE,\"user\":{\"account\":\"ops\"},\"custom\":{\"id\":3,\"areaCode\":\"110101\"}}";

        [Fact]
        public void Startup_LoadsTheLatest20AlarmsAndShutsDown()
        {
            // Both sides are sorted, so only which ids were loaded counts, not their order.
            Assert.Equal(host.LatestIds.OrderBy(i => i), FireAlarmInfoDataManager.DataList.Keys.OrderBy(i => i));
            Assert.Same(host, DeviceXmppManager.Instance.IMManager);
            Assert.Same(host, FireAlarmInfoXMessageManager.Instance.IMManager);
            Assert.Same(host, FireAlarmXMessageManager.Instance.IMManager);
            host.Model.Shutdown();
        }

        [Fact]
        public void DeviceMessages_BecomeCameraEvents()
        {
            var events = new List<string>();
            var raw = new List<string>();
            // Records step too, which the message does not carry; the expected value 4 for it
            // comes from the manager.
            EventHandler<OperateCameraEventArgs> camera = (s, e) => events.Add("camera " + e.Message.channelId + " " + e.Message.operateType + " " + e.Message.step);
            EventHandler<OperateDirectEventArgs> direct = (s, e) => events.Add("direct " + e.Message.channelId + " " + e.Message.direct);
            ReceiveMessageEventHandler message = (s, m) => raw.Add(m);
            DeviceXmppManager.Instance.OperateCameraEvent += camera;
            DeviceXmppManager.Instance.OperateDirectEvent += direct;
            DeviceXmppManager.Instance.OnMessage += message;
            try
            {
                host.Deliver(Camera);
                host.Deliver(Direct);
                // Same camera message with another custom tag: the manager drops it entirely, with
                // no event and no OnMessage.
                host.Deliver(Camera.Replace("DeviceXmpp", "Other"));
                // Unknown type 99 still reaches OnMessage but raises no typed event.
                host.Deliver(Camera.Replace("\"type\":14", "\"type\":99"));
                // The inner content no longer parses as JSON: it is passed on raw, with no camera
                // event.
                host.Deliver(Camera.Replace("{\\\"channelId", "not json{\\\"channelId"));
            }
            finally
            {
                DeviceXmppManager.Instance.OperateCameraEvent -= camera;
                DeviceXmppManager.Instance.OperateDirectEvent -= direct;
                DeviceXmppManager.Instance.OnMessage -= message;
            }
            // Only the first two deliveries produce events; raw gets four because only the
            // foreign-tag message is filtered before OnMessage.
            Assert.Equal(new[] { "camera c1 2 4", "direct c2 5" }, events);
            Assert.Equal(4, raw.Count);
            Assert.DoesNotContain(Camera.Replace("DeviceXmpp", "Other"), raw);
        }

        [Fact]
        public void FireAlarmMessages_30And31RaiseTheAlarm()
        {
            var received = new List<string>();
            // Tag holds the record parsed from custom, so every entry reads type:cam.
            EventHandler<FireAlarmInfoIMMessageEventArgs> handler = (s, e) => received.Add(e.Data.type + ":" + ((FireAlarmInfo)e.Tag).Name);
            FireAlarmInfoXMessageManager.Instance.FireAlarmInfoReceived += handler;
            try
            {
                host.Deliver(Alarm.Replace("TYPE", "30"));
                host.Deliver(Alarm.Replace("TYPE", "31"));
                // Type 31 without a user block still raises the alarm, giving the third entry.
                host.Deliver(Alarm.Replace("TYPE", "31").Replace("\"user\":{\"account\":\"ops\"},", ""));
                // Types 32 and 300, a message with no custom and a truncated JSON text must all be
                // ignored without throwing.
                host.Deliver(Alarm.Replace("TYPE", "32"));
                host.Deliver(Alarm.Replace("TYPE", "300"));
                host.Deliver("{\"id\":\"m\",\"type\":30,\"user\":{\"account\":\"ops\"}}");
                host.Deliver("{\"id\":\"m\",\"type\":30,\"custom\":broken");
            }
            finally
            {
                FireAlarmInfoXMessageManager.Instance.FireAlarmInfoReceived -= handler;
            }
            Assert.Equal(new[] { "30:cam", "31:cam", "31:cam" }, received);
        }

        [Fact]
        public void FireReports_20And25OnlyWhileCallbacksAreOn()
        {
            var received = new List<int>();
            // Packs type and report id into one number: type 20 with id 3 gives 20*1000+3 = 20003.
            EventHandler<FireInfoReportIMMessageEventArgs> handler = (s, e) => received.Add(e.Data.type * 1000 + ((FireInfoReport)e.Tag).id);
            FireAlarmXMessageManager.Instance.FireInfoReportReceived += handler;
            var settings = FireAlarmManager.Instance;
            // The setting lives on a process-wide singleton, so the old value is kept and restored
            // in finally.
            bool before = settings.EnableAlarmCallBack;
            try
            {
                settings.EnableAlarmCallBack = true;
                host.Deliver(Report.Replace("TYPE", "20"));
                host.Deliver(Report.Replace("TYPE", "25"));
                // Type 21 is not accepted and is dropped even with callbacks on.
                host.Deliver(Report.Replace("TYPE", "21"));
                settings.EnableAlarmCallBack = false;
                // Callbacks are off, so this type 20 report must not arrive.
                host.Deliver(Report.Replace("TYPE", "20"));
            }
            finally
            {
                settings.EnableAlarmCallBack = before;
                FireAlarmXMessageManager.Instance.FireInfoReportReceived -= handler;
            }
            Assert.Equal(new[] { 20003, 25003 }, received);
        }
    }
}
