using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    /// <summary>
    /// Answer of the token endpoint (authorization code or refresh token).
    /// </summary>
    [Serializable]
    public class Token
    {
        public Token()
        {
        }

        public string access_token { get; set; }

        public string token_type { get; set; }

        public string refresh_token { get; set; }

        public long expires_in { get; set; }

        public string jti { get; set; }
    }
}
