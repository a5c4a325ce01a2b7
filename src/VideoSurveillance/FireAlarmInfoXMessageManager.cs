/*
 * Subscribes to instant messages through the same data-manager extension lookup and raises
 * FireAlarmInfoReceived for fire-alarm messages of type 30 or 31. Each message is first screened
 * by a substring test, then parsed as FireAlarmInfoIMMessageInfo, and the parsed type is checked
 * again. Only a non-null custom payload is logged and passed on, with the whole message as Data
 * and the payload as Tag.
 */
using ZalteVex.Framework;
using ZalteVex.Utility;
using System;
using System.Windows.Forms;

namespace ZalteVex.Model.VideoSurveillance
{
    public class FireAlarmInfoXMessageManager
    {
        private ZalteVex.Framework.IApplication m_application = null;
        public static FireAlarmInfoXMessageManager Instance = new FireAlarmInfoXMessageManager();
        public IIMManager IMManager = null;

        public event EventHandler<FireAlarmInfoIMMessageEventArgs> FireAlarmInfoReceived;

        public ZalteVex.Framework.IApplication Application
        {
            get { return m_application; }
            set
            {
                // First assignment wins; later ones are ignored, so this setter subscribes the
                // handler at most once per instance.
                if (m_application == null)
                {
                    m_application = value;
                    ZalteVex.FireSystem.IExtension extIM = (m_application as ZalteVex.FireSystem.IExtensionManager).FindExtension("ZalteVex.DataManager.DataManagerExtension");
                    if (extIM != null)
                    {
                        IMManager = extIM as IIMManager;
                        if (IMManager != null)
                        {
                            IMManager.OnMessage += new ReceiveMessageEventHandler(IMManager_OnMessage);

                        }
                    }
                }
            }
        }
        private void OnFireAlarmInfoReceived(FireAlarmInfoIMMessageEventArgs e)
        {
            if (FireAlarmInfoReceived != null) FireAlarmInfoReceived(this, e);

        }
        private void IMManager_OnMessage(object sender, string message)
        {
            if (message == null)
            {
                return;
            }
            try
            {

                // The substring test only avoids parsing unrelated messages; the parsed type check
                // below decides. For example, {"type":30,...} has the text at index 1, passes, and
                // msg.type == 30 then confirms it.
                if (message.IndexOf("\"type\":30") > 0)
                {
                    var msg = JsonHelper.JSONToObject<FireAlarmInfoIMMessageInfo>(message);

                    if (msg.type == 30)
                    {

                        var info = msg.custom;

                        if (info != null)
                        {
                            // A message without a user logs an empty account and still raises the
                            // event.
                            Log.Write(Developers.EventReport, string.Format("接收到报警:id={0} data={1} alarmTime={2} account={3}", info.Id, info.AlarmData, info.AlarmTime, msg.user?.account));
                            OnFireAlarmInfoReceived(new FireAlarmInfoIMMessageEventArgs() { Data = msg, Tag = info });
                        }
                    }

                }
                else if (message.IndexOf("\"type\":31") > 0)
                {
                    // Handled the same way as type 30; both types raise the same event, so
                    // subscribers tell them apart through Data.type.
                    var msg = JsonHelper.JSONToObject<FireAlarmInfoIMMessageInfo>(message);
                    if (msg.type == 31)
                    {
                        var info = msg.custom;
                        if (info != null)
                        {
                            Log.Write(Developers.EventReport, string.Format("接收到报警:id={0} data={1} alarmTime={2} account={3}", info.Id, info.AlarmData, info.AlarmTime, msg.user?.account));
                            OnFireAlarmInfoReceived(new FireAlarmInfoIMMessageEventArgs() { Data = msg, Tag = info });
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Parse errors and exceptions thrown by event subscribers end here and are only
                // logged, so a bad message does not propagate back to the IM manager.
                Log.Write(Developers.EventReport, ex);
            }


        }
    }
}
