/*
 * Converts one Sello parcel record into a single Pekaes shipment list. Sender, contact and
 * location data come from the Pekaes account, fixed defaults come from the conversion settings,
 * and recipient, reference, value, notifications, remarks and the package line come from the
 * parcel. Konwertuj assembles the result and hands each part to a private helper; the helpers keep
 * no shared state and can run in any order. Only the remarks step also uses the settings store, to
 * reach an optional content-description generator.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.COMON;

namespace DorvaTor.SELLO.DO_PEKAES {
    /// <summary>
    /// Stateless static converter, so concurrent calls share nothing but the objects passed in.
    /// </summary>
    public static class SelloDoPekaes {

        /// <summary>
        /// Payer type is always the sender, whatever the parcel holds. Pickup is set for today and
        /// delivery is suggested for tomorrow, relative to the machine clock at call time.
        /// </summary>
        public static ListPekaes Konwertuj(RekordPaczkiSello paczka, SelloDoPekaesUstawienia ustawienia, KontoPekaes konto, IBazaUstawien bazaUstawien) {
            
            ListPekaes wynik = new ListPekaes();
            wynik.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.DataImportu, konto);

            wynik.MetodaEksportu = MetodaEksportuEnum.Pekaes;
            wynik.KontaktNadawcy = konto.KontaktNadawcy;
            wynik.InnyAdresNadania = konto.InneDaneNadawcy;
            wynik.Nadawca = konto.DaneNadawcy;
            wynik.Lokalizacja = konto.DomyslnaLokalizacja;
            wynik.Odbiorca = GetOdbiorca(paczka , ustawienia.DomyslnyKodKrajuOdbiorcy);
            wynik.Referencja = GetReferencja(paczka , ustawienia);
            wynik.Kategoria = ustawienia.DomyslnaKategoria;
            wynik.KwotaPobrania = paczka.KwotaPobrania;
            wynik.DeklarowanaWartosc = GetWartosc(paczka , ustawienia);
            wynik.Platnik = new PlatnikPekaes();
            wynik.TypPlatnika = TypPlatnikaPekaes.Nadawca;
            wynik.Doreczenie = new DaneDoreczeniaPekaes();
            wynik.Doreczenie.SugerowanaData = DateTime.Today.AddDays(1);
            // The tomorrow date is filled in but marked inactive, and the 00:00–00:00 window
            // leaves the delivery hours empty in effect.
            wynik.Doreczenie.SugerowanaDataAktywna = false;
            wynik.Doreczenie.GodzinaOd = "00:00";
            wynik.Doreczenie.GodzinaDo = "00:00";
            wynik.Doreczenie.OdbiorWTerminalu = false;

            wynik.Podjecie = new DanePodjeciaPekaes();
            wynik.Podjecie.SugerowanaData = DateTime.Today;
            // Pickup hours and terminal drop-off are copied from settings unchanged, so their
            // format is whatever the settings hold.
            wynik.Podjecie.GodzinaOd = ustawienia.GodzinaOdPodjecia;
            wynik.Podjecie.GodzinaDo = ustawienia.GodzinaDoPodjecia;
            wynik.Podjecie.DowozDoTerminala = ustawienia.DowozDoTerminala;

            wynik.Uslugi = GetUslugi(paczka, ustawienia);
            wynik.Uwagi = GetUwagi(paczka, ustawienia , bazaUstawien);
            wynik.Podpaczki = GetPodpaczki(paczka, ustawienia);
            return wynik;
        }

        /// <summary>
        /// Always returns exactly one package line with a count of one. Weight is taken from the
        /// parcel when that flag is set, else from the default weight when that flag is set; with
        /// neither, Waga keeps its initial value. Dimensions, volume, returnable packages and
        /// pallet places always come from settings.
        /// </summary>
        private static List<PodpaczkaPekaes> GetPodpaczki(RekordPaczkiSello paczka, SelloDoPekaesUstawienia ustawienia) {
            PodpaczkaPekaes pod = new PodpaczkaPekaes();
            pod.LiczbaOpakowan = 1;
            pod.SymbolOpakowania = ustawienia.DomyslnySymbolOpakowania;

            if (ustawienia.WstawiajWageZPaczki) {
                pod.Waga = paczka.WagaTowaru;
            }
            else if(ustawienia.WstawiajDomyslnaWage) {
                pod.Waga = ustawienia.DomyslnaWaga;
            }
            pod.Dlugosc = ustawienia.DomyslnaDlugosc;
            pod.Szerokosc = ustawienia.DomyslnaSzerokosc;
            pod.Wysokosc = ustawienia.DomyslnaWysokosc;
            pod.Objetosc = ustawienia.DomyslnaObjetosc;
            pod.LiczbaOpakowanZwrotnych = ustawienia.DomyslnaIloscOpakowanZwrotnych;
            pod.IloscMiejscaPaletowego = ustawienia.DomyslnaIloscMiejsca;
            // Runs last, once every size, weight and count field it could read has been assigned.
            pod.PrzeliczWartosciCalkowite();


            return new List<PodpaczkaPekaes>() { pod };
        }

        /// <summary>
        /// When the description flag is set and the feature switch allows it, the generated
        /// description replaces every other remark. Otherwise the enabled items are appended in
        /// fixed order (fixed text, parcel symbol, receipt number, nick, auction number, auction
        /// title, product symbols) and joined with " ;".
        /// </summary>
        private static string GetUwagi(RekordPaczkiSello paczka, SelloDoPekaesUstawienia set , IBazaUstawien bazaUstawien) {

            if(set.UwagiZOpisuDlaModulu && AdminPrefs.Instance.FunkcjeWWersjach.SelloGenerowanieOpisuZawartosci) {
                return GenerowanieOpisuZawartosciFactory.Get(bazaUstawien).Konwertuj(paczka);
            }

            List<string> wynik = new List<string>();
            // Only the fixed text is checked for blank; the other enabled items are added even
            // when empty.
            if (!string.IsNullOrWhiteSpace(set.StalaTrescUwag)) wynik.Add(set.StalaTrescUwag);
            if (set.DodajSymbolPaczkiDoUwag) wynik.Add(paczka.SymbolPaczki);
            if (set.DodajNumerKoncowyDoUwag) wynik.Add(paczka.NumerParagonu);
            if (set.DodajNickDoUwag) wynik.Add(paczka.NickKupujacego);

            if (set.DodajNumerAukcjiDoUwag) wynik.Add(paczka.NumerAukcji);
            if (set.DodajTytulAukcjiDoUwag) wynik.Add(paczka.TytulAukcji);
            // Product symbols are first joined with ";" inside this one item, so that separator
            // differs from the " ;" between items.
            if (set.DodajSymboleTowarowDoUwag) wynik.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary , ";"));


            return Laczenie.ZlaczStringi(wynik , " ;");
        }

        /// <summary>
        /// Adds up to four notifications. Email entries need a non-blank recipient email, and SMS
        /// entries need a non-blank phone. When both the on-acceptance and on-release flags are on,
        /// two separate entries of the same type are added, e.g. two EMAIL entries with the same
        /// address, one per event.
        /// </summary>
        private static UslugiPekaes GetUslugi(RekordPaczkiSello paczka, SelloDoPekaesUstawienia ustawienia) {
            AdresSello adres = paczka.GetAdresOdbiorcy();
            UslugiPekaes wynik = new UslugiPekaes();
            if(ustawienia.PowiadomienieEmailOdbiorcyOPrzyjeciu && !string.IsNullOrWhiteSpace(adres.Email)) {
                wynik.PowiadomienieEmail = true;
                wynik.Powiadomienia.Add(new PowiadomieniePekaes() { Typ = TypPowiadomieniaPekaes.EMAIL, Wartosc = adres.Email, PowiadomienieOPrzyjeciu = true});
            }
            if (ustawienia.PowiadomienieEmailOdbiorcyOWydaniu && !string.IsNullOrWhiteSpace(adres.Email)) {
                wynik.PowiadomienieEmail = true;
                wynik.Powiadomienia.Add(new PowiadomieniePekaes() { Typ = TypPowiadomieniaPekaes.EMAIL, Wartosc = adres.Email, PowiadomienieOWydaniu = true });
            }
            if (ustawienia.PowiadomienieSmsOdbiorcyOPrzyjeciu && !string.IsNullOrWhiteSpace(paczka.GetTelefon())) {
                wynik.PowiadomienieSms = true;
                wynik.Powiadomienia.Add(new PowiadomieniePekaes() { Typ = TypPowiadomieniaPekaes.SMS, Wartosc = paczka.GetTelefon(), PowiadomienieOPrzyjeciu = true });
            }
            if (ustawienia.PowiadomienieSmsOdbiorcyOWydaniu && !string.IsNullOrWhiteSpace(paczka.GetTelefon())) {
                wynik.PowiadomienieSms = true;
                wynik.Powiadomienia.Add(new PowiadomieniePekaes() { Typ = TypPowiadomieniaPekaes.SMS, Wartosc = paczka.GetTelefon(), PowiadomienieOWydaniu = true });
            }
            // The carry-in, drive-in and return-document services are copied straight from
            // settings, without any check on the parcel.
            wynik.Wniesienie = ustawienia.UstawiajWniesienie;
            wynik.Wwiezienie = ustawienia.UstawiajWwiezienie;
            wynik.DokumentyZwrotne = ustawienia.UstawiajDokumentyZwrotne;

            return wynik;
        }

        /// <summary>
        /// Starts at 0, then takes the transaction value or the default value, with the transaction
        /// value winning when both flags are set. It can then be raised to the cash-on-delivery
        /// amount, e.g. a value of 80 with COD 120 gives 120, while COD 50 leaves 80.
        /// </summary>
        private static decimal GetWartosc(RekordPaczkiSello paczka, SelloDoPekaesUstawienia set) {
            decimal wynik = 0;
            if (set.WartoscZWartosciTransakcji) wynik = paczka.WartoscTransakcji;
            else if (set.WstawiajWartoscDomyslna) wynik = set.DomyslnaWartosc;

            if (set.ZwiekszajWartoscDoKwotyPobrania && paczka.KwotaPobrania > wynik) wynik = paczka.KwotaPobrania;
            return wynik;
        }

        /// <summary>
        /// Reference type comes from settings. The enabled items are gathered in the same order as
        /// in the remarks but joined with "; ", not " ;".
        /// </summary>
        private static ReferencjaPekaes GetReferencja(RekordPaczkiSello paczka, SelloDoPekaesUstawienia set) {
            ReferencjaPekaes wynik = new ReferencjaPekaes() { Typ = set.DomyslnyTypReferencji };
            List<string> refs = new List<string>();
            
            if(set.DodajSymbolPaczkiDoReferencji) refs.Add(paczka.SymbolPaczki);
            if (set.DodajNumerKoncowyDoReferencji) refs.Add(paczka.NumerParagonu);
            if (set.DodajNickDoReferencji) refs.Add(paczka.NickKupujacego);           

            if (set.DodajNumerAukcjiDoReferencji) refs.Add(paczka.NumerAukcji);
            if (set.DodajTytulAukcjiDoReferencji) refs.Add(paczka.TytulAukcji);
            if (set.DodajSymboleTowarowDoReferencji) refs.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary , ";"));
           

            wynik.Numer = Laczenie.ZlaczStringi(refs, "; ");
            return wynik;
        }

        /// <summary>
        /// Recipient symbol is the buyer nick. The name is "company person" when a company exists,
        /// otherwise just the person's name.
        /// </summary>
        private static KontrahentPekaes GetOdbiorca(RekordPaczkiSello paczka, string domyslnyKodKraju) {
            AdresSello adres = paczka.GetAdresOdbiorcy();
            KontrahentPekaes wynik = new KontrahentPekaes();
            wynik.Symbol = paczka.NickKupujacego;

            if(!string.IsNullOrWhiteSpace(adres.Firma)) {
                wynik.Nazwa = adres.Firma;
                if (!string.IsNullOrWhiteSpace(adres.NazwiskoImie))
                    wynik.Nazwa = wynik.Nazwa + " " + adres.NazwiskoImie;
            }
            else {
                wynik.Nazwa = adres.NazwiskoImie;
            }

            // Exact, case-sensitive matches: "Polska" or "PL" give "PL", a blank value gives the
            // settings default, and anything else such as "DE" or "Niemcy" is passed on unchanged.
            if (adres.Panstwo == "Polska") wynik.KodKraju = "PL";
            else if(adres.Panstwo == "PL") wynik.KodKraju = "PL";
            else if(string.IsNullOrWhiteSpace(adres.Panstwo)) wynik.KodKraju = domyslnyKodKraju;
            else wynik.KodKraju = adres.Panstwo;
            

            wynik.KodPocztowy = adres.KodPocztowy;
            wynik.Miasto = adres.Miasto;
            // The whole combined address goes into the street field, and house and flat numbers
            // are left empty.
            wynik.Ulica = adres.GetPolaczoneAdresy();
            wynik.NumerDomu = string.Empty;
            wynik.NumerLokalu = string.Empty;
            wynik.Email = adres.Email;
            wynik.Telefon = adres.Telefon;
            // The contact person is always the personal name, even when the name field starts with
            // the company.
            wynik.OsKontaktowa = adres.NazwiskoImie;

            return wynik;
        }

    }
}
