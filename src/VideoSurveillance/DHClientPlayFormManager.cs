/*
 * Tracks one open play form per remote monitoring source through a single shared instance. Add
 * registers a form and hooks its closing event so the entry is dropped when the form closes, and
 * GetForm returns the registered form or null.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteVex.Model.VideoSurveillance
{
    public class DHClientPlayFormManager
    {
        public static DHClientPlayFormManager Instance=new DHClientPlayFormManager();
        Dictionary<string,Form> m_DHClientDict=new Dictionary<string,Form>();
        public void Add(RemoteMonitoringInfo monitoringInfo,Form playform)
        {
            if(monitoringInfo!=null && playform!=null)
            {
                // Indexer assignment overwrites any entry with the same key, so a second form for
                // one source replaces the first; ip1 "h", port1 8000 and id 3 give key "h_8000_3".
                m_DHClientDict[GetKey(monitoringInfo)] = playform;
                playform.FormClosing += playform_FormClosing;
            }
        }

        private void playform_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The closing form is read as IRemoteMonitorData to recover its monitoring info;
            // removal only happens if the key rebuilt from that info matches the one built in Add.
            IRemoteMonitorData oDHDataGridView = sender as IRemoteMonitorData;
            Remove(oDHDataGridView.MonitoringInfo);
        }

        public Form GetForm(RemoteMonitoringInfo monitoringInfo)
        {
            string key = GetKey(monitoringInfo);
            if (m_DHClientDict.ContainsKey(key))
                return m_DHClientDict[key];
            return null;
        }

        public void Remove(RemoteMonitoringInfo monitoringInfo)
        {
            string key = GetKey(monitoringInfo);
            if (m_DHClientDict.ContainsKey(key))
            {
                m_DHClientDict.Remove(key);
            }
        }
        private string GetKey(RemoteMonitoringInfo monitoringInfo)
        {
            if (monitoringInfo != null)
                return $"{monitoringInfo.ip1}_{monitoringInfo.port1}_{monitoringInfo.id}";
            return "";
        }
    }
}
