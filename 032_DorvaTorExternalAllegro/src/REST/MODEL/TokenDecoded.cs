/*
 * Fields read from a decoded access token: the header values alg and typ, plus expiry, user,
 * client and scope claims.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class TokenDecoded
    {
        public TokenDecoded()
        {
        }

        public string alg { get; set; }

        public string typ { get; set; }

        /// <summary>
        /// Under the JWT standard, exp counts seconds since the Unix epoch.
        /// </summary>
        public int exp { get; set; }

        public string user_name { get; set; }

        public string jtl { get; set; }

        public string client_id { get; set; }

        public string[] scope { get; set; }
    }
}
