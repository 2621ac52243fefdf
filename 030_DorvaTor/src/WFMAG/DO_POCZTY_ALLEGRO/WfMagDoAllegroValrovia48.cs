/*
 * Builds a business parcel record from a DokumentWfMag document and the settings for this service,
 * delivered to the document's own address. Go sets the size class, mass, fragile flag, cash on
 * delivery, insurance, declared value, description and Allegro link, with no pickup-point or Items
 * handling. Cash on delivery is built first because insurance may be raised to the collected
 * amount.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DorvaTor.WFMAG.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Static helpers only, with no shared state between calls.
    /// </summary>
    public class WfMagDoAllegroValrovia48
    {
        /// <summary>
        /// Never throws on purpose. The address from GetAdres is the final recipient address.
        /// </summary>
        internal static PrzesylkaBiznesowaType Go(DokumentWfMag dokument, WfMagDoAllegroValrovia48Ustawienia set, WfMagAllegroPocztaUstawienia setAllegro, KontoPocztyPolskiej konto)
        {
            PrzesylkaBiznesowaType result = new PrzesylkaBiznesowaType();

            result.adres = DO_POCZTY.KonwerteryPocztyCommon.GetAdres(dokument);

            if (set.UstawiajGabaryt == true)
            {
                result.gabaryt = set.DomyslnyGabaryt;
            }

            // Mass stays unspecified unless one of the weight options below sets a value.
            result.masaSpecified = false;
            // Document mass wins over the default. It is ×1000 and truncated, e.g. 0.7505 becomes
            // 750. The default weight is used as stored.
            if (set.WstawiajMaseZDokumentu == true)
            {
                result.masa = (int)(dokument.WagaPozycji * 1000);
                result.masaSpecified = true;
            }
            else if (set.WstawiajWageDomyslna == true)
            {
                result.masa = set.DomyslnaWaga;
                result.masaSpecified = true;
            }
            else if (set.NieWstawiajWagi == true)
            {
                result.masaSpecified = false;
            }

            result.ostroznie = set.UstawiajOstroznie;

            // A null here (non-COD document) sends 0 to GetUbezpieczenie, so insurance is not
            // raised.
            result.pobranie = GetPobranie(dokument, set, konto);

            result.ubezpieczenie = GetUbezpieczenie(dokument, set, result.pobranie?.kwotaPobrania ?? 0);

            result.wartosc = GetWartosc(dokument, set);

            result.opis = GetOpis(dokument, set);

            result.relatedToAllegro = WfMagAllegroPoczta.Get(dokument, setAllegro);

            return result;
        }

        /// <summary>
        /// Joins, via ZlaczStringi and " ; ", the constant text, the document number and the notes,
        /// in that order and each only when enabled.
        /// </summary>
        private static string GetOpis(DokumentWfMag dokument, WfMagDoAllegroValrovia48Ustawienia set)
        {
            List<string> opisy = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                opisy.Add(set.StalyOpisZawartosci);
            }

            if (set.WstawiajNumerDokumentuDoOpisu == true)
            {
                opisy.Add(dokument.Numer);
            }

            if (set.WstawiajUwagiDokumentuDoOpisu == true)
            {
                // A set pattern adds only its first Multiline match, or nothing if none; an empty
                // pattern adds the full notes.
                if (!string.IsNullOrWhiteSpace(set.WstawiajUwagiDokumentuDoOpisuRegEx))
                {
                    Match rexMatch = Regex.Match(dokument.Uwagi, set.WstawiajUwagiDokumentuDoOpisuRegEx, RegexOptions.Multiline);
                    if (rexMatch.Success == true)
                    {
                        opisy.Add(rexMatch.Value);
                    }
                }
                else
                {
                    opisy.Add(dokument.Uwagi);
                }
            }

            return DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(opisy, " ; ");
        }

        /// <summary>
        /// Gross value ×100 truncated (e.g. 10.999 becomes 1099), else the default as stored, else
        /// 0.
        /// </summary>
        private static int GetWartosc(DokumentWfMag dokument, WfMagDoAllegroValrovia48Ustawienia set)
        {
            int result = 0;

            if (set.WstawiajWartoscZWartosci == true)
            {
                result = (int)(dokument.WartoscBrutto * 100);
            }
            else if (set.WstawiajDomyslna == true)
            {
                result = set.DomyslnaWartosc;
            }

            return result;
        }

        /// <summary>
        /// null when the amount ends up zero or negative.
        /// </summary>
        private static UbezpieczenieType GetUbezpieczenie(DokumentWfMag dokument, WfMagDoAllegroValrovia48Ustawienia set, int kwotaPobrania)
        {
            UbezpieczenieType result = new UbezpieczenieType();

            decimal wartosc = 0;
            if (set.WstawiajUbezpieczenieZWartosci == true)
            {
                wartosc = dokument.WartoscBrutto;
            }
            else if (set.WstawiajUbezpieczenieDomyslne == true)
            {
                wartosc = set.DomyslnaKwotaUbezpieczenia;
            }

            if (set.ZwiekszajUbezpieczenieDoPobrania == true)
            {
                // Compared in truncated hundredths, e.g. 50.00 becomes 5000, which is below 8000,
                // so it is raised to 80.00.
                if ((int)(wartosc * 100) < kwotaPobrania)
                {
                    wartosc = (decimal)kwotaPobrania / 100;
                }
            }


            if (wartosc > 0)
            {
                result.kwota = wartosc;
                result.rodzaj = set.DomyslnyRodzajUbezpieczenia;
            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// null unless the document is marked as cash on delivery.
        /// </summary>
        private static PobranieType GetPobranie(DokumentWfMag dokument, WfMagDoAllegroValrovia48Ustawienia set, KontoPocztyPolskiej konto)
        {
            PobranieType result = new PobranieType();

            if (dokument.CzyPobraniowy == true)
            {
                result.kwotaPobrania = (int)(dokument.KwotaPobrania * 100);
                // konto is read only when the settings account is blank.
                result.nrb = string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? konto.NumerRachunkuBankowego : set.NumerKontaBankowego;
                result.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;
                result.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.WstawiajSprawdzenieZawartosci;
                result.tytulem = set.DomyslnyTytulPrzelewu;
                if (set.WstawiajNumerDokumentuDoTytulu == true)
                {
                    result.tytulem += " " + dokument.Numer;
                }
            }
            else
            {
                result = null;
            }

            return result;
        }
    }
}
