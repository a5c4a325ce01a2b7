/*
 * Extension class exposed to COM under a fixed GUID and ProgId. Startup reads its initialization
 * data as an IApplication, initializes FireAlarmInfoDataManager and gives that application to
 * three singleton message managers. Shutdown only writes a debug line.
 */
using System;

namespace ZalteVex.Model
{
    using ZalteVex.FireSystem;
    using ZalteVex.Model.VideoSurveillance;
    using ZalteVex.Framework;
    using System.Runtime.InteropServices;
    using ZalteVex.Utility;
    using System.Net.Sockets;
    using System.Diagnostics;
    [Guid("0D9BDE39-C273-4A15-AA12-7ABB791C19D0")]
    [ClassInterface(ClassInterfaceType.None), ProgId("ZalteVex.Model.ModelExtension")]
    public class ModelExtension : IExtension 
    {
        public string Name
        {
            get { return "ZalteVex.Model.ModelExtension"; }
        }

        public void Shutdown()
        {
            Debug.WriteLine("->Shutdown " + Name);
        }

        /// <summary>
        /// Startup initializes FireAlarmInfoDataManager and hands the host's application to the
        /// message managers.
        /// </summary>
        public void Startup(ref object initializationData)
        {
            // The as cast yields null if the data is not an IApplication, and that null is then
            // passed to all three managers unchanged.
            var m_Application = initializationData as IApplication;
            FireAlarmInfoDataManager.Init();
            DeviceXmppManager.Instance.Application = m_Application;
            FireAlarmInfoXMessageManager.Instance.Application = m_Application;
            FireAlarmXMessageManager.Instance.Application = m_Application;
        }
    }
}
