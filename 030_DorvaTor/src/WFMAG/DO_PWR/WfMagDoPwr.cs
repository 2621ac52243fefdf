/*
 * Converts a WF-MAG document into a ListPWR shipment record, combining the document with
 * conversion settings and the carrier account. Konwertuj fills source data, status, COD, declared
 * value, recipient, sender and return fields. The private helpers build the recipient from the
 * delivery address, the external number from a fixed description plus the document number, and the
 * pickup-point code, optionally cut out by a regex. Fields that none of the inputs supply are set
 * to empty strings, zero or false.
 */
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DorvaTor.WFMAG.DO_PWR
{
    public class WfMagDoPwr
    {
        public static ListPWR Konwertuj(DokumentWfMag dokument, WfMagDoPWRUstawienia ustawienia, KontoPWR konto)
        {
            var list = new ListPWR();
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.DataImportu, konto);

            list.NumerListu = string.Empty;
            list.NumerZamkniecia = string.Empty;
            list.MetodaEksportu = MetodaEksportuEnum.PaczkaWRuch;
            // The status record is stamped with the current local time, and its code is the name
            // of the PP_IMP enum member.
            list.Status = new RekordStatusu(System.DateTime.Now, "", "", "Utworzony list", StatusAplikacji.PP_IMP.ToString(), false);

            // Stays empty unless KodPoperZAdresuDostawy is enabled in the settings.
            list.KodPOPeR = GetKodPOPeR(dokument, ustawienia);
            list.KodPOPeRAlt = string.Empty;
            list.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);
            list.TypPaczki = ustawienia.DomyslnyTypPaczki;
            list.TytulPrzelewuCOD = DorvaTor.ModelSTD.UTILS.StringUtilsStd.Standaryzuj(dokument.Numer, true);
            list.KwotaCOD = (float)dokument.KwotaPobrania;

            // Declared value precedence: the document's gross value wins, then the configured
            // default, and otherwise 0. The decimal-to-float casts can lose precision on large or
            // long-fraction amounts.
            if (ustawienia.WartoscZWartosciDokumentu)
            {
                list.Wartosc = (float)dokument.WartoscBrutto;
            }
            else if (ustawienia.WstawiajDomyslnaWartosc)
            {
                list.Wartosc = (float)ustawienia.DomyslnaWartosc;
            }
            else
            {
                list.Wartosc = 0;
            }
            list.CzyUbezpieczenie = ustawienia.CzyUbezpieczenie;

            list.Odbiorca = GetOdbiorca(dokument);
            // An account without sender data gets an empty contractor rather than null.
            list.Nadawca = konto.DaneNadawcy ?? new KontrahentPWR();

            list.CzyMoznaNadacZwrot = ustawienia.CzyMoznaNadacZwrot;
            list.IloscPaczekWZwrocie = 1;
            list.AdresDoZwrotu = ustawienia.DomyslnyAdresDoZwrotu;
            list.CzyPaczkaZwrotna = false;
            list.KodPOPeRZwrot = konto.KodPOPeRZwrotu;
            // Account return data is used only when InneDaneZwrotu is set; otherwise an empty
            // contractor is stored.
            list.AdresZwrotu = konto.InneDaneZwrotu ? konto.DaneZwrotu : new KontrahentPWR();
            list.KodPoperZwrocony = string.Empty;

            list.Cena = 0;
            list.KodPSD = string.Empty;
            list.CzyOplacona = false;

            return list;
        }

        private static KontrahentPWR GetOdbiorca(DokumentWfMag dokument)
        {
            return new KontrahentPWR
            {
                Email = dokument.MiejsceDostawy.Email,
                Telefon = DorvaTor.ModelSTD.UTILS.StringUtilsStd.OczyscTelefon(dokument.MiejsceDostawy.Telefon),
                NazwaFirmy = !string.IsNullOrWhiteSpace(dokument.MiejsceDostawy.NazwaFirmy) ? dokument.MiejsceDostawy.NazwaFirmy : dokument.MiejsceDostawy.NazwaOdbiorcy,
                Imie = string.Empty,
                Nazwisko = dokument.MiejsceDostawy.NazwaOdbiorcy,
                KodPocztowy = dokument.MiejsceDostawy.KodPocztowy,
                Miasto = dokument.MiejsceDostawy.Miejscowosc,
                Ulica = dokument.MiejsceDostawy.UlicaNrDom
            };
        }

        private static string GetNumerZewnetrzny(DokumentWfMag dokument, WfMagDoPWRUstawienia ustawienia)
        {
            List<string> opis = new List<string>();
            // Parts are collected in a fixed order, the fixed description first and then the
            // document number, and Laczenie.ZlaczStringi joins them with the " ;" separator.
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
            {
                opis.Add(ustawienia.StalyOpis);
            }
            if (ustawienia.DodajNumerDokumentuDoOpisu)
            {
                opis.Add(dokument.Numer);
            }
            return Laczenie.ZlaczStringi(opis, " ;");
        }

        private static string GetKodPOPeR(DokumentWfMag dokument, WfMagDoPWRUstawienia ustawienia)
        {
            string kodPopr = string.Empty;
            if (ustawienia.KodPoperZAdresuDostawy)
            {
                if (!string.IsNullOrEmpty(ustawienia.KodPoperZAdresuDostawyRegex))
                {
                    // Regex.Match returns only the first match found anywhere in the pickup-point
                    // code. For example, pattern \d+ on "POP-123" yields "123". With no match the
                    // code becomes empty, and without a pattern the whole code is used unchanged.
                    Match wynik = Regex.Match(dokument.PunktOdbioruKontrahenta.KodPunktuOdbioru, ustawienia.KodPoperZAdresuDostawyRegex);
                    if (wynik.Success)
                    {
                        kodPopr = wynik.Value;
                    }
                    else
                    {
                        kodPopr = string.Empty;
                    }
                }
                else
                {
                    kodPopr = dokument.PunktOdbioruKontrahenta.KodPunktuOdbioru;
                }
            }
            return kodPopr;
        }
    }
}
