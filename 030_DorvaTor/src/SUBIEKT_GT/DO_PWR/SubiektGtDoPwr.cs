/*
 * Converts a Subiekt GT document into a ListPWR shipment record for one KontoPWR account, driven
 * by a SubiektGtDoPwrUstawieniaBase settings object. The public Konwertuj picks the list subtype
 * from the export method, and the private overload fills every field from the document, the
 * settings and the account. GetKodPOPeR can replace the document's delivery address as a side
 * effect, so it has to run before GetOdbiorca reads that address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_PWR
{
    public class SubiektGtDoPwr
    {
        /// <summary>
        /// Only PaczkaWRuch and PaczkaWRuchAllegro are handled. Any other method throws
        /// NotImplementedException, so a new method needs its own branch here.
        /// </summary>
        public static ListPWR Konwertuj(DokumentSubiektGT dokument, SubiektGtDoPwrUstawieniaBase ustawienia,
            KontoPWR konto, MetodaEksportuEnum metoda)
        {
            if (metoda == MetodaEksportuEnum.PaczkaWRuch)
            {
                // The list object passed in decides the concrete type that is returned. The shared
                // overload fills it the same way for both methods.
                return Konwertuj(dokument, ustawienia, konto, new ListPWR() {MetodaEksportu = metoda});
            }

            if (metoda == MetodaEksportuEnum.PaczkaWRuchAllegro)
            {
                return Konwertuj(dokument, ustawienia, konto, new ListPWRAllegro() {MetodaEksportu = metoda});
            }

            throw new NotImplementedException($"Nie można skonwertować dokumentu Subiekta GT na metodę: {metoda}");
        }

        /// <summary>
        /// Fills the given list and returns that same instance. Tracking numbers, closing number,
        /// price and PSD code start empty or zero, and the parcel is marked as not paid.
        /// </summary>
        private static ListPWR Konwertuj(DokumentSubiektGT dokument, SubiektGtDoPwrUstawieniaBase ustawienia,
            KontoPWR konto, ListPWR list)
        {
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.NumerListu = string.Empty;
            list.NumerZamkniecia = string.Empty;
            // The first status record is stamped with the local time and the PP_IMP application
            // status name.
            list.Status = new RekordStatusu(DateTime.Now, "", "", "Utworzony list", StatusAplikacji.PP_IMP.ToString(),
                false);
            // This has to stay above the recipient assignment. If it moved below, the recipient
            // would be built from the original delivery address, not the replacement main address.
            list.KodPOPeR = GetKodPOPeR(dokument, ustawienia);
            list.KodPOPeRAlt = string.Empty;
            // Keep the numbers in this order: full, final, source, original.
            list.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);
            list.TypPaczki = ustawienia.DomyslnyTypPaczki;
            list.TytulPrzelewuCOD = dokument.NumerPelny.Standaryzuj(true);
            // The COD amount and the value are narrowed to float.
            list.KwotaCOD = (float) dokument.KwotaPobrania;
            // The value comes from the first enabled option. If the document-value flag is on, a
            // document worth 120 gives 120, even when a default of 50 is also enabled. Otherwise
            // the default applies, and with neither flag set the value is 0.
            if (ustawienia.WartoscZWartosciDokumentu)
            {
                list.Wartosc = (float) dokument.Wartosc;
            }
            else if (ustawienia.WstawiajDomyslnaWartosc)
            {
                list.Wartosc = (float) ustawienia.DomyslnaWartosc;
            }
            else
            {
                list.Wartosc = 0;
            }

            list.CzyUbezpieczenie = ustawienia.CzyUbezpieczenie;
            list.Odbiorca = GetOdbiorca(dokument);
            // An account with no sender data still gets an empty KontrahentPWR instead of null.
            list.Nadawca = konto.DaneNadawcy ?? new KontrahentPWR();
            list.CzyMoznaNadacZwrot = ustawienia.CzyMoznaNadacZwrot;
            list.IloscPaczekWZwrocie = 1;
            list.AdresDoZwrotu = ustawienia.DomyslnyAdresDoZwrotu;
            list.CzyPaczkaZwrotna = false;
            list.KodPOPeRZwrot = konto.KodPOPeRZwrotu;
            // A separate return address is used only when the account's InneDaneZwrotu flag is
            // set. Otherwise an empty contractor is stored.
            list.AdresZwrotu = konto.InneDaneZwrotu ? konto.DaneZwrotu : new KontrahentPWR();
            list.KodPoperZwrocony = string.Empty;
            list.Cena = 0;
            list.KodPSD = string.Empty;
            list.CzyOplacona = false;

            return list;
        }

        /// <summary>
        /// Puts the delivery address name into NazwaFirmy and leaves first and last name empty. The
        /// phone number is passed through OczyscTelefon, while the other fields are copied as they
        /// are.
        /// </summary>
        private static KontrahentPWR GetOdbiorca(DokumentSubiektGT dokument)
        {
            return new KontrahentPWR
            {
                Email = dokument.AdresDostawy.Email,
                Telefon = dokument.AdresDostawy.Telefon.OczyscTelefon(),
                NazwaFirmy = dokument.AdresDostawy.Nazwa,
                Imie = string.Empty,
                Nazwisko = string.Empty,
                KodPocztowy = dokument.AdresDostawy.KodPocztowy,
                Miasto = dokument.AdresDostawy.Miasto,
                Ulica = dokument.AdresDostawy.Ulica,
                NumerDomu = dokument.AdresDostawy.NumerDomu,
                NumerLokalu = dokument.AdresDostawy.NumerLokalu
            };
        }

        /// <summary>
        /// Enabled numbers are added in a fixed order and passed to Laczenie.ZlaczStringi with the
        /// separator " ;". If no flag is enabled, an empty list is passed.
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektGT dokument, SubiektGtDoPwrUstawieniaBase ustawienia)
        {
            var stringi = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoNrZewn)
            {
                stringi.Add(dokument.NumerPelny);
            }

            if (ustawienia.DodajNumerFinalnyDoNrZewn)
            {
                stringi.Add(dokument.NumerKoncowy);
            }

            if (ustawienia.DodajNumerZrodlowyDoNrZewn)
            {
                stringi.Add(dokument.NumerZrodlowy);
            }

            if (ustawienia.DodajNumerOryginaluDoNrZewn)
            {
                stringi.Add(dokument.NumerOryginalu);
            }

            return Laczenie.ZlaczStringi(stringi, " ;");
        }

        /// <summary>
        /// Only the first enabled source is checked: custom field, then document note, then
        /// delivery address name. If no source is enabled, or no custom field is configured for
        /// this document type, the result is an empty string.
        /// </summary>
        private static string GetKodPOPeR(DokumentSubiektGT dokument, SubiektGtDoPwrUstawieniaBase ustawienia)
        {
            var kodPopeR = string.Empty;
            if (ustawienia.KodPoperZPolaWlasnego)
            {
                var poleWlasneSubiektGT =
                    ustawienia.PolaWlasneDoKoduPoper.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (poleWlasneSubiektGT != null)
                {
                    var wartoscPola =
                        dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(poleWlasneSubiektGT.NazwaKolumny);
                    if (!string.IsNullOrEmpty(ustawienia.KodPoperZPolaWlasnegoRegex))
                    {
                        // When the regex finds no match, the whole raw field value is returned
                        // instead of an empty string.
                        var match = Regex.Match(wartoscPola, ustawienia.KodPoperZPolaWlasnegoRegex);
                        if (match.Success)
                        {
                            return match.Value;
                        }

                        return dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(poleWlasneSubiektGT.NazwaKolumny);
                    }
                    else
                    {
                        return dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(poleWlasneSubiektGT.NazwaKolumny);
                    }
                }
            }
            else if (ustawienia.KodPoperZOpisu)
            {
                // Unlike the custom-field path, a failed match on the note gives an empty string,
                // not the note text.
                var match = Regex.Match(dokument.Uwaga, ustawienia.KodPoperZOpisuRegex);
                if (match.Success)
                {
                    return match.Value;
                }

                return string.Empty;
            }
            else if (ustawienia.KodPoperZAdresuDostawy)
            {
                var match = Regex.Match(dokument.AdresDostawy.Nazwa, ustawienia.KodPoperZAdresuDostawyRegex);
                if (match.Success)
                {
                    // When the code is found in the delivery address name, the delivery address is
                    // replaced by the document's main address, if there is one. This runs
                    // before GetOdbiorca, so the recipient comes from the main address.
                    dokument.AdresDostawy =
                        dokument.Adresy.FirstOrDefault(x => x.Typ == TypAdresuSubiektGT.Glowny) ?? dokument.AdresDostawy;
                    return match.Value;
                }

                return string.Empty;
            }

            return kodPopeR;
        }
    }
}
