/*
 * Builds the stored token from the authorization reply, copying its fields and stamping local save
 * and expiry times.
 */
using DorvaTor.Model.ALLEGRO;
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.External.Allegro.REST.MODEL;
using System;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public static class TokenAllegroKonwerter
    {
        public static TokenAllegro Konwertuj(DorvaTor.External.Allegro.REST.MODEL.Token token)
        {
            TokenAllegro wynik = new TokenAllegro();
            wynik.Token = token.access_token;
            wynik.TokenOdswiezenia = token.refresh_token;
            wynik.Jti = token.jti;
            wynik.Typ = token.token_type;
            wynik.DataZapisu = DateTime.Now;
            // Expiry is the save time plus expires_in seconds, so 43200 gives a time twelve hours
            // later; zero or a negative value sets expiry to the current moment.
            if (token?.expires_in > 0)
            {
                wynik.DataWaznosci = wynik.DataZapisu.AddSeconds(token.expires_in);
            }
            else
            {
                wynik.DataWaznosci = DateTime.Now;
            }
            return wynik;
        }
    }
}
