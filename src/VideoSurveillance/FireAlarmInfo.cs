/*
 * Holds one fire alarm record and turns its alarm text into camera pan, tilt and zoom values. It
 * also scales those values for display and keeps a set of alarm settings for the current user in
 * the registry. FireAlarmInfo.ComputePTZ parses the numbers after a marker in AlarmData into a
 * PTZInfo. PTZInfoDisplay wraps that PTZInfo and divides pan and tilt by ten, turning a tilt above
 * 270 into a negative angle. FireAlarmManager is reached through its static Instance, and each
 * setting is stored as a string under the FireAlarmInfo key through RegeditHelper. Three settings
 * read the registry on every get, while most others read it once and then return the cached field.
 */
using ZalteVex.Utility;
using Microsoft.Win32;
using System;

namespace ZalteVex.Model.VideoSurveillance
{
    /// <summary>
    /// One alarm record: FireAlarmInfoDataManager fills Id, AlarmTime and IsAddNew when it stores
    /// the record, and ComputePTZ reads AlarmData.
    /// </summary>
    public class FireAlarmInfo
    {
        /// <summary>
        /// Set by FireAlarmInfoDataManager.WriteData to the id returned by the database insert, or
        /// to a free cache key when the insert returns -1.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public string IP { get; set; }
        /// <summary>
        /// Raw alarm text; ComputePTZ looks in it for the camera position marker followed by
        /// comma-separated integers.
        /// </summary>
        public string AlarmData { get; set; }
        /// <summary>
        /// Kept as text, not DateTime; the LogFireAlarmInfo overloads fill it with local time in
        /// yyyy-MM-dd HH:mm:ss form.
        /// </summary>
        public string AlarmTime { get; set; }
        public string Status { get; set; }
        public bool ReceivedFireAlarm { get; set; }
        public bool HasPosition { get; set; }
        public string PositionInfo { get; set; }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public string MediaUrl { get; set; }
        public int Mid { get; set; }
        public int AlarmStatus { get; set; }
        public string ConfirmTime { get; set; }

        /// <summary>
        /// Builds a PTZInfo from the integers after the marker in AlarmData. Null or empty
        /// AlarmData returns early with zoom 0 and logs nothing, while every other path starts from
        /// zoom 12. Two values set pan and tilt, and three values also set zoom. A value that fails
        /// to parse keeps its default. Any other count, or a missing marker, is logged and returns
        /// pan 0, tilt 0 and zoom 12.
        /// </summary>
        public PTZInfo ComputePTZ()
        {
            if (string.IsNullOrEmpty(AlarmData))
                return new PTZInfo();

            PTZInfo ptz = new PTZInfo();
            // The default zoom stays in place unless a third value parses.
            ptz.PTZZoom = 12;
            // Only the first occurrence of the marker is used; any later text, including a second
            // marker, becomes part of the remainder that is split.
            int idx = AlarmData.IndexOf("云台回传信息:");
            // A marker at the very start of the text (idx 0) counts as found.
            if (idx >= 0)
            {
                // The remainder starts right after the marker. For example, with "云台回传信息: 1234,56"
                // it is " 1234,56"; the space before a number is allowed by TryParse.
                string str = AlarmData.Substring(idx + "云台回传信息:".Length);
                // RemoveEmptyEntries drops empty pieces, so "1234,,56" still gives two values and
                // a trailing comma adds no third. Text after the last number stays in the last
                // piece and makes its TryParse fail. For example, " 10,20 end" sets pan 10 and
                // leaves tilt at 0.
                var tmp = str.Split(new[] { "," },StringSplitOptions.RemoveEmptyEntries);
                if (tmp.Length == 2)
                {
                  // Values are stored as raw integers; PTZInfoDisplay divides pan and tilt by ten
                  // when they are shown.
                  if(Int32.TryParse(tmp[0],out var p))
                        ptz.PTZPan = p;
                    if (Int32.TryParse(tmp[1], out var t))
                        ptz.PTZTilt = t;
                }
                else if(tmp.Length == 3)
                {
                    if (Int32.TryParse(tmp[0], out var p))
                        ptz.PTZPan = p;
                    if (Int32.TryParse(tmp[1], out var t))
                        ptz.PTZTilt = t;
                    // Only the three-value form can replace the default zoom of 12.
                    if (Int32.TryParse(tmp[2], out var z))
                        ptz.PTZZoom = z;
                }
                else
                {
                    // Reached for one value or for four or more. The result keeps pan 0, tilt 0
                    // and zoom 12, which only the log distinguishes from a parsed 0,0 position.
                    Utility.Log.Write(Developers.ZENBELIO, "Error info -> FireAlarmInfo.ComputePTZ : " + AlarmData);
                }
            }
            else
            {
                // Reached when AlarmData has text but no marker; the whole text is logged and the
                // default PTZInfo is returned.
                Utility.Log.Write(Developers.ZENBELIO, "Error info -> FireAlarmInfo.ComputePTZ : idx1 <0 ," + AlarmData);
            }

            return ptz;
        }

