/*
 * Converts a full order into a Rhenus waybill in one object initializer, with private helpers each
 * building one part. Addresses fall back from an explicit place to a party's registered address.
 * Notes, insured value, package and weight depend on flags in ZlecenieDoRhenusUstawienia. Loading
 * and delivery dates come from the system clock, not from the order, and each waybill carries
 * exactly one package.
 */
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Linq;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_RHENUS
{
    /// <summary>
    /// Klasa konwertująca zlecenie w postaci <see cref="ZleceniePelne"/> do postaci <see cref="ListRhenus"/>
    /// </summary>
    public class ZlecenieDoRhenus
    {
        /// <summary>
        /// Konwertuje zlecenie w postaci <see cref="ZleceniePelne"/> do postaci <see cref="ListRhenus"/>
        /// </summary>
        /// <param name="zlecenie">Zlecenie do konwersji</param>
        /// <param name="ustawienia">Ustawienia dla konwersji</param>
        /// <returns>List Rhenus</returns>
        public static ListRhenus Konwertuj(ZleceniePelne zlecenie, ZlecenieDoRhenusUstawienia ustawienia)
        {
            // Dates are taken at call time: loading is today and delivery the next calendar day,
            // so a call on Friday gives a Saturday delivery date. Delivery hours are copied from
            // settings as plain strings, and the cash-on-delivery amount comes straight from the
            // order.
            return new ListRhenus
            {
                Pms = zlecenie.GetZrodlo(),
                IdPms = zlecenie.GetIdPms(),
                NumerPms = zlecenie.GetNumerPms(),
                NazwaBazy = zlecenie.GetNazwaBazy(),
                MiejsceZaladunku = GetMiejsceZaldunku(zlecenie),
                Odbiorca = GetOdbiorca(zlecenie),
                MiejsceDostawy = GetMiejsceDostawy(zlecenie),
                DataZaladunku = DateTime.Today,
                DataDostawy = DateTime.Today.AddDays(1),
                GodzinaDostawyOd = ustawienia.DomyslnaGodzinaOd,
                GodzinaDostawyDo = ustawienia.DomyslnaGodzinaDo,
                KwotaPobrania = zlecenie.KwotaPobrania,
                KwotaUbezpieczenia = GetUbezpieczenie(zlecenie, ustawienia),
                Uwagi = GetUwagi(zlecenie, ustawienia),
                LiczbaOpakowanZwrotnych = ustawienia.LiczbaOpakowanZwrotnych,
                Podpaczki = GetPodpaczki(zlecenie, ustawienia),
                MontazWniesienie = ustawienia.MontazWniesienie
            };
        }

        private static AdresRhenus GetMiejsceZaldunku(ZleceniePelne zlecenie)
        {
            // A loading place is used only when it is present and JestWypelnione. Otherwise the
            // ordering party's registered address is used, and Zleceniodawca is not null-checked,
            // so a null there throws.
            if (zlecenie.MiejsceZaladunku != null && zlecenie.MiejsceZaladunku.JestWypelnione)
                return new AdresRhenus
                {
                    Nazwa = zlecenie.MiejsceZaladunku.NazwaFirmy + " " + zlecenie.MiejsceZaladunku.Nazwisko,
                    Kraj = zlecenie.MiejsceZaladunku.Kraj.Kod,
                    KodPocztowy = zlecenie.MiejsceZaladunku.KodPocztowy,
                    Adres = zlecenie.MiejsceZaladunku.GetUlicaDomLokal(),
                    Miasto = zlecenie.MiejsceZaladunku.Miasto,
                    Telefon = zlecenie.MiejsceZaladunku.Telefon,
                    Email = zlecenie.MiejsceZaladunku.Email
                };
            // Nazwa joins the company name and surname with a space, so an empty company name
            // leaves a leading space: "" and "X" give " X".
            return new AdresRhenus
            {
                Nazwa = zlecenie.Zleceniodawca.NazwaFirmy + " " + zlecenie.Zleceniodawca.Nazwisko,
                Kraj = zlecenie.Zleceniodawca.AdresSiedziby.Kraj.Kod,
                KodPocztowy = zlecenie.Zleceniodawca.AdresSiedziby.KodPocztowy,
                Adres = zlecenie.Zleceniodawca.AdresSiedziby.GetUlicaDomLokal(),
                Miasto = zlecenie.Zleceniodawca.AdresSiedziby.Miasto,
                Telefon = zlecenie.Zleceniodawca.Telefon,
                Email = zlecenie.Zleceniodawca.Email
            };
        }

        private static AdresRhenus GetOdbiorca(ZleceniePelne zlecenie)
        {
            // A missing recipient yields an empty address rather than falling back to another
            // party.
            if (zlecenie.Odbiorca == null)
                return new AdresRhenus();
            return new AdresRhenus
            {
                Nazwa = zlecenie.Odbiorca.NazwaFirmy + " " + zlecenie.Odbiorca.Nazwisko,
                Kraj = zlecenie.Odbiorca.AdresSiedziby.Kraj.Kod,
                KodPocztowy = zlecenie.Odbiorca.AdresSiedziby.KodPocztowy,
                Adres = zlecenie.Odbiorca.AdresSiedziby.GetUlicaDomLokal(),
                Miasto = zlecenie.Odbiorca.AdresSiedziby.Miasto,
                Telefon = zlecenie.Odbiorca.Telefon,
                Email = zlecenie.Odbiorca.Email
            };
        }
        private static AdresRhenus GetMiejsceDostawy(ZleceniePelne zlecenie)
        {
            // Fallback order is a filled delivery place, then the recipient's registered address,
            // then an empty address. Unlike loading, this never uses the ordering party.
            if (zlecenie.MiejsceDostawy != null && zlecenie.MiejsceDostawy.JestWypelnione)
                return new AdresRhenus
                {
                    Nazwa = zlecenie.MiejsceDostawy.NazwaFirmy + " " + zlecenie.MiejsceDostawy.Nazwisko,
                    Kraj = zlecenie.MiejsceDostawy.Kraj.Kod,
                    KodPocztowy = zlecenie.MiejsceDostawy.KodPocztowy,
                    Adres = zlecenie.MiejsceDostawy.GetUlicaDomLokal(),
                    Miasto = zlecenie.MiejsceDostawy.Miasto,
                    Telefon = zlecenie.MiejsceDostawy.Telefon,
                    Email = zlecenie.MiejsceDostawy.Email
                };
            if (zlecenie.Odbiorca != null)
                return new AdresRhenus
                {
                    Nazwa = zlecenie.Odbiorca.NazwaFirmy + " " + zlecenie.Odbiorca.Nazwisko,
                    Kraj = zlecenie.Odbiorca.AdresSiedziby.Kraj.Kod,
                    KodPocztowy = zlecenie.Odbiorca.AdresSiedziby.KodPocztowy,
                    Adres = zlecenie.Odbiorca.AdresSiedziby.GetUlicaDomLokal(),
                    Miasto = zlecenie.Odbiorca.AdresSiedziby.Miasto,
                    Telefon = zlecenie.Odbiorca.Telefon,
                    Email = zlecenie.Odbiorca.Email
                };
            return new AdresRhenus();
        }

        private static string GetUwagi(ZleceniePelne zlecenie, ZlecenieDoRhenusUstawienia ustawienia)
        {
            var uwagi = new System.Collections.Generic.List<string>();
            // Parts are collected in a fixed order: full order number, NumerZewnetrzny, then fixed
            // notes.
            if (ustawienia.DodajNumerZleceniaDoUwag)
                uwagi.Add(zlecenie.NumerPelny);
            // The internal-number flag adds NumerZewnetrzny to the notes.
            if (ustawienia.DodajNumerWewnetrznyDoUwag)
                uwagi.Add(zlecenie.NumerZewnetrzny);
            // Blank or whitespace-only fixed notes are skipped.
            if (!string.IsNullOrWhiteSpace(ustawienia.StaleUwagi))
                uwagi.Add(ustawienia.StaleUwagi);
            // The collected parts go to ZlaczStringi with "; " as the separator. With no flags set
            // and no fixed notes, the list is empty.
            return Laczenie.ZlaczStringi(uwagi, "; ");
        }

        private static decimal GetUbezpieczenie(ZleceniePelne zlecenie, ZlecenieDoRhenusUstawienia ustawienia)
        {
            // With the flag set, insurance is the sum of gross item prices, so items at 100 and 50
            // give 150. Otherwise the fixed default from settings is used.
            if (ustawienia.UbezpieczenieZWartosci)
                return zlecenie.Pozycje.Sum(x => x.CenaBrutto);
            return ustawienia.DomyslneUbezpieczenie;
        }

        private static System.Collections.Generic.List<PodpaczkaRhenus> GetPodpaczki(ZleceniePelne zlecenie,
            ZlecenieDoRhenusUstawienia ustawienia)
        {
            var result = new System.Collections.Generic.List<PodpaczkaRhenus>();
            // A single package is built from settings defaults: ID 0, quantity 1, the configured
            // packaging and dimensions, and an empty product name. Weight is the sum of item
            // weights when WagaZDokumentu is set, so 2.5 and 1.5 give 4; otherwise it is
            // DomyslnaWaga. Item dimensions never feed in.
            var podpaczka = new PodpaczkaRhenus
            {
                ID = 0,
                Opakowanie = ustawienia.DomyslneOpakowanie,
                Ilosc = 1,
                Szerokosc = ustawienia.DomyslnaSzerokosc,
                Dlugosc = ustawienia.DomyslnaDlugosc,
                Wysokosc = ustawienia.DomyslnaWysokosc,
                NazwaProduktu = "",
                Waga = (ustawienia.WagaZDokumentu) ? zlecenie.Pozycje.Sum(x => x.Waga) : ustawienia.DomyslnaWaga
            };

            result.Add(podpaczka);
            return result;
        }
    }
}
