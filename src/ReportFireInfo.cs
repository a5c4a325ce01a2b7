/*
 * Bundles one fire report: the reporting account, a fire-type code, a SimpleFireHotInfo with
 * hotspot details, a FindFireInfo and the report time as text, each behind a plain get/set
 * property. A new instance has null references and fireType 0.
 */
namespace ZalteVex.Model
{
    public class ReportFireInfo
    {
        private string _account;

        /// <summary>
        /// 火灾类型，0:其他 1:热点 2:火警
        /// </summary>
        private int _fireType;
        /// <summary>
        ///  火灾对象
        /// </summary>
        private SimpleFireHotInfo _fireHot;

        /// <summary>
        /// Held alongside _fireHot; nothing here decides which of the two is filled for a given
        /// fireType, so both may be null or both set.
        /// </summary>
        private FindFireInfo _findFire;

        /// <summary>
        /// 上报时间
        /// </summary>
        private string _time;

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
        public int fireType
        {
            get
            {
                return _fireType;
            }
            set
            {
                _fireType = value;
            }
        }
        public SimpleFireHotInfo fireHot
        {
            get
            {
                return _fireHot;
            }
            set
            {
                _fireHot = value;
            }
        }

        public FindFireInfo findFire
        {
            get
            {
                return _findFire;
            }
            set
            {
                _findFire = value;
            }
        }
        public string time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }

    }
}
