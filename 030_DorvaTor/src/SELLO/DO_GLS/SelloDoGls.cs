/*
 * Builds a ListGls shipment from one RekordPaczkiSello parcel, the SelloDoGlsUstawienia settings,
 * the KontoGls account and subpackage definitions. Konwertuj copies the parcel's identifiers and
 * symbol and takes the sender address from the account. It hands the recipient, subpackages,
 * remarks and services to private static helpers. The helpers share no state and each reads only
 * its arguments, except GetPaczki, which also checks AdminPrefs.Instance, so they can run in any
 * order.
 */
using System.Collections.Generic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_GLS
{
    public class SelloDoGls
    {
        public static ListGls Konwertuj(RekordPaczkiSello paczka, SelloDoGlsUstawienia ustawienia, KontoGls konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var dystansowaniec = new ListGls();
            dystansowaniec.MetodaEksportu = MetodaEksportuEnum.Gls;
            dystansowaniec.Pms = paczka.GetZrodlo();
            dystansowaniec.IdPms = paczka.GetIdPms();
            dystansowaniec.NumerPms = paczka.GetNumerPms();
            dystansowaniec.NazwaBazy = paczka.GetNazwaBazy();
            dystansowaniec.AdresNadawcy = AdresZKontaktemGls.UtworzNaPodstawie(konto.AdresNadawcy);
            dystansowaniec.AdresOdbiorcy = GetOdbiorca(paczka, ustawienia);
            dystansowaniec.Podpaczki = GetPaczki(paczka, ustawienia, definicjePaczek);
            // The parcel symbol is the reference number here, and it can also appear in the
            // remarks when DodajSybolPaczkiDoUwag is set.
            dystansowaniec.NumerReferencyjny = paczka.SymbolPaczki;
            dystansowaniec.Uwagi = GetUwagi(paczka, ustawienia);
            dystansowaniec.Mpk = ustawienia.DomyslneMpk;
            dystansowaniec.Uslugi = GetUslugi(paczka, ustawienia);
            dystansowaniec.MetodaEksportu = MetodaEksportuEnum.Gls;
            return dystansowaniec;
        }


        private static UslugiGls GetUslugi(RekordPaczkiSello paczka, SelloDoGlsUstawienia ustawienia)
        {
            return new UslugiGls
            {
                KwotaPobrania = paczka.KwotaPobrania,
                WalutaPobrania = ustawienia.DomyslnaWalutaPobrania,
                DoreczenieDo10 = ustawienia.ZaznaczajDorDo10,
                DoreczenieDo12 = ustawienia.ZaznaczajDorDo12,
                DostawaWSobote = ustawienia.ZaznaczajDostWSobote
            };
        }


        /// <summary>
        /// Adds remark pieces in a fixed order: constant text, parcel symbol, receipt number, buyer
        /// nick, auction number and auction title, then joins them with "; " through
        /// Laczenie.ZlaczStringi. Only the constant text is checked for blanks; each parcel field
        /// is added as it is whenever its flag is on.
        /// </summary>
        private static string GetUwagi(RekordPaczkiSello paczka, SelloDoGlsUstawienia ustawienia)
        {
            var uwagi = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StaleUwagi))
            {
                uwagi.Add(ustawienia.StaleUwagi);
            }
            if (ustawienia.DodajSybolPaczkiDoUwag)
            {
                uwagi.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNrParagonuDoUwag)
            {
                uwagi.Add(paczka.NumerParagonu);
            }
            if (ustawienia.DodajNickKupujacegoDoUwag)
            {
                uwagi.Add(paczka.NickKupujacego);
            }
            if (ustawienia.DodajNumerAukcjiDoUwag)
            {
                uwagi.Add(paczka.NumerAukcji);
            }
            if (ustawienia.DodajTytulAukcjiDoUwag)
            {
                uwagi.Add(paczka.TytulAukcji);
            }
            return Laczenie.ZlaczStringi(uwagi, "; ");
        }


        private static List<PodpaczkaGls> GetPaczki(RekordPaczkiSello paczka, SelloDoGlsUstawienia ustawienia, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            // Subpackages come from the definitions only when both this setting and the AdminPrefs
            // feature flag are on; otherwise the single-subpackage branch runs.
            if (ustawienia.DanePodpaczekZDefinicji && AdminPrefs.Instance.FunkcjeWWersjach.SelloPodpaczkiSterowaneJezykiemPodpaczek)
            {
                var przepfechlona = definicjePaczek.GetPodpaczki(paczka);
                var drog = new List<PodpaczkaGls>();
                // Ids count up from 1 across all definitions, not per definition. Example: entries
                // with Liczba 2 at weight 1.5 and Liczba 1 at weight 3 give Ids 1, 2, 3 with
                // weights 1.5, 1.5, 3. A Liczba of zero or less adds nothing, so the list can end
                // up empty.
                var idik = 1;
                foreach (var parinc in przepfechlona)
                {
                    for (int i = 0; i < parinc.Liczba; i++)
                    {
                        var pecin = new PodpaczkaGls();
                        pecin.Id = idik++;
                        pecin.Waga = parinc.WagaPojedynczej;
                        drog.Add(pecin);
                    }
                }
                return drog;
            }
            else
            {
                // Builds a single subpackage with no Id assigned; its weight is the parcel's goods
                // weight when WagaZSello is set, else DomyslnaWaga.
                var podpaczka = new PodpaczkaGls();
                podpaczka.Waga = ustawienia.WagaZSello ? paczka.WagaTowaru : ustawienia.DomyslnaWaga;
                return new List<PodpaczkaGls>() { podpaczka };
            }
        }


        private static AdresZKontaktemGls GetOdbiorca(RekordPaczkiSello paczka, SelloDoGlsUstawienia ustawienia)
        {
            var adres = new AdresZKontaktemGls();
            var adresOdbiorcy = paczka.GetAdresOdbiorcy();
            // A non-blank company name becomes Nazwa1 and the person's name moves to Nazwa2;
            // without a company, the person's name is Nazwa1 and Nazwa2 stays unset.
            if (!string.IsNullOrWhiteSpace(adresOdbiorcy.Firma))
            {
                adres.Nazwa1 = adresOdbiorcy.Firma;
                adres.Nazwa2 = adresOdbiorcy.NazwiskoImie;
            }
            else
            {
                adres.Nazwa1 = adresOdbiorcy.NazwiskoImie;
            }

            string kod_kraju = adresOdbiorcy.Panstwo;
            // Only the exact, case-sensitive value "Polska" is turned into "PL". Any other country
            // text passes through unchanged, and a blank one falls back to DomyslnyKodKraju.
            if (kod_kraju == "Polska")
            {
                kod_kraju = "PL";
            }

            adres.KodKraju = !string.IsNullOrWhiteSpace(kod_kraju) ? kod_kraju : ustawienia.DomyslnyKodKraju;

            adres.KodPocztowy = adresOdbiorcy.KodPocztowy;
            adres.Miasto = adresOdbiorcy.Miasto;
            adres.Ulica = adresOdbiorcy.GetPolaczoneAdresy();

            adres.Telefon = adresOdbiorcy.Telefon;
            // The recipient's email address goes into OsobaKontaktowa.
            adres.OsobaKontaktowa = adresOdbiorcy.Email;

            return adres;
        }
    }
}
