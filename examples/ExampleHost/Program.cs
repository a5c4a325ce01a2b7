// The host's part for the ModelExtension plug-in, and no more: an application that is also the
// extension manager, a message extension under the name the library looks for, Startup and
// Shutdown. Each line of standard input is delivered as one instant message.
using System;
using ZalteVex.FireSystem;
using ZalteVex.Framework;
using ZalteVex.Model;
using ZalteVex.Model.VideoSurveillance;

namespace ExampleHost
{
    public class MessageExtension : IExtension, IIMManager
    {
        public string Name
        {
            // FindExtension compares names against this exact string, so changing it makes the
            // lookup return null.
            get { return "ZalteVex.DataManager.DataManagerExtension"; }
        }

        public event ReceiveMessageEventHandler OnMessage;

        public void Deliver(string message)
        {
            // With no subscriber the message is dropped. Subscribers run synchronously on the
            // reading thread, so the input loop waits for each of them.
            if (OnMessage != null) OnMessage(this, message);
        }

        /// <summary>
        /// Does nothing and leaves initializationData as it was passed.
        /// </summary>
        public void Startup(ref object initializationData)
        {
        }

        public void Shutdown()
        {
        }
    }

    public class HostApplication : IApplication, IExtensionManager
    {
        public readonly MessageExtension Messages = new MessageExtension();

        public IExtension FindExtension(string name)
        {
            // This is ordinal string equality, so any other name, null included, gives null.
            return name == Messages.Name ? Messages : null;
        }
    }

    public static class Program
    {
        public static void Main()
        {
            var application = new HostApplication();
            var model = new ModelExtension();
            // Startup takes its argument by ref, so the application goes in through an object
            // variable.
            object initializationData = application;
            model.Startup(ref initializationData);
            Console.WriteLine("Startup loaded {0} alarms", FireAlarmInfoDataManager.DataList.Count);

            // These handlers are subscribed before the first Deliver call, so they are in place
            // for every input line.
            FireAlarmInfoXMessageManager.Instance.FireAlarmInfoReceived += (s, e) =>
                Console.WriteLine("FireAlarmInfoReceived id={0} name={1} data={2}", e.Data.custom.Id, e.Data.custom.Name, e.Data.custom.AlarmData);
            FireAlarmXMessageManager.Instance.FireInfoReportReceived += (s, e) =>
                Console.WriteLine("FireInfoReportReceived id={0} areaCode={1} findTime={2}", e.Data.custom.id, e.Data.custom.areaCode, e.Data.custom.findTime);
            DeviceXmppManager.Instance.OperateCameraEvent += (s, e) =>
                Console.WriteLine("OperateCameraEvent channel={0} command={1} operateType={2}", e.Message.channelId, e.Message.command, e.Message.operateType);
            DeviceXmppManager.Instance.OperateDirectEvent += (s, e) =>
                Console.WriteLine("OperateDirectEvent channel={0} command={1} direct={2}", e.Message.channelId, e.Message.command, e.Message.direct);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Blank and whitespace-only lines are skipped; every other line is delivered
                // untrimmed.
                if (line.Trim().Length > 0)
                    application.Messages.Deliver(line);
            }
            // This runs once standard input ends, which is when ReadLine returns null.
            model.Shutdown();
        }
    }
}
