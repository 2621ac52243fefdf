/*
 * Builds one FedEx shipment record from a Subiekt GT document, the export settings and a FedEx
 * account. Go is the only public entry point; each private helper fills one part of the record:
 * the recipient, the parcels, the services, the remarks and the external number. Parcels come
 * either from a single default parcel or from package definitions, which are expanded per item and
 * given carrier types through the mapping service. The remarks, content description and external
 * number are built the same way: the chosen document numbers are collected in a fixed order and
 * joined with "; ". The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;
using PACZKI = DorvaTor.SUBIEKT_GT.MODEL.PACZKI;

// ReSharper disable InconsistentNaming

namespace DorvaTor.SUBIEKT_GT.DO_FEDEX
{
    public static class SubiektGtDoFedEx
    {
        /// <summary>
        /// The position source, definition settings and mapping service are used only when
        /// set.PaczkiZDefinicji is true. Payment form, shipment kind and export method are fixed
        /// values here, and the send date is the current local time.
        /// </summary>
        public static RekordListuFedEx Go(DokumentSubiektGT dokument, SubiektGtDoFedExUstawienia set, KontoFedEx konto, IZwracajacyPozycjeDokumentuSubiektGt pozycje, PACZKI.DefinicjePaczekSubiektGtUstawienia ustawieniaDefinicji, MapowanieRodzajuOpakowaniaService mapowanieService)
        {
            var rekord = new RekordListuFedEx();

            rekord.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            rekord.DataNadania = DateTime.Now;
            rekord.FormaPlatnosci = FormaPlatnosci.Gotowka;
            rekord.Mpk = string.Empty;
            rekord.Nadawca = new RekordNadawcyFedEx(konto.DaneNadawcy);
            rekord.Placi = konto.Placi;
            // The third-party payer is copied only when the account pays as a third party;
            // otherwise Platnik keeps the value the record is created with.
            if (konto.Placi == RodzajPlatnika.Trzeci) rekord.Platnik = konto.TrzeciPlatnik;
            rekord.NumerKuriera = konto.NumerKuriera;
            rekord.NumerZewnetrzny = GetNumerZewnetrzny(dokument, set);
            rekord.Odbiorca = GetOdbiorca(dokument);
            rekord.Paczki = set.PaczkiZDefinicji == false ? GetPaczki(dokument, set) : GetPaczkiZDefinicji(dokument, set, pozycje, ustawieniaDefinicji, mapowanieService);
            rekord.PodpisNadawcy = konto.DaneNadawcy?.PodpisNadawcy ?? string.Empty;
            rekord.RodzajPrzesylki = RodzajPrzesylki.Krajowa;
            rekord.Uslugi = GetUslugi(dokument, set, konto);
            rekord.Uwagi = GetUwagi(dokument, set);

            rekord.MetodaEksportu = MetodaEksportuEnum.FedEx;
            return rekord;
        }

        /// <summary>
        /// Constant remarks come first, then the full, source, final and original numbers in that
        /// order. For example, with "X" as the constant and only the full number "FS 12" selected,
        /// the parts are "X" and "FS 12", joined with "; ". Only the constant text is checked for
        /// blanks; selected numbers are added as they are.
        /// </summary>
        private static string GetUwagi(DokumentSubiektGT dokument, SubiektGtDoFedExUstawienia set)
        {
            var list = new List<string>();

            if (!string.IsNullOrWhiteSpace(set.StaleUwagi)) list.Add(set.StaleUwagi);
            if (set.DodajNumerDokumentuDoUwag) list.Add(dokument.NumerPelny);
            if (set.DodajNumerZrodlowyDoUwag) list.Add(dokument.NumerZrodlowy);
            if (set.DodajNumerKoncowyDoUwag) list.Add(dokument.NumerKoncowy);
            if (set.DodajNumerOryginaluDoUwag) list.Add(dokument.NumerOryginalu);

            return Laczenie.ZlaczStringi(list, "; ");
        }

        /// <summary>
        /// Most flags are copied straight from the settings, and both pallet counts are always
        /// zero. Cash on delivery must be built before the insurance, because the insured amount
        /// may be raised to the cash-on-delivery amount.
        /// </summary>
        private static Uslugi GetUslugi(DokumentSubiektGT paczka, SubiektGtDoFedExUstawienia set, KontoFedEx konto)
        {
            var usl = new Uslugi();

            usl.DoreczenieDoRakWlasnych = set.ZaznaczajDoreczenieDoRakWlasnych;
            usl.DoreczenieDoSieciHandlowej = set.ZaznaczajDoreczenieDoSieciHandlowych;
            usl.DoreczenieNaAdresPrywatny = set.ZaznaczajDoreczenieNaAdresPrywatny;
            usl.IloscPaletEP = 0;
            usl.IloscPaletEU = 0;
            usl.Pobranie = GetPobranie(paczka, set, konto);
            usl.KwotaUbezpieczenia = GetUbezpieczenie(paczka, set, usl.Pobranie?.Kwota);
            usl.OpisZawartosci = GetOpisZawartosci(paczka, set);
            usl.PotwierdzenieDorNaEmail = set.ZaznaczajPotwierdzenieDorNaEmail;
            usl.PotwierdzenieNadNaEmail = set.ZaznaczajPotwierdzenieNadNaEmail;
            usl.ZwrotDokumentow = set.ZaznaczajZwrotDokumentow;
            usl.ZwrotPalet = set.ZaznaczajZwrotPalet;
            usl.Telefon = set.ZaznaczajTelefon;

            // The SMS and email notification types are set only when their alert flag is on;
            // otherwise they keep the defaults of a new Uslugi.
            if (set.ZaznaczajAlertSms)
            {
                if(!string.IsNullOrWhiteSpace(set.WybranyRodzajPowiadomieniaSms.ToString()))
                    usl.PowiadomieniaSms = set.WybranyRodzajPowiadomieniaSms;
            }

            if (set.ZaznaczajAlertEmail)
            {
                if (!string.IsNullOrWhiteSpace(set.WybranyRodzajPowiadomieniaEmail.ToString()))
                    usl.PowiadomieniaEmail = set.WybranyRodzajPowiadomieniaEmail;
            }

            return usl;
        }

        /// <summary>
        /// The base amount is the document value, otherwise the default insurance, otherwise zero;
        /// the document value wins when both flags are on. It is then raised to the
        /// cash-on-delivery amount when that is larger. For example, a value of 200 with cash on
        /// delivery of 350 gives 350, and with 150 it stays 200.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentSubiektGT dokument, SubiektGtDoFedExUstawienia set, decimal? kwotaPobrania)
        {
            decimal kwota;

            if (set.UbezpieczenieZWartosciDokumentu) kwota = dokument.Wartosc;
            else if (set.UstawDomyslneUbezpieczenie) kwota = set.DomyslneUbezpieczenie;
            else kwota = 0;

            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && kwotaPobrania.HasValue)
            {
                if (kwotaPobrania > kwota) kwota = kwotaPobrania.Value;
            }

            return kwota;
        }

        /// <summary>
        /// A cash-on-delivery record is always returned and always carries the document amount,
        /// even when that amount is zero. A non-blank bank account number in the settings takes
        /// precedence over the one on the account, and the money is always returned by bank
        /// transfer.
        /// </summary>
        private static RekordPobrania GetPobranie(DokumentSubiektGT dokument, SubiektGtDoFedExUstawienia set, KontoFedEx konto)
        {
            var rek = new RekordPobrania();

            rek.Kwota = dokument.KwotaPobrania;
            rek.NumerKonta = !string.IsNullOrWhiteSpace(set.NumerRachunkuBankowego) ? set.NumerRachunkuBankowego : konto.NumerKontaBankowego;
            rek.FormaZwrotu = FormaZwrotuPobrania.Przelew;
            return rek;
        }

        /// <summary>
        /// Follows the same pattern as the remarks, but with the default content text and its own
        /// set of number flags.
        /// </summary>
        private static string GetOpisZawartosci(DokumentSubiektGT dokument, SubiektGtDoFedExUstawienia set)
        {
            var list = new List<string>();

            if (!string.IsNullOrWhiteSpace(set.DomyslnyOpisZawartosci)) list.Add(set.DomyslnyOpisZawartosci);
            if (set.DodajNumerDokumentuDoOpisuZawartosci) list.Add(dokument.NumerPelny);
            if (set.DodajNumerZrodlowyDoOpisuZawartosci) list.Add(dokument.NumerZrodlowy);
            if (set.DodajNumerKoncowyDoOpisuZawartosci) list.Add(dokument.NumerKoncowy);
            if (set.DodajNumerOryginaluDoOpisuZawartosci) list.Add(dokument.NumerOryginalu);

            return Laczenie.ZlaczStringi(list, "; ");
        }

        /// <summary>
        /// Each sub-package from the definitions service becomes Liczba identical parcel records,
        /// so a count of zero adds none. Each record gets the weight of a single package, not the
        /// total, and dimensions are passed through Zaokraglanie.WGoreDoCalkowitej.
        /// </summary>
        private static List<RekordPaczkiFedEx> GetPaczkiZDefinicji(DokumentSubiektGT dokument, SubiektGtDoFedExUstawienia set, IZwracajacyPozycjeDokumentuSubiektGt pozycje, PACZKI.DefinicjePaczekSubiektGtUstawienia ustawieniaDefinicji, MapowanieRodzajuOpakowaniaService mapowanieService)
        {
            var list = new List<RekordPaczkiFedEx>();
            var definicjePaczek = new PACZKI.DefinicjePaczekSubiektGtService(ustawieniaDefinicji);
            var podpaczki = definicjePaczek.GetPodpaczki(dokument, pozycje);

            foreach (var podpaczka in podpaczki)
            {
                for (int k = 0; k < podpaczka.Liczba; k++)
                {
                    var paczka = new RekordPaczkiFedEx();
                    paczka.CzyKsztalt = podpaczka.CzyNiestandard;
                    paczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(podpaczka.Dlugosc);
                    paczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(podpaczka.Szerokosc);
                    paczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(podpaczka.Wysokosc);
                    paczka.Waga = podpaczka.WagaPojedynczej;
                    paczka.Rodzaj = set.DomyslnyRodzajPaczki;

                    // The default parcel type from the settings stays unless the sub-package names
                    // a type. In that case the mapping service result for the FedEx interface
                    // replaces it.
                    if (!string.IsNullOrEmpty(podpaczka.Rodzaj))
                    {
                        var rodzaj = (RodzajPaczkiInterfejsuFedEx)mapowanieService.GetTyp<RodzajPaczkiInterfejsuFedEx>(podpaczka.Rodzaj, InterfejsPrzewoznika.FedEx);
                        paczka.Rodzaj = rodzaj.Typ;
                    }

                    list.Add(paczka);
                }
            }

            return list;
        }

        /// <summary>
        /// Always returns exactly one parcel with default dimensions and type. Its weight comes
        /// from the document's positions or from the default weight, in that order. If neither flag
        /// is set, Waga is left as the new record has it.
        /// </summary>
        private static List<RekordPaczkiFedEx> GetPaczki(DokumentSubiektGT dokument, SubiektGtDoFedExUstawienia set)
        {
            var pacz = new RekordPaczkiFedEx();
            pacz.IdListu = 0;
            pacz.NumerPodpaczki = string.Empty;
            pacz.NumerZewnetrzny = string.Empty;
            pacz.CzyKsztalt = set.ZaznaczajKsztalt;
            pacz.Dlugosc = set.DomyslnaDlugosc;
            pacz.Szerokosc = set.DomyslnaSzerokosc;
            pacz.Wysokosc = set.DomyslnaWysokosc;
            pacz.Rodzaj = set.DomyslnyRodzajPaczki;

            if (set.WstawiajWageZDokumentu)
            {
                pacz.Waga = dokument.WagaPozycji;
            }
            else if (set.WstawiajWageDomyslna)
            {
                pacz.Waga = set.DomyslnaWaga;
            }

            return new List<RekordPaczkiFedEx>() { pacz };
        }

        /// <summary>
        /// The recipient is marked as a company only for the main address of a document whose buyer
        /// is not a natural person. The address name fills both Nazwa and Nazwisko, while first
        /// name, number and tax ID are left empty.
        /// </summary>
        private static RekordOdbiorcyFedEx GetOdbiorca(DokumentSubiektGT dokument)
        {
            var odb = new RekordOdbiorcyFedEx();
            var adr = dokument.AdresDostawy;

            if (adr.Typ == TypAdresuSubiektGT.Glowny && !dokument.CzyOsobaFizyczna)
            {
                odb.CzyFirma = true;
            }

            odb.NumerZewnetrzny = dokument.SymbolOdbiorcy;
            odb.Numer = string.Empty;
            odb.Nazwa = adr.Nazwa;
            odb.Nazwisko = adr.Nazwa;
            odb.Imie = string.Empty;
            odb.Nip = string.Empty;
            odb.KodKraju = adr.KodKraju;
            odb.KodPocztowy = adr.KodPocztowy;
            odb.Miasto = adr.Miasto;
            odb.Ulica = adr.Ulica;
            odb.NumerDomu = adr.NumerDomu;
            // A blank house number becomes "." so that the field is never empty.
            if (string.IsNullOrWhiteSpace(odb.NumerDomu)) odb.NumerDomu = ".";
            odb.NumerLokalu = adr.NumerLokalu;
            odb.Telefon = adr.Telefon;
            odb.Email = adr.Email;

            return odb;
        }

        /// <summary>
        /// Unlike the remarks, there is no fixed prefix here, so with no flags set the list passed
        /// for joining is empty.
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektGT dokument, SubiektGtDoFedExUstawienia set)
        {
            var list = new List<string>();

            if(set.DodajNumerDokumentuDoNrZewnetrznego) list.Add(dokument.NumerPelny);
            if(set.DodajNumerZrodlowyDoNrZewnetrznego) list.Add(dokument.NumerZrodlowy);
            if(set.DodajNumerKoncowyDoNrZewnetrznego) list.Add(dokument.NumerKoncowy);
            if(set.DodajNumerOryginaluDoNrZewnetrznego) list.Add(dokument.NumerOryginalu);

            return Laczenie.ZlaczStringi(list, "; ");
        }
    }
}