        /// <summary>
        /// Backing field; the six-argument LogFireAlarmInfo overload stores 100 here, and the
        /// seven-argument overload stores the caller's value.
        /// </summary>
        private int m_AlarmMessageType = 0;
        public int AlarmMessageType
        {
            get
            {
                return m_AlarmMessageType;
            }
            set
            {
                m_AlarmMessageType = value;
            }
        }

        /// <summary>
        /// Public field rather than a property; it starts as an empty string.
        /// </summary>
        public string Address = "";

        /// <summary>
        /// WriteData sets this to true only when the database insert returns a positive id, so
        /// records cached under a fallback id keep false.
        /// </summary>
        private bool _IsAddNew = false;
        public bool IsAddNew
        {
            get
            {
                return _IsAddNew;
            }
            set
            {
                _IsAddNew = value;
            }
        }

        /// <summary>
		/// 远程相机Url
		/// </summary>
        public string RemoteUrl { get; set; }

        /// <summary>
        /// 远程相机红外通道URL
        /// </summary>
        public string RemoteThermalUrl { get; set; }

        public Int32 Port { get; set; }

        public String DeviceCode { get; set; }

        public Boolean SnapDone { get; set; }

        /// <summary>
        /// get or set thermalCameraSnapDone
        /// </summary>
        public Boolean SnapThermalDone { get; set; }

        /// <summary>
        /// get or set visiblelCameraSnapDone
        /// </summary>
        public Boolean SnapVisibleDone { get; set; }

        public String LocalFile { get; set; }

        public String LocalThermalFile { get; set; }

        /// <summary>
        /// 红外抓图Url
        /// </summary>
        public String ThermalUrl { get; set; }

        /// <summary>
        /// 分析时长
        /// </summary>
        public string AnalysisTime { get; set; }

        /// <summary>
        /// SnapRetryOut
        /// </summary>
        public Boolean SnapRetryOut { get; set; }

    }

    /// <summary>
    /// PTZInfo
    /// </summary>
    public class PTZInfo
    {
        /// <summary>
        /// PTZPan
        /// </summary>
        public int PTZPan { get; set; }

        /// <summary>
        /// PTZTilt
        /// </summary>
        public int PTZTilt { get; set; }

        /// <summary>
        /// PTZZoom
        /// </summary>
        public int PTZZoom { get; set; }

        /// <summary>
        /// Only PTZInfoDisplay.Z reads this, and every value gives the same result there;
        /// ComputePTZ leaves it at 0.
        /// </summary>
        public int ClientType { get; set; }
    }

    /// <summary>
    /// PTZInfo Display
    /// </summary>
    public class PTZInfoDisplay
    {
        /// <summary>
        /// Set only by the constructor; a null PTZInfo passed in makes every getter throw
        /// NullReferenceException.
        /// </summary>
        PTZInfo ptz = null;

        /// <summary>
        /// PTZ Pan
        /// </summary>
        public double P
        {
            // The raw pan is divided by ten, so 1234 shows as 123.4.
            get
            {
                return ptz.PTZPan / 10.0;
            }
        }

