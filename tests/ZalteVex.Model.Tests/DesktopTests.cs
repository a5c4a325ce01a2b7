/*
 * Tests of desktop-side behaviour that persists per user. The registry-touching tests run their
 * body inside KeepingSettings, which reads the four FireAlarmInfo values first and writes them
 * back in a finally block, so a failed assertion still restores them. The SnapConfig test also
 * runs under OtherConfiguration.Run and deletes the XML file it writes beside the program. The
 * play-window test relies on the manager matching cameras by value, and the MAC test computes its
 * expectation straight from the machine's network interfaces.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZalteVex.Model.VideoSurveillance;
using ZalteVex.Utility;

namespace ZalteVex.Model.Tests
{
    /// <summary>
    /// Jobs 11, 12, 17 and 19: the user's settings, snapshot intervals, play windows, MAC address.
    /// </summary>
    public class DesktopTests
    {
        /// <summary>
        /// Every registry value a test here may change must be listed, or KeepingSettings will not
        /// restore it.
        /// </summary>
        private static readonly string[] Names = { "SnapInterval", "EnableAlarmVoice", "AIAnalysis", "AutoSendFireMsg" };

        private static void KeepingSettings(Action body)
        {
            // A value that is absent reads back as the empty string, so restoring it writes an
            // empty string rather than deleting the value.
            var saved = Names.Select(n => RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", n)).ToArray();
            try
            {
                body();
            }
            finally
            {
                for (int i = 0; i < Names.Length; i++)
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", Names[i], saved[i]);
            }
        }

        [Fact]
        public void AlarmSettings_WrittenAndReadBack()
        {
            KeepingSettings(() =>
            {
                // Two separate instances are used: the second must see what the first stored,
                // which shows the settings go through the registry and not through instance
                // fields.
                var before = new FireAlarmManager();
                int interval = before.SnapInterval;
                bool alarm = before.EnableAlarm, analysis = before.AIAnalysis;
                before.SnapInterval = interval + 5;
                before.EnableAlarm = !alarm;
                before.AIAnalysis = !analysis;
                var fresh = new FireAlarmManager();
                Assert.Equal(interval + 5, fresh.SnapInterval);
                Assert.Equal(!alarm, fresh.EnableAlarm);
                Assert.Equal(!analysis, fresh.AIAnalysis);
            });
        }

        [Fact]
        public void AlarmSettings_UnparsableValueKeepsTheDefault()
        {
            KeepingSettings(() =>
            {
                // Both values are written as text that parses as neither an integer nor a boolean.
                RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "SnapInterval", "often");
                RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "AutoSendFireMsg", "maybe");
                var fresh = new FireAlarmManager();
                Assert.Equal(3, fresh.SnapInterval);
                Assert.False(fresh.AutoSendFireMsg);
            });
        }

        [Fact]
        public void SnapConfig_ByNameByCodeElseTheUsersInterval()
        {
            // KeepingSettings is the outer wrapper, so setting Instance.SnapInterval to 7 is
            // undone in the registry afterwards.
            KeepingSettings(() => OtherConfiguration.Run(() =>
            {
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "SnapConfig.xml",
                    "<configs><config><name>north</name><deviceCode>D1</deviceCode><snapInterval>10</snapInterval></config>"
                    + "<config><name>south</name><deviceCode>D2</deviceCode><snapInterval>-4</snapInterval></config></configs>");
                try
                {
                    FireAlarmManager.Instance.SnapInterval = 7;
                    Assert.Equal(10, SnapConfig.GetConfigByName("north").SnapInterval);
                    Assert.Equal("south", SnapConfig.GetConfigByCode("D2").Name);
                    // The file gives D2 an interval of -4, yet 3 is expected, not the user's 7, so
                    // a negative file value is not used as written.
                    Assert.Equal(3, SnapConfig.GetConfigByCode("D2").SnapInterval);
                    // An unknown name ("west") and a null code both fall back to the user's
                    // interval of 7.
                    Assert.Equal(7, SnapConfig.GetConfigByName("west").SnapInterval);
                    Assert.Equal(7, SnapConfig.GetConfigByCode(null).SnapInterval);
                }
                finally
                {
                    File.Delete(AppDomain.CurrentDomain.BaseDirectory + "SnapConfig.xml");
                }
            }));
        }

        private class PlayForm : Form, IRemoteMonitorData
        {
            public RemoteMonitoringInfo MonitoringInfo { get; set; }
        }

        [Fact]
        public void PlayWindows_OnePerCameraForgottenOnClose()
        {
            var manager = DHClientPlayFormManager.Instance;
            var camera = new RemoteMonitoringInfo { ip1 = "10.1.1.1", port1 = 37777, id = 4 };
            var other = new RemoteMonitoringInfo { ip1 = "10.1.1.1", port1 = 37777, id = 5 };
            using (var form = new PlayForm { MonitoringInfo = camera, ShowInTaskbar = false })
            {
                manager.Add(camera, form);
                // A camera with the same ip and port but id 5 is stored with a null form and stays
                // apart from id 4.
                manager.Add(other, null);
                // A fresh RemoteMonitoringInfo with equal ip, port and id finds the form, so
                // lookup goes by those values and not by reference.
                Assert.Same(form, manager.GetForm(new RemoteMonitoringInfo { ip1 = "10.1.1.1", port1 = 37777, id = 4 }));
                Assert.Null(manager.GetForm(other));
                // The form is shown and then closed; a shown modeless form is disposed on Close,
                // and closing must also drop the camera's entry.
                form.Show();
                form.Close();
                Assert.Null(manager.GetForm(camera));
            }
        }

        [Fact]
        public void MacAddress_OfTheLastIPEnabledAdapter()
        {
            // This applies the same non-loopback, up, has-a-unicast-address filter that marks an
            // adapter IPEnabled. PhysicalAddress.ToString gives bare hex digits, so the helper's
            // result must carry no separators. When no adapter qualifies, the expected value is
            // the empty string.
            var expected = NetworkInterface.GetAllNetworkInterfaces()
                .Where(i => i.NetworkInterfaceType != NetworkInterfaceType.Loopback && i.OperationalStatus == OperationalStatus.Up
                    && i.GetIPProperties().UnicastAddresses.Count > 0)
                .Select(i => i.GetPhysicalAddress().ToString()).LastOrDefault() ?? "";
            Assert.Equal(expected, MacAddressHelper.GetMacAddress());
        }
    }
}
