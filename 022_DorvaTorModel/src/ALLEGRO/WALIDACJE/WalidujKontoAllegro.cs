/*
 * Checks a KontoAllegro and returns a list of error messages, which is empty when the account
 * passes; a null account yields one message. The required fields depend on TypAutoryzacji.
 * LoginKlucz needs login, password and API key, each checked separately so that every missing one
 * is reported at once. Token needs a non-blank Token.Token. Any other authorization type throws
 * NotImplementedException instead of returning messages.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.WALIDACJE
{
    public class WalidujKontoAllegro
    {
        public static List<string> Waliduj(KontoAllegro konto)
        {
            var result = new List<string>();

            if (konto == null)
                result.Add("Brak obiektu do walidacji");
            else if (konto.TypAutoryzacji == ENUMS.TypAutoryzacjiAllegro.LoginKlucz)
            {
                if (string.IsNullOrWhiteSpace(konto.Login))
                    result.Add("Podanie loginu jest wymagane");

                if (string.IsNullOrWhiteSpace(konto.Haslo))
                    result.Add("Podanie hasła jest wymagane");

                if (string.IsNullOrWhiteSpace(konto.KluczApi))
                    result.Add("Podanie klucza API jest wymagane");
            }
            else if (konto.TypAutoryzacji == ENUMS.TypAutoryzacjiAllegro.Token)
            {
                if (string.IsNullOrWhiteSpace(konto.Token.Token))
                    result.Add("Wymagana autoryzacja aplikacji");

            }
            else
                throw new NotImplementedException($"Brak metody walidacji konta z typem autoryzacji: {konto.TypAutoryzacji.ToString()}");

            return result;
        }
    }
}
