/*
 * Turns instant messages from the application's data-manager extension into device events. Setting
 * Application finds that extension and, if it implements IIMManager, subscribes
 * IMManager_OnMessage. Each incoming text must contain the "custom":"DeviceXmpp" marker. It is
 * then parsed as IMMessageInfo, and its numeric type selects a content model. Camera and direction
 * requests are raised as OperateCameraEvent and OperateDirectEvent, carrying the parsed body with
 * the whole message as Tag. Marked messages are then forwarded unchanged through OnMessage.
 */
using ZalteVex.Framework;
using ZalteVex.Model.DSS;
using ZalteVex.Model.DSS.Alarm;
using ZalteVex.Model.DSS.Response;
using ZalteVex.Model.DSS.Xmpp;
using ZalteVex.Utility;
using System;
using System.Windows.Forms;

namespace ZalteVex.Model.VideoSurveillance
{
    public class DeviceXmppManager
    {
        private ZalteVex.Framework.IApplication m_application = null;
        /// <summary>
        /// Shared instance; Application must be set on it before any event can fire, because
        /// subscription happens in that setter.
        /// </summary>
        public static DeviceXmppManager Instance = new DeviceXmppManager();
        public IIMManager IMManager = null;

        public event ReceiveMessageEventHandler OnMessage;
        public event EventHandler<GetPTZPositionEventArgs> GetPTZPositionCompleted;
        public event EventHandler<OperateDirectEventArgs> OperateDirectEvent;
        public event EventHandler<OperateCameraEventArgs> OperateCameraEvent;
        protected void OnGetPTZPosition(GetPTZPositionEventArgs e)
        {
            if (GetPTZPositionCompleted != null)
            {
                GetPTZPositionCompleted(this, e);
            }
        }
        protected void OnOperateDirect(OperateDirectEventArgs e)
        {
            if (OperateDirectEvent != null)
            {
                OperateDirectEvent(this, e);
            }
        }
        protected void OnOperateCamera(OperateCameraEventArgs e)
        {
            if (OperateCameraEvent != null) OperateCameraEvent(this, e);
        }
        public ZalteVex.Framework.IApplication Application
        {
            get { return m_application; }
            // Only the first assignment takes effect; once m_application is set, later values are
            // ignored, so this setter attaches the handler at most once. The application must
            // implement IExtensionManager, and the extension is looked up by its full type name.
            set
            {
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

        private void IMManager_OnMessage(object sender, string message)
        {
            // A plain substring test before any parsing, so messages without the marker skip JSON
            // work. Because this return comes before the try, those messages are not forwarded
            // through OnMessage either.
            if (message == null || message.IndexOf("\"custom\":\"DeviceXmpp\"") < 0)
            {                
                return;
            }            
            try
            {
                try
                {
                    IMMessageInfo msg = JsonHelper.JSONToObject<IMMessageInfo>(message);
                    // Empty content dispatches nothing, but the message is still forwarded in the
                    // finally block.
                    if (!string.IsNullOrEmpty(msg.content))
                    {
                        // The integer is cast directly to XMessageType; a number with no matching
                        // case lands in default and is logged at debug level.
                        XMessageType xType = (XMessageType)(msg.type);
                        switch (xType)
                        {
                            case XMessageType.GetDevicesResponse:
                                DevicesResponse response = JsonHelper.JSONToObject<DevicesResponse>(msg.content);
                                break;
                            case XMessageType.Alarm:
                                AlarmMessage alarm = JsonHelper.JSONToObject<AlarmMessage>(msg.content);
                                break;
                            case XMessageType.OperateCameraRequest:
                                OperateCameraMessage messageBody = JsonHelper.JSONToObject<OperateCameraMessage>(msg.content);
                                OnOperateCamera(new OperateCameraEventArgs() { Message = messageBody, Tag = msg });
                                break;
                            case XMessageType.OperateDirectRequest:
                                OperateDirectMessage messageBody2 = JsonHelper.JSONToObject<OperateDirectMessage>(msg.content);
                                OnOperateDirect(new OperateDirectEventArgs() { Message = messageBody2, Tag = msg });
                                break;

                            default:
                                DebugInfo(message);
                                break;
                        }

                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Developers.VideoMonitor, ex);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Developers.VideoMonitor, ex);
            }
            finally
            {
                // Runs for every marked message, even after a parsing or handler failure; an
                // exception thrown by an OnMessage subscriber here is not caught in this method.
                if (OnMessage != null)
                {
                    OnMessage(sender, message);
                }
            }

        }

        void DebugInfo(string msg)
        {
            Log.Write(Developers.VideoMonitor, Log.Levels.Debug, msg);
        }
    }
}
