using System;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    /// <summary>
    /// OAuth token of a UPS account: the access token, the refresh token used to get a new one, and
    /// the time until which the access token is valid.
    /// </summary>
    [Serializable]
    public class TokenUps
    {
        public string Token { get; set; }

        public string RefreshToken { get; set; }

        public DateTime WaznyDo { get; set; }

        /// <summary>
        /// True while there is an access token and its validity has not run out.
        /// </summary>
        public bool CzyWazny()
        {
            return !string.IsNullOrWhiteSpace(Token) && DateTime.Now < WaznyDo;
        }
    }
}
