/*
 * Works out how many parcels a DokumentSubiektNexo should be sent as, using the
 * LiczbaPaczekNexoUstawienia held by the service. Wyznacz checks the sources in a fixed order, and
 * the first one that is enabled decides the result. The order is a constant, an integer custom
 * field, a text custom field that a regular expression can optionally cut down, and then the
 * document's total mass divided by a configured divisor. If a field source is chosen but its value
 * is blank or not an integer, it throws an InvalidOperationException naming the field and the
 * document. It does not fall through to the next source in that case. The static Get builds a
 * service for a single call.
 */
using System;
using System.Linq;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    /// <summary>
    /// Serwis do wyliczania liczby paczek dla dokumentów
    /// </summary>
    public class LiczbaPaczekNexoService
    {
        #region FIELDS

        /// <summary>
        /// Settings read on every Wyznacz call; the service itself never modifies them.
        /// </summary>
        private readonly LiczbaPaczekNexoUstawienia _ustawienia;

        #endregion

        #region CTOR

        public LiczbaPaczekNexoService(LiczbaPaczekNexoUstawienia ustawienia)
        {
            this._ustawienia = ustawienia;
        }

        #endregion

        /// <summary>
        /// Wyznaczanie liczby paczek
        /// </summary>
        /// <returns></returns>
        public int Wyznacz(DokumentSubiektNexo dokument)
        {
            // The constant source wins over every other setting, even when the field or weight
            // sources are also switched on.
            if (this._ustawienia.CzyStala)
            {
                return this._ustawienia.CzyStalaLiczba;
            }

            // Entered only when the option is on, the field list is present and non-empty, and the
            // document has PolaWlasne2; otherwise control moves on to the text-field check.
            if (this._ustawienia.CzyZPolaLiczbowego
                && this._ustawienia.CzyZPolaLiczbowegoPola != null
                && dokument.PolaWlasne2 != null
                && this._ustawienia.CzyZPolaLiczbowegoPola.Any())
            {
                //wybranie właściwego pola w liście w zależności czego dotyczy dokument
                PoleWlasne2Nexo poleUzyte = WyborPolaWlasnego2.PierwszeDlaDokumentu(this._ustawienia.CzyZPolaLiczbowegoPola, dokument.Symbol);
                // No configured field applies to this document's Symbol, so one parcel is assumed
                // instead of raising an error.
                if (poleUzyte == null)
                {
                    return 1;
                }

                //sprawdzenie zawartości dokumentu
                string zawartoscPola = dokument.PolaWlasne2.GetWartosc(this._ustawienia.CzyZPolaLiczbowegoPola, dokument.Symbol);
                // A field was found for this document, so a blank value is treated as an error
                // rather than defaulted.
                if (string.IsNullOrWhiteSpace(zawartoscPola))
                {
                    throw new InvalidOperationException("Brak zawartości dla pola z liczbą paczek " + poleUzyte.NazwaPola + " w dokumencie " + dokument.NumerWewnetrznyPelny);
                }
                // int.TryParse with default style accepts surrounding spaces and a sign, so " 3 "
                // gives 3 and "-2" is returned as is, while "3,5" or "trzy" throws.
                if (!int.TryParse(zawartoscPola, out int liczbaPaczekZPola))
                {
                    throw new InvalidOperationException("Zawartość w pllu " + poleUzyte.NazwaPola + " w dokumencie " + dokument.NumerWewnetrznyPelny +
                                                        " nie jest prawidłową liczbą paczek: '" + zawartoscPola + "'");
                }

                return liczbaPaczekZPola;
            }

            if (this._ustawienia.CzyZPolaTekstowego
                && this._ustawienia.CzyZPolaTekstowegoPola != null
                && dokument.PolaWlasne2 != null
                && this._ustawienia.CzyZPolaTekstowegoPola.Any())
            {
                //wybranie właściwego pola w liście w zależności czego dotyczy dokument
                PoleWlasne2Nexo poleUzyte = WyborPolaWlasnego2.PierwszeDlaDokumentu(this._ustawienia.CzyZPolaTekstowegoPola, dokument.Symbol);
                if (poleUzyte == null)
                {
                    return 1;
                }

                //sprawdzenie zawartości dokumentu
                string zawartoscPola = dokument.PolaWlasne2.GetWartosc(this._ustawienia.CzyZPolaTekstowegoPola, dokument.Symbol);

                //czy z tekstu jest odczytywana liczba paczek?
                if (!string.IsNullOrWhiteSpace(this._ustawienia.CzyZPolaTekstowegoRegex))
                {
                    // Example: with pattern \d+ and field text "Paczki: 3 szt." the match value is
                    // "3", which replaces the whole text before parsing; the full match is used,
                    // not a capture group.
                    var match = System.Text.RegularExpressions.Regex.Match(zawartoscPola, this._ustawienia.CzyZPolaTekstowegoRegex);
                    if (!match.Success)
                    {
                        throw new InvalidOperationException("Nie udało się odczytać liczby podpaczek (" + this._ustawienia.CzyZPolaTekstowegoRegex + ") z pola " + poleUzyte.NazwaPola + " w dokumencie " + dokument.NumerWewnetrznyPelny +
                                                            ": '" + zawartoscPola + "'");
                    }

                    zawartoscPola = match.Value;
                }

                //konwersja zawartości na liczbę
                if (string.IsNullOrWhiteSpace(zawartoscPola))
                {
                    // Also reached when the regex matched an empty string, for example pattern \d*
                    // on "brak", since that empty match replaced the field text.
                    throw new InvalidOperationException("Brak zawartości dla pola z liczbą paczek " + poleUzyte.NazwaPola + " w dokumencie " + dokument.NumerWewnetrznyPelny);
                }
                if (!int.TryParse(zawartoscPola, out int liczbaPaczekZPola))
                {
                    throw new InvalidOperationException("Zawartość w polu " + poleUzyte.NazwaPola + " w dokumencie " + dokument.NumerWewnetrznyPelny +
                                                        " nie jest prawidłową liczbą paczek: '" + zawartoscPola + "'");
                }

                return liczbaPaczekZPola;
            }

            // Used only when every earlier source is off or skipped; a mass of zero or less skips
            // this too and the method returns 0.
            if (this._ustawienia.DzielonaZWagi
                && dokument.MasaCalkowita > 0)
            {
                // Example: mass 25 with divisor 10 passes 2.5 to Zaokraglanie.WGoreDoCalkowitej,
                // whose result becomes the parcel count.
                return Zaokraglanie.WGoreDoCalkowitej(dokument.MasaCalkowita / this._ustawienia.DzielonaZWagiDzielnik);
            }

            // 0 signals that no source produced a parcel count.
            return 0;
        }

        /// <summary>
        /// Pobiera liczbę paczek
        /// </summary>
        /// <returns></returns>
        public static int Get(DokumentSubiektNexo dokument, LiczbaPaczekNexoUstawienia ustawienia)
        {
            // Builds a throwaway service so one-off callers do not need to keep an instance.
            LiczbaPaczekNexoService serwis = new LiczbaPaczekNexoService(ustawienia);
            return serwis.Wyznacz(dokument);
        }
    }
}