        /// <summary>
        /// PTZ Tilt
        /// </summary>
        public double T
        {
            // Tilt is divided by ten, and a result above 270 has 360 taken off so that it shows as
            // a negative angle. For example, 3550 gives 355.0, which becomes (3550 - 3600) / 10 =
            // -5.0, while 450 stays 45.0 and 2700 stays 270.0.
            get
            {
                double tilt = ptz.PTZTilt / 10.0;
                if (tilt > 270)
                {
                    tilt = (tilt * 10.0 - 3600) / 10.0;
                }
                return tilt;
            }
        }

        /// <summary>
        /// PTZ Zoom
        /// </summary>
        public double Z
        {
            // Returns PTZZoom unscaled for any ClientType; unlike pan and tilt, it is not divided
            // by ten.
            get
            {
                if (ptz.ClientType == 0)
                    return ptz.PTZZoom;
                else if (ptz.ClientType == 1)
                    return ptz.PTZZoom;
                else
                    return ptz.PTZZoom;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PTZInfoDisplay(PTZInfo ptz)
        {
            // Keeps the reference rather than a copy of the values, so later changes to the
            // PTZInfo show up in P, T and Z.
            this.ptz = ptz;
        }
    }

    /// <summary>
    /// Alarm settings for the current user. Each value lives under the FireAlarmInfo registry key
    /// as the text of bool.ToString or int.ToString, which the getters parse back with TryParse. A
    /// missing or unparseable registry value leaves the field at its current value, which is either
    /// its default or the last value set.
    /// </summary>
    public class FireAlarmManager
    {
        /// <summary>
        /// Created once when the type initializes; all callers share this instance and therefore
        /// its cached fields.
        /// </summary>
        public static FireAlarmManager Instance = new FireAlarmManager();

        private bool m_EnableAlarmCallBack = true;

        public bool EnableAlarmCallBack
        {
            get
            {
                // Read on every get, so a value changed in the registry by other code shows up at
                // once.
                var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "EnableAlarmCallBack");
                if(!string.IsNullOrEmpty(data))
                {
                    if(Boolean.TryParse(data,out var enable))
                    m_EnableAlarmCallBack = enable;
                }
                return m_EnableAlarmCallBack;
            }
            set
            {
                // Writes only when the value changes. A value equal to the cached field is not
                // written, even if the registry holds something else.
                if (this.m_EnableAlarmCallBack != value)
                {
                    this.m_EnableAlarmCallBack = value;

                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "EnableAlarmCallBack", this.m_EnableAlarmCallBack.ToString());
                }
            }
        }

