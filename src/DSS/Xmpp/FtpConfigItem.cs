/*
 * Holds login settings (username, password, address, port) and pulls a dotted, IP-style substring
 * out of the address.
 */
using System.Text.RegularExpressions;

namespace ZalteVex.Model.DSS.Xmpp
{
    public class FtpConfigItem
    {

        /// <summary>
        /// Returns the first match in addr of four digit runs joined by single characters, or ""
        /// when addr is null, empty or has no match; the null guard matters because Regex.Match
        /// throws on null input.
        /// </summary>
        public string GetFtpIp()
        {
            string ip = "";
            string patt = @"(\d+).(\d+).(\d+).(\d+)";
            if (!string.IsNullOrEmpty(this.addr))
            {
                Match mat = Regex.Match(this.addr, patt);
                if (mat.Success)
                {
                    ip = mat.Value;
                }
            }
            return ip;
        }


        private string _username;

        public string username
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _password;

        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        private string _addr;

        public string addr
        {
            get { return _addr; }
            set { _addr = value; }
        }

        /// <summary>
        /// A public field rather than a property, defaulting to the string "990"; GetFtpIp does not
        /// use it.
        /// </summary>
        public string port = "990";


    }
}
