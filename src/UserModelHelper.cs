/*
 * Holds the current user's ID, account and nickname in one process-wide instance created on first
 * access to Instance. The check, lock and recheck sequence stops two racing first callers from
 * each creating an instance.
 */
namespace ZalteVex.Model
{
    public class UserModelHelper
    {
        private static UserModelHelper instance = null;
        private static readonly object padlock = new object();
        public static UserModelHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new UserModelHelper();
                        }
                    }
                }
                return instance;
            }
        }

        #region PROP
        public string UserID { get; set; }
        public string Account { get; set; }
        public string NickName { get; set; }
        #endregion
    }
}
