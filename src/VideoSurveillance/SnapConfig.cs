/*
 * Supplies per-device snapshot intervals, loaded once from SnapConfig.xml in the application base
 * directory when the class is first used. Each child of the root becomes one SnapConfigItem built
 * from its name, deviceCode and snapInterval elements, and a missing file yields an empty list.
 * Lookups by name or by device code return the first match, or a shared default item whose
 * interval is read live from FireAlarmManager.
 */
using ZalteVex.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ZalteVex.Model.VideoSurveillance
{
    public class SnapConfig
    {
        static readonly string filepath = AppDomain.CurrentDomain.BaseDirectory + "SnapConfig.xml";
        static List<SnapConfigItem> configItems = new List<SnapConfigItem>();
        static DefatultSnapConfigItem defatultConfig = new DefatultSnapConfigItem();
        /// <summary>
        /// Runs once per process, so edits to the XML take effect only after a restart, and a load
        /// or parse failure here surfaces as a type initialization exception on first use.
        /// </summary>
        static SnapConfig()
        {
            configItems = Read();
        }
        private static List<SnapConfigItem> Read()
        {
            List<SnapConfigItem> list = new List<SnapConfigItem>();
            if (System.IO.File.Exists(filepath))
            {
                XDocument xd = XDocument.Load(filepath);
                XElement config = xd.Root;
                var students = config.Elements();
                foreach (XElement student in students)
                {
                    XElement sname = student.Element("name");
                    Console.WriteLine(sname.Value);
                    XElement sAge = student.Element("deviceCode");
                    Console.WriteLine(sAge.Value);
                    XElement cScore = student.Element("snapInterval");
                    Console.WriteLine(cScore.Value);
                    SnapConfigItem sc = new SnapConfigItem();
                    sc.Name = sname.Value;
                    sc.DeviceCode = sAge.Value;
                    // Convert.ToInt32 throws on non-numeric text; a negative value such as -5 is
                    // ignored by the setter, leaving the item at 3.
                    sc.SnapInterval = Convert.ToInt32(cScore.Value);
                    list.Add(sc);
                }
            }
            return list;
        }

        public static SnapConfigItem GetConfigByName(String name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                // With duplicate names the earliest entry in file order wins.
                SnapConfigItem item = configItems.Where(it => it.Name == name).FirstOrDefault();
                if (item == null)
                    return defatultConfig;
                return item;
            }
            else
                return defatultConfig;
        }
        public static SnapConfigItem GetConfigByCode(String code)
        {
            if (!string.IsNullOrEmpty(code))
            {
                SnapConfigItem item = configItems.Where(it => it.DeviceCode == code).FirstOrDefault();
                if (item == null)
                    return defatultConfig;
                return item;
            }
            else
                return defatultConfig;
        }
    }
    public class SnapConfigItem
    {
        #region ATTR
        #region ICO
        public string Name { get; set; }
        public string DeviceCode { get; set; }
        #endregion
        /// <summary>
        /// 抓取间隔时间(单位:秒)
        /// </summary>
        public virtual int SnapInterval { get { return m_SnapInterval; } set { if(value>=0) m_SnapInterval = value; } }
        protected int m_SnapInterval = 3;
        #endregion
    }

    public class DefatultSnapConfigItem : SnapConfigItem
    {
        /// <summary>
        /// The getter reads FireAlarmManager's current value on each call, so a value set here is
        /// stored in the base field but never returned.
        /// </summary>
        public override int SnapInterval { get { return FireAlarmManager.Instance.SnapInterval; } set { base.SnapInterval = value; } }
    }
}