        private bool m_EnableAlarm = true;
        public bool EnableAlarm
        {
            get
            {
                // This property reads and writes the EnableAlarmVoice value, not a value named
                // after the property.
                var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "EnableAlarmVoice");
                if (!string.IsNullOrEmpty(data))
                {
                    if (Boolean.TryParse(data, out var enable))
                        m_EnableAlarm = enable;
                }
                return m_EnableAlarm;
            }
            set
            {
                if (this.m_EnableAlarm != value)
                {
                    this.m_EnableAlarm = value;
                    
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "EnableAlarmVoice", this.m_EnableAlarm.ToString());
                }
            }
        }

        private bool m_EnablePromptAlarm = true;

        public bool EnablePromptAlarm
        {
            get
            {
                // Like the two settings above, this one goes to the registry on every get.
                var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "EnablePromptAlarm");
                if (!string.IsNullOrEmpty(data))
                {
                    if (Boolean.TryParse(data, out var enable))
                        m_EnablePromptAlarm = enable;
                }
                return m_EnablePromptAlarm;
            }
            set
            {
                if(this.m_EnablePromptAlarm != value)
                {
                    this.m_EnablePromptAlarm = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "EnablePromptAlarm", this.m_EnablePromptAlarm.ToString());
                }
            }
        }

        /// <summary>
        /// Kept only in memory; unlike the settings below, it is never written to the registry.
        /// </summary>
        private bool m_MarkedAsFire = false;

        public bool MarkedAsFire
        {
            get { return m_MarkedAsFire; }
            set { m_MarkedAsFire = value; }
        }	

        

        /// <summary>
        /// The read flag is set before the lookup, so the registry is read at most once. After
        /// that, the getter returns the field, which setters keep current.
        /// </summary>
        private bool readAlarmTemper = false;
        private bool m_AlarmHeatingTemper = true;
        public bool AlarmHeatingTemper
        {
            get
            {
                if(!readAlarmTemper)
                {
                    readAlarmTemper = true;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "AlarmHeatingTemper");
                    if(!string.IsNullOrEmpty(data))
                    {
                        if (Boolean.TryParse(data, out var enable))
                            m_AlarmHeatingTemper = enable;
                    }
                }
                return m_AlarmHeatingTemper;
            }
            set
            {
                // If the setter runs before any get, it compares against the default true. The
                // read flag is still false, so the first get afterwards reads back the value just
                // written.
                if(value != m_AlarmHeatingTemper)
                {
                    m_AlarmHeatingTemper = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "AlarmHeatingTemper", m_AlarmHeatingTemper.ToString());
                }
            }
        }

        private bool readAlarmFireWarning = false;
        private bool m_AlarmFireWarning = true;
        public bool AlarmFireWarning
        {
            get
            {
                if(!readAlarmFireWarning)
                {
                    readAlarmFireWarning = true;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "AlarmFireWarning");
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (Boolean.TryParse(data, out var enable))
                            m_AlarmFireWarning = enable;
                    }
                }
                return m_AlarmFireWarning;
            }
            set
            {
                if(value != m_AlarmFireWarning)
                {
                    m_AlarmFireWarning = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "AlarmFireWarning", m_AlarmFireWarning.ToString());
                }
            }
        }

        private bool readAlarmFireWarningInfo = false;
        private bool m_AlarmFireWarningInfo = true;
        public bool AlarmFireWarningInfo
        {
            get
            {
                if (!readAlarmFireWarningInfo)
                {
                    readAlarmFireWarningInfo = true;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "AlarmFireWarningInfo");
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (Boolean.TryParse(data, out var enable))
                            m_AlarmFireWarningInfo = enable;
                    }
                }
                return m_AlarmFireWarningInfo;
            }
            set
            {
                if (value != m_AlarmFireWarningInfo)
                {
                    m_AlarmFireWarningInfo = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "AlarmFireWarningInfo", m_AlarmFireWarningInfo.ToString());
                }
            }
        }

        private bool readSnapInterval = false;
        /// <summary>
        /// The default of 3 is used until the registry holds a parseable integer.
        /// </summary>
        private int m_SnapInterval = 3;
        public int SnapInterval
        {
            get
            {
                if (!readSnapInterval)
                {
                    readSnapInterval = true;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "SnapInterval");
                    if (!string.IsNullOrEmpty(data))
                    {
                        // Any integer that parses is accepted, including zero and negative values.
                        if (Int32.TryParse(data, out var value))
                            m_SnapInterval = value;
                    }
                }
                return m_SnapInterval;
            }
            set
            {
                if (value != m_SnapInterval)
                {
                    m_SnapInterval = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "SnapInterval", m_SnapInterval.ToString());
                }
            }
        }

        private bool readAutoSendFireMsg = false;
        /// <summary>
        /// Defaults to false, unlike the alarm and warning settings above, which default to true.
        /// </summary>
        private bool m_AutoSendFireMsg = false;
        public bool AutoSendFireMsg
        {
            get
            {
                if(!readAutoSendFireMsg)
                {
                    readAutoSendFireMsg = true;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "AutoSendFireMsg");
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (Boolean.TryParse(data, out var value))
                            m_AutoSendFireMsg = value;
                    }
                }
                return m_AutoSendFireMsg;
            }
            set
            {
                if(value != m_AutoSendFireMsg)
                {
                    m_AutoSendFireMsg = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "AutoSendFireMsg", m_AutoSendFireMsg.ToString());
                }
            }
        }

        private bool readDisConnectMsg = false;
        private bool m_DisConnectMsg = false;
        public bool DisConnectMsg
        {
            get
            {
                if (!readDisConnectMsg)
                {
                    readDisConnectMsg = true;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "DisConnectMsg");
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (Boolean.TryParse(data, out var value))
                            m_DisConnectMsg = value;
                    }
                }
                return m_DisConnectMsg;
            }
            set
            {
                if (value != m_DisConnectMsg)
                {
                    m_DisConnectMsg = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "DisConnectMsg", m_DisConnectMsg.ToString());
                }
            }
        }

        private bool readSnapThermal = false;
        private bool m_SnapThermal = false;
        public bool SnapThermal
        {
            get
            {
                if (!readSnapThermal)
                {
                    readSnapThermal = true;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "SnapThermal");
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (Boolean.TryParse(data, out var value))
                            m_SnapThermal = value;
                    }
                }
                return m_SnapThermal;
            }
            set
            {
                if (value != m_SnapThermal)
                {
                    m_SnapThermal = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "SnapThermal", m_SnapThermal.ToString());
                }
            }
        }

        private bool readSmokeWarningInfo = false;
        private bool m_SmokeWarningInfo = true;
        public bool SmokeWarningInfo
        {
            get
            {
                if(!readSmokeWarningInfo)
                {
                    readSmokeWarningInfo = true;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "SmokeWarningInfo");
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (Boolean.TryParse(data, out var value))
                            m_SmokeWarningInfo = value;
                    }
                }
                return m_SmokeWarningInfo;
            }
            set
            {
                if(value != m_SmokeWarningInfo)
                {
                    m_SmokeWarningInfo = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "SmokeWarningInfo", m_SmokeWarningInfo.ToString());
                }
            }
        }

        private bool readAlarmMerging = false;
        private bool m_AlarmMerging = true;
        public bool AlarmMerging
        {
            get
            {
                if (!readAlarmMerging)
                {
                    readAlarmMerging = true;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "AlarmMerging");
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (Boolean.TryParse(data, out var value))
                            m_AlarmMerging = value;
                    }
                }
                return m_AlarmMerging;
            }
            set
            {
                if (value != m_AlarmMerging)
                {
                    m_AlarmMerging = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "AlarmMerging", m_AlarmMerging.ToString());
                }
            }
        }

        private bool readBayonetPromptAlarm = false;
        private bool m_BayonetPromptAlarm = false;
        public bool EnableBayonetPromptAlarm
        {
            get
            {
                if (!readBayonetPromptAlarm)
                {
                    // The flag is set back to false rather than true, so this getter reads the
                    // registry on every call, like the first three settings.
                    readBayonetPromptAlarm = false;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "BayonetPromptAlarm");
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (Boolean.TryParse(data, out var enable))
                            m_BayonetPromptAlarm = enable;
                    }
                }
                return m_BayonetPromptAlarm;
            }
            set
            {
                if (this.m_BayonetPromptAlarm != value)
                {
                    this.m_BayonetPromptAlarm = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "BayonetPromptAlarm", this.m_BayonetPromptAlarm.ToString());
                }
            }
        }

        private bool readAIAnalysis = false;
        private bool m_AIAnalysis = false;
        public bool AIAnalysis
        {
            get
            {
                if (!readAIAnalysis)
                {
                    readAIAnalysis = true;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "AIAnalysis");
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (Boolean.TryParse(data, out var enable))
                            m_AIAnalysis = enable;
                    }
                }
                return m_AIAnalysis;
            }
            set
            {
                if (this.m_AIAnalysis != value)
                {
                    this.m_AIAnalysis = value;
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "AIAnalysis", this.m_AIAnalysis.ToString());
                }
            }
        }

        private bool readThermometryAlarm = false;
        private bool m_ThermometryAlarm = false;
        public bool ThermometryAlarm
        {
            get
            {
                if (!readThermometryAlarm)
                {
                    readThermometryAlarm = true;
                    var data = RegeditHelper.GetRegistData(Registry.CurrentUser, "FireAlarmInfo", "ThermometryAlarm");
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (Boolean.TryParse(data, out var enable))
                            m_ThermometryAlarm = enable;
                    }
                }
                return m_ThermometryAlarm;
            }
            set
            {
                if (this.m_ThermometryAlarm != value)
                {
                    this.m_ThermometryAlarm = value;
                    // Writes only on change, and the next get returns the field without reading
                    // the registry again once the first read has happened.
                    RegeditHelper.WriteRegistData(Registry.CurrentUser, "FireAlarmInfo", "ThermometryAlarm", this.m_ThermometryAlarm.ToString());
                }
            }
        }
    }
}
