/*
 * Builds an Allegro-linked PWR shipping list from a WfMag document, its conversion settings and a
 * PWR account. Konwertuj fills fixed starting values and takes recipient, value, cash on delivery
 * and pickup code from the document. Sender and return data come from the account. It ends by
 * filling the Allegro block through GetIdUzytkownika and GetIdPlatnosci, which can read ids from
 * the document remarks by configured regular expressions.
 */
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DorvaTor.SELLO.DO_RUCH
{
    public class WfMagDoPWRAllegro
    {
        public static ListPWR Konwertuj(DokumentWfMag dokument, DorvaTor.WFMAG.DO_PWR.WfMagDoPWRUstawienia ustawienia, KontoPWR konto)
        {
            // This is created as ListPWRAllegro so that the casts at the end can fill DaneAllegro
            // through the base-typed variable.
            ListPWR result = new ListPWRAllegro();

            result.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.DataImportu, konto);
            result.NumerListu = string.Empty;
            result.NumerZamkniecia = string.Empty;
            // Export and closing dates start at DateTime.MinValue and the numbers at empty
            // strings; only the import data comes from the document.
            result.DataEksportu = DateTime.MinValue;
            result.DataImportu = dokument.DataImportu;
            result.DataZamkniecia = DateTime.MinValue;
            result.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Reczny;
            // The status is stamped with the current local time and the PP_IMP application status
            // name.
            result.Status = new DorvaTor.ModelSTD.COMON.RekordStatusu(DateTime.Now, "", "", "Utworzony list", DorvaTor.ModelSTD.COMON.ENUMS.StatusAplikacji.PP_IMP.ToString(), false);
            result.KodPOPeR = GetKodPOPeR(dokument, ustawienia);
            result.KodPOPeRAlt = string.Empty;
            result.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);
            result.TypPaczki = ustawienia.DomyslnyTypPaczki;
            result.TytulPrzelewuCOD = StringUtils.Standaryzuj(dokument.Numer, true);
            result.KwotaCOD = (float)dokument.KwotaPobrania;
            // The first enabled flag wins: document gross value, then the configured default, else
            // 0, each cast to float.
            if(ustawienia.WartoscZWartosciDokumentu)
            {
                result.Wartosc = (float)dokument.WartoscBrutto;
            }
            else if(ustawienia.WstawiajDomyslnaWartosc)
            {
                result.Wartosc = (float)ustawienia.DomyslnaWartosc;
            }
            else
            {
                result.Wartosc = 0;
            }
            
            result.CzyUbezpieczenie = ustawienia.CzyUbezpieczenie;
            result.Odbiorca = GetOdbiorca(dokument);
            // The sender is never null: a missing account sender becomes an empty KontrahentPWR.
            result.Nadawca = konto.DaneNadawcy ?? new KontrahentPWR();
            result.CzyMoznaNadacZwrot = ustawienia.CzyMoznaNadacZwrot;
            result.IloscPaczekWZwrocie = 1;
            result.AdresDoZwrotu = ustawienia.DomyslnyAdresDoZwrotu;
            result.CzyPaczkaZwrotna = false;
            result.KodPOPeRZwrot = konto.KodPOPeRZwrotu;

            // Return data is taken from the account only when InneDaneZwrotu is true; otherwise an
            // empty contractor is used.
            result.AdresZwrotu = konto.InneDaneZwrotu ? konto.DaneZwrotu : new KontrahentPWR();
            result.KodPoperZwrocony = string.Empty;
            result.Cena = 0;
            result.KodPSD = string.Empty;
            result.CzyOplacona = false;

            ((ListPWRAllegro)result).DaneAllegro = new DaneAllegroPwr();
            ((ListPWRAllegro)result).DaneAllegro.IdUzytkownikaAllegro = GetIdUzytkownika(dokument, ustawienia, string.Empty);
            ((ListPWRAllegro)result).DaneAllegro.IdTransakcjiAllegro = GetIdPlatnosci(dokument, ustawienia);
            return result;
        }

        /// <summary>
        /// The company name falls back to the recipient name when blank. Nazwisko always holds the
        /// recipient name and Imie is empty, so a private buyer appears in both name fields.
        /// </summary>
        private static KontrahentPWR GetOdbiorca(DokumentWfMag dokument)
        {
            return new KontrahentPWR()
            {
                Email = dokument.MiejsceDostawy.Email,
                Telefon = StringUtils.OczyscTelefon(dokument.MiejsceDostawy.Telefon),
                NazwaFirmy = (!string.IsNullOrWhiteSpace(dokument.MiejsceDostawy.NazwaFirmy)) ? dokument.MiejsceDostawy.NazwaFirmy : dokument.MiejsceDostawy.NazwaOdbiorcy,
                Imie = string.Empty,
                Nazwisko = dokument.MiejsceDostawy.NazwaOdbiorcy,
                KodPocztowy = dokument.MiejsceDostawy.KodPocztowy,
                Miasto = dokument.MiejsceDostawy.Miejscowosc,
                Ulica = dokument.MiejsceDostawy.UlicaNrDom
            };
        }

        /// <summary>
        /// Fixed text comes first (skipped when blank), then the document number, joined with " ;",
        /// a different separator from the Poczta converters.
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentWfMag dokument, DorvaTor.WFMAG.DO_PWR.WfMagDoPWRUstawienia ustawienia)
        {
            var laczenie = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
            {
                laczenie.Add(ustawienia.StalyOpis);
            }
            if (ustawienia.DodajNumerDokumentuDoOpisu)
            {
                laczenie.Add(dokument.Numer);
            }

            return Laczenie.ZlaczStringi(laczenie, " ;");
        }

        /// <summary>
        /// This runs only when KodPoperZAdresuDostawy is set. With a regex, the first match is
        /// taken, or empty on no match; without one, the whole pickup-point code is used. Example:
        /// pattern [A-Z]+\d+ on "POP-WAW12 x" gives "WAW12".
        /// </summary>
        private static string GetKodPOPeR(DokumentWfMag dokument, DorvaTor.WFMAG.DO_PWR.WfMagDoPWRUstawienia ustawienia)
        {
            string result = string.Empty;
            if (ustawienia.KodPoperZAdresuDostawy == true)
            {
                if (!string.IsNullOrEmpty(ustawienia.KodPoperZAdresuDostawyRegex))
                {
                    var match = Regex.Match(dokument.PunktOdbioruKontrahenta.KodPunktuOdbioru, ustawienia.KodPoperZAdresuDostawyRegex);
                    if (match.Success)
                    {
                        result = match.Value;
                    }
                    else
                    {
                        result = string.Empty;
                    }
                }
                else
                {
                    result = dokument.PunktOdbioruKontrahenta.KodPunktuOdbioru;
                }
            }

            return result;
        }

        /// <summary>
        /// The remarks regex wins when its flag is on and its pattern is not blank, giving the
        /// first match or empty. Otherwise the customer order number is used if that flag is set,
        /// else the result is empty. Regex.Match throws on null input, so Uwagi must be set in the
        /// first case.
        /// </summary>
        public static string GetIdPlatnosci(DokumentWfMag dokument, DorvaTor.WFMAG.DO_PWR.WfMagDoPWRUstawienia ustawienia)
        {
            string result = string.Empty;
            if (ustawienia.IdPlatnosciZUwag == true && !string.IsNullOrWhiteSpace(ustawienia.IdPlatnosciZUwagRegEx))
            {
                var match = Regex.Match(dokument.Uwagi, ustawienia.IdPlatnosciZUwagRegEx);
                if (match.Success)
                {
                    result = match.Value;
                }
                else
                {
                    result = string.Empty;
                }
            }
            else if (ustawienia.IdPlatnosciZNrZamKlienta == true)
            {
                result = dokument.NumerTransakcji;
            }

            return result;
        }

        /// <summary>
        /// The same remarks-regex rule applies first, then the fixed configured value. Any blank
        /// result, including a failed match, is replaced by idUzytkownikaZKonta, which Konwertuj
        /// passes as string.Empty.
        /// </summary>
        public static string GetIdUzytkownika(DokumentWfMag dokument, DorvaTor.WFMAG.DO_PWR.WfMagDoPWRUstawienia ustawienia, string idUzytkownikaZKonta)
        {
            string result = string.Empty;
            if (ustawienia.IdUzytkownikaZUwag == true && !string.IsNullOrWhiteSpace(ustawienia.IdUzytkownikaZUwagRegEx))
            {
                var match = Regex.Match(dokument.Uwagi, ustawienia.IdUzytkownikaZUwagRegEx);
                if (match.Success)
                {
                    result = match.Value;
                }
                else
                {
                    result = string.Empty;
                }
            }
            else if (ustawienia.IdUzytkownikaStale == true)
            {
                result = ustawienia.IdUzytkownikaStaleWartosc;
            }

            if (string.IsNullOrWhiteSpace(result))
            {
                result = idUzytkownikaZKonta;
            }

            return result;
        }
    }
}
