/*
 * Turns incoming instant-message strings into fire report events through one shared instance. The
 * first assignment of Application looks up the data manager extension by name and, if it
 * implements IIMManager, subscribes to its OnMessage. Each message is dropped while
 * FireAlarmManager has alarm callbacks disabled. Otherwise it is prefiltered by text,
 * deserialized, and raised through FireInfoReportReceived when its type is 20 or 25 and it carries
 * a custom payload.
 */
using ZalteVex.Framework;
using ZalteVex.FireSystem;
using ZalteVex.Utility;
using System;

namespace ZalteVex.Model.VideoSurveillance
{
    public class FireAlarmXMessageManager
    {
        public static FireAlarmXMessageManager Instance = new FireAlarmXMessageManager();
        public ZalteVex.Framework.IIMManager IMManager = null;
        private ZalteVex.Framework.IApplication m_application = null;
        public ZalteVex.Framework.IApplication Application {
            get { return m_application; }
            set {
                // One-shot guard: later assignments are ignored, so the handler is attached at
                // most once and a different application set afterwards is never used.
                if (m_application == null)
                {
                    m_application = value;
                    IExtension extension = (m_application as IExtensionManager).FindExtension("ZalteVex.DataManager.DataManagerExtension");
                    if (extension != null)
                    {
                        IMManager = extension as ZalteVex.Framework.IIMManager;
                        if (IMManager!=null)
                        {
                            IMManager.OnMessage += IMManager_OnMessage;
                        }
                    }
                }
            }
        }
        public event EventHandler<FireInfoReportIMMessageEventArgs> FireInfoReportReceived;

        private void OnFireInfoReportReceived(FireInfoReportIMMessageEventArgs e)
        {
            FireInfoReportReceived?.Invoke(this, e);
        }

        private void IMManager_OnMessage(object sender, string message)
        {
            if (!FireAlarmManager.Instance.EnableAlarmCallBack)
                return;
            if (message == null)
                return;
            try
            {
                // Substring prefilter skips parsing unrelated messages; it needs the exact text
                // "type":20 with no space, and it also lets through types like 200, which the
                // check below rejects.
                if(message.IndexOf("\"type\":20")>0 || message.IndexOf("\"type\":25") > 0)
                {
                    FireInfoReportIMMessageInfo sd = JsonHelper.JSONToObject<FireInfoReportIMMessageInfo>(message);
                    if (sd.type == 20 || sd.type == 25)
                    {
                        var fr = sd.custom;
                        if (fr != null)
                        {
                            Log.Write(Developers.obrotec, $"接收到报警:id={fr.id} pac={fr.areaCode} findTime={fr.findTime}");
                            // Tag carries the same report as Data.custom so handlers can take it
                            // without unwrapping.
                            OnFireInfoReportReceived(new FireInfoReportIMMessageEventArgs() { Data = sd, Tag=fr});
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Parse errors and exceptions from subscribers are logged and swallowed, so one
                // bad message does not stop later ones.
                Log.Write(Developers.obrotec, ex);
            }
        }
    }

}
