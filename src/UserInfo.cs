/*
 * Holds a user's account data: identifiers, display name, avatar, area and area version, password,
 * type and role, a position, online state, platform and company. Properties are lower-case
 * one-to-one wrappers over private fields with no checks. The exception is that name and nickname
 * both read and write the same field.
 */
namespace ZalteVex.Model
{
    public class UserInfo
    {
        private int _id;

        private string _pac;

        private string _account;

        private string _nickname;

        private string _avatar;

        private string _area;

        /// <summary>
        /// A separate string; setting area does not change it.
        /// </summary>
        private string _areaVersion;

        private string _password;

        private int _type;

        private string _role;

        private double _longitude;

        private double _latitude;

        /// <summary>
        /// Declared without an access modifier, so it is private like the other fields.
        /// </summary>
        bool _isOnline;

        private string _platform;

        private string _company;

        #region 


        /// <summary>
        /// Leaves numbers at 0, isOnline false and strings null.
        /// </summary>
        public UserInfo()
        {

        }



        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string pac
        {
            get
            {
                return _pac;
            }
            set
            {
                _pac = value;
            }
        }
        public string account
        {
            get
            {
                return _account;
            }
            set
            {
                _account = value;
            }
        }
        public string nickname
        {
            get
            {
                return _nickname;
            }
            set
            {
                _nickname = value;
            }
        }
        /// <summary>
        /// Alias of nickname: both properties use _nickname. Setting name to "A" makes nickname
        /// return "A" too, and whichever property is assigned last wins.
        /// </summary>
        public string name
        {
            get
            {
                return _nickname;
            }
            set
            {
                _nickname = value;
            }
        }

        public string avatar
        {
            get
            {
                return _avatar;
            }
            set
            {
                _avatar = value;
            }
        }

        public string area
        {
            get
            {
                return _area;
            }
            set
            {
                _area = value;
            }
        }

        public string areaVersion
        {
            get
            {
                return _areaVersion;
            }
            set
            {
                _areaVersion = value;
            }
        }

        public string password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// 用户类型，1:firesys耦合 2:一键上报 3:卫士
        /// </summary>
        public int type
        {
            // Stays 0 on a new instance, which is none of the three listed codes, until a caller
            // sets it.
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public string role
        {
            get
            {
                return _role;
            }
            set
            {
                _role = value;
            }
        }

        /// <summary>
        /// Position is kept as doubles with no range check.
        /// </summary>
        public double longitude
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
            }
        }

        public double latitude
        {
            get
            {
                return _latitude;
            }
            set
            {
                _latitude = value;
            }
        }

        /// <summary>
        /// A plain stored flag; it is not derived from any other field.
        /// </summary>
        public bool isOnline
        {
            get
            {
                return _isOnline;
            }
            set
            {
                _isOnline = value;
            }
        }

        public string platform
        {
            get
            {
                return _platform;
            }
            set
            {
                _platform = value;
            }
        }

        public string company
        {
            get
            {
                return _company;
            }
            set
            {
                _company = value;
            }
        }

        #endregion
    }
}
