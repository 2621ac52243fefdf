/*
 * Turns a user's sub-package definition string into a list of DanePodpaczkiDoPrzetworzenia. How it
 * reads the string depends entirely on the separator, regular expressions, culture and
 * non-standard symbol in the settings object given to the constructor. Parsuj splits the trimmed
 * input on the separator and hands each non-blank piece to ParsujDanePaczki. That method runs each
 * field's expression over the piece on its own and converts the matched text. A failure in any
 * piece aborts the whole call with a KomunikatZOpisemException that carries the piece and the
 * settings as JSON.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DorvaTor.Model.COMON.PODPACZKI
{
    /// <summary>
    /// Klasa służąca do parsowania zapisu ustawionego przez użytkownika w oparciu o ustawienia z 
    /// obiektu parsowania. 
    /// </summary>
    public class ParserJezykaPodpaczek
    {
        /// <summary>
        /// The settings are kept by reference, so changing them after construction changes how
        /// later Parsuj calls read input.
        /// </summary>
        private UstawieniaParsowaniaJezykaPodpaczek _ustawienia;

        public ParserJezykaPodpaczek(UstawieniaParsowaniaJezykaPodpaczek ustawienia)
        {
            _ustawienia = ustawienia;
        }

        public List<DanePodpaczkiDoPrzetworzenia> Parsuj(string wartosc)
        {
            // Null, empty or whitespace-only input gives an empty list rather than an error.
            if (string.IsNullOrWhiteSpace(wartosc))
            {
                return new List<DanePodpaczkiDoPrzetworzenia>();
            }
            var ret = new List<DanePodpaczkiDoPrzetworzenia>();
            wartosc = wartosc.Trim();
            // StringSplitOptions.None keeps empty entries, which the loop then skips; for example
            // "1x0,5:40x50x140:N;" splits into the definition and an empty string, giving one
            // result.
            var listaPaczekDoPrzetworzenia = wartosc.Split(new string[] { _ustawienia.Separator }, StringSplitOptions.None);
            foreach (var paczka in listaPaczekDoPrzetworzenia)
            {
                if (string.IsNullOrWhiteSpace(paczka))
                {
                    continue;
                }
                var dane = ParsujDanePaczki(paczka);
                ret.Add(dane);
            }
            return ret;
        }

        private DanePodpaczkiDoPrzetworzenia ParsujDanePaczki(string paczka)
        {
            try
            {
                // With the default settings, "2x0,5:40,2x50x140:N" gives Liczba 2, weight 0.5
                // under pl-PL, dimensions 40.2, 50 and 140, and CzyNiestandard true.
                DanePodpaczkiDoPrzetworzenia ret = new DanePodpaczkiDoPrzetworzenia();
                // Kind is optional: with no kind expression, or with no match, Rodzaj stays null.
                if (!string.IsNullOrEmpty(_ustawienia.RodzajRegex))
                {
                    var rodzajMatch = Regex.Match(paczka, _ustawienia.RodzajRegex);
                    if (rodzajMatch.Success)
                    {
                        ret.Rodzaj = rodzajMatch.Value;
                    }
                }
                // Count and weight are required: a failed match gives an empty Value, so int.Parse
                // or decimal.Parse throws and the catch below reports the piece.
                var liczbaValue = Regex.Match(paczka, _ustawienia.LiczbaRegex).Value;
                ret.Liczba = int.Parse(liczbaValue);
                var wagaValue = Regex.Match(paczka, _ustawienia.WagaRegex).Value;
                ret.WagaPojedynczej =
                                decimal.Parse(wagaValue, CultureInfo.GetCultureInfo(_ustawienia.Kultura));

                var dlugoscMatch = Regex.Match(paczka, _ustawienia.DlugoscRegex);
                // The default dimension expressions use {0,} and can match zero characters; for
                // "1x0,5:x50x140:" the length match is empty, and this check leaves Dlugosc at 0
                // instead of parsing an empty string.
                if (dlugoscMatch.Success && !string.IsNullOrWhiteSpace(dlugoscMatch.Value))
                {
                    ret.Dlugosc =
                                decimal.Parse(dlugoscMatch.Value, CultureInfo.GetCultureInfo(_ustawienia.Kultura));
                }

                var szerokoscMatch = Regex.Match(paczka, _ustawienia.SzerokoscRegex);
                if (szerokoscMatch.Success && !string.IsNullOrWhiteSpace(szerokoscMatch.Value))
                {
                    ret.Szerokosc =
                        decimal.Parse(szerokoscMatch.Value, CultureInfo.GetCultureInfo(_ustawienia.Kultura));
                }

                var wysokoscMatch = Regex.Match(paczka, _ustawienia.WysokoscRegex);
                if (wysokoscMatch.Success && !string.IsNullOrWhiteSpace(wysokoscMatch.Value))
                {
                    ret.Wysokosc =
                        decimal.Parse(wysokoscMatch.Value, CultureInfo.GetCultureInfo(_ustawienia.Kultura));
                }
                var niestandardValue = Regex.Match(paczka, _ustawienia.NiestandardRegex).Value;
                // The flag is set only when the matched text equals SymbolNiestandardu exactly;
                // when nothing matches, Value is empty and under the default "N" the flag is
                // false.
                ret.CzyNiestandard = niestandardValue == _ustawienia.SymbolNiestandardu;
                return ret;
            }
            catch (Exception ex)
            {
                // Any exception, including an unknown culture name, is wrapped with the original
                // kept as inner, and the settings JSON shows which expressions failed to fit the
                // definition.
                throw new KomunikatZOpisemException($"Nie udało się skonwertować wartości '{paczka}' na dane paczki. Sprawdź czy wartość definicji jest zapisana poprawnie.",
                    Serializacja.SerializeObjectToJsonString(_ustawienia), ex);
            }


        }

    }
}
