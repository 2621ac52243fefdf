/*
 * Reads a token's payload: the text goes through StringBase64ToTextString and the result is
 * deserialized from JSON into TokenDecoded. Konwertuj is an instance method, unlike its
 * neighbours.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.Utils;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class TokenDecodedKonwerter
    {
        public TokenDecoded Konwertuj(string token)
        {
            string dane = token.StringBase64ToTextString();
            return Serializacja.DeSerializeObjectFromJsonString<TokenDecoded>(dane);
        }
    }
}
