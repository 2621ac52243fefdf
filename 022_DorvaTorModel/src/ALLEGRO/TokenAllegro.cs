/*
 * Serializable data holder for an access token, its refresh token and type, Jti, and save and
 * expiry times; it neither refreshes nor checks them.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using System;

namespace DorvaTor.Model.ALLEGRO
{
    [Serializable]
    public class TokenAllegro
    {
        public TokenAllegro()
        {

        }
        public string Token { get; set; }
        public string Typ { get; set; }
        public string TokenOdswiezenia { get; set; }
        public string Jti { get; set; }
        public DateTime DataZapisu { get; set; }
        public DateTime DataWaznosci { get; set; }
    }
}
