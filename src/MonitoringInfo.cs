/*
 * Holds one monitoring point's record as plain mutable state: descriptive text, a position, device
 * connection values, an image, placement values and create/modify audit data. Each public property
 * reads and writes exactly one private field, with no validation, conversion or change
 * notification. Whatever a caller assigns is returned unchanged, including null strings or
 * out-of-range numbers. Instances are filled either through the positional constructor or one
 * property at a time after the empty constructor.
 */
using ZalteVex.Utility;
using System;


namespace ZalteVex.Model
{
    /// <summary>
    /// 监控点信息
    /// </summary>
    public class MonitoringInfo
    {
        #region  private menber

        /// <summary>
        /// Until assigned, numbers are 0, strings and image are null, and both DateTime fields are
        /// DateTime.MinValue.
        /// </summary>
        private int id;
        private string name;
        private string address;
        private string manager;
        private string phone;
        /// <summary>
        /// Position is kept as two doubles with no range check; nothing in this class converts or
        /// normalises them.
        /// </summary>
        private double longitude;
        private double latitude;
        private string city;
        private string county;
        private string deviceId;
        private string ip;
        /// <summary>
        /// The connection values ip, channel, user and password are independent fields; nothing
        /// here checks them against deviceId or against each other.
        /// </summary>
        private int channel;
        private string user;
        private string password;
        /// <summary>
        /// Typed as object, so any value can be stored; readers must cast it back to whatever type
        /// the caller put in.
        /// </summary>
        private object image;
        private double height;
        private double elevation;
        private double horizontalOffSet;
        private double verticalOffSet;
        /// <summary>
        /// Audit times are DateTime here, while RemoteMonitoringInfo keeps the same kind of values
        /// as strings.
        /// </summary>
        private DateTime createTime;
        private string createPerson;
        private DateTime modifyTime;
        private string modifyPerson;

        #endregion

        #region  Construactors

        /// <summary>
        /// Leaves every field at its default; callers then set values through the properties.
        /// </summary>
        public MonitoringInfo()
        {
        }

        /// <summary>
        /// Takes all 23 values positionally, in field order, and copies each into its field. Many
        /// adjacent parameters share a type, such as the strings and the run of four doubles, so
        /// swapped arguments still compile. For example, passing elevation before height silently
        /// stores each in the other's field.
        /// </summary>
        public MonitoringInfo(int id, string name, string address, string manager, string phone, double longitude, double latitude, string city, string county, string deviceId, string ip, int channel, string user, string password, object image, double height, double elevation, double horizontalOffSet, double verticalOffSet, DateTime createTime, string createPerson, DateTime modifyTime, string modifyPerson)
        {
            this.id = id;
            this.name = name;
            this.address = address;
            this.manager = manager;
            this.phone = phone;
            this.longitude = longitude;
            this.latitude = latitude;
            this.city = city;
            this.county = county;
            this.deviceId = deviceId;
            this.ip = ip;
            this.channel = channel;
            this.user = user;
            this.password = password;
            // The reference is stored as given, not copied, so later changes to that object are
            // visible through Image.
            this.image = image;
            this.height = height;
            this.elevation = elevation;
            this.horizontalOffSet = horizontalOffSet;
            this.verticalOffSet = verticalOffSet;
            this.createTime = createTime;
            this.createPerson = createPerson;
            this.modifyTime = modifyTime;
            this.modifyPerson = modifyPerson;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Id is assigned by the caller; the class never generates it or checks it for uniqueness.
        /// </summary>
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public string Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }
        public string Manager
        {
            get
            {
                return manager;
            }
            set
            {
                manager = value;
            }
        }
        public string Phone
        {
            get
            {
                return phone;
            }
            set
            {
                phone = value;
            }
        }
        public double Longitude
        {
            get
            {
                return longitude;
            }
            set
            {
                longitude = value;
            }
        }
        public double Latitude
        {
            get
            {
                return latitude;
            }
            set
            {
                latitude = value;
            }
        }
        public string City
        {
            get
            {
                return city;
            }
            set
            {
                city = value;
            }
        }
        public string County
        {
            get
            {
                return county;
            }
            set
            {
                county = value;
            }
        }
        public string DeviceId
        {
            get
            {
                return deviceId;
            }
            set
            {
                deviceId = value;
            }
        }
        public string Ip
        {
            get
            {
                return ip;
            }
            set
            {
                ip = value;
            }
        }
        public int Channel
        {
            get
            {
                return channel;
            }
            set
            {
                channel = value;
            }
        }
        public string User
        {
            get
            {
                return user;
            }
            set
            {
                user = value;
            }
        }
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        public Object Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
            }
        }
        public double Height
        {
            get
            {
                return height;
            }

            set
            {
                height = value;
            }
        }

        public double Elevation
        {
            get
            {
                return elevation;
            }

            set
            {
                elevation = value;
            }
        }

        public double HorizontalOffSet
        {
            get
            {
                return horizontalOffSet;
            }

            set
            {
                horizontalOffSet = value;
            }
        }

        public double VerticalOffSet
        {
            get
            {
                return verticalOffSet;
            }

            set
            {
                verticalOffSet = value;
            }
        }
        /// <summary>
        /// CreateTime and ModifyTime are never set automatically; changing another property does
        /// not touch ModifyTime.
        /// </summary>
        public DateTime CreateTime
        {
            get
            {
                return createTime;
            }
            set
            {
                createTime = value;
            }
        }
        public string CreatePerson
        {
            get
            {
                return createPerson;
            }
            set
            {
                createPerson = value;
            }
        }
        public DateTime ModifyTime
        {
            get
            {
                return modifyTime;
            }
            set
            {
                modifyTime = value;
            }
        }
        public string ModifyPerson
        {
            get
            {
                return modifyPerson;
            }
            set
            {
                modifyPerson = value;
            }
        }
        #endregion
    }
}
