/*
 * Rebuilds a Polkurier shipment model from its database row and package rows. NaList creates a
 * ListPolkurier, fills the shipment-level data with UzupelnijWspolne and attaches the packages
 * mapped by GetPaczki. UzupelnijWspolne groups flat columns into nested objects: code/name pairs,
 * sender and recipient addresses, cash-on-delivery details and pickup details. Each nested object
 * is created fresh before its fields are set. No state is kept between calls.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using System.Collections.Generic;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public static class ListPolkurierKonwerter
    {
        /// <summary>
        /// Package rows are supplied by the caller and copied as given; their IdList values are not
        /// compared with the list row.
        /// </summary>
        public static ListPolkurier NaList(PolkurierList list, List<PolkurierPaczka> paczki)
        {
            ListPolkurier zwracany = new ListPolkurier();
            UzupelnijWspolne(zwracany, list);
            zwracany.Paczki = GetPaczki(paczki);
            return zwracany;
        }

        /// <summary>
        /// Produces one PaczkaPolkurier per row, preserving order. An empty list yields an empty
        /// result and a null list throws at the foreach.
        /// </summary>
        private static List<PaczkaPolkurier> GetPaczki(List<PolkurierPaczka> paczki)
        {
            List<PaczkaPolkurier> zwracane = new List<PaczkaPolkurier>();
            foreach (PolkurierPaczka zBazy in paczki)
            {
                PaczkaPolkurier nowa = new PaczkaPolkurier();
                nowa.Id = (int)zBazy.Id;
                nowa.IdListu = (int)zBazy.IdList;
                // Weight and dimensions are copied as stored, with no default applied, unlike the
                // amounts in UzupelnijWspolne that use GetValueOrDefault.
                nowa.Waga = zBazy.Waga;
                nowa.Dlugosc = zBazy.Dlugosc;
                nowa.Wysokosc = zBazy.Wysokosc;
                nowa.Szerokosc = zBazy.Szerokosc;
                nowa.Typ = (TypPaczkiPolkurier)(int)zBazy.Typ;
                // Liczba is narrowed to int with an explicit cast.
                nowa.Liczba = (int)zBazy.Liczba;
                zwracane.Add(nowa);
            }
            return zwracane;
        }

        public static void UzupelnijWspolne(IWspolneDanePolkurier zwracanyList, PolkurierList zBazy)
        {
            // Each KodNazwa pairs a code column with its matching name column, for example TypKod
            // with TypNazwa.
            zwracanyList.TypPrzesylki = new KodNazwa(zBazy.TypKod, zBazy.TypNazwa);
            zwracanyList.Przewoznik = new KodNazwa(zBazy.PrzewoznikKod, zBazy.PrzewoznikNazwa);
            zwracanyList.Usluga = new KodNazwa(zBazy.UslugaKod, zBazy.UslugaNazwa);
            zwracanyList.UrlTrackingu = zBazy.UrlTracking;
            zwracanyList.CenaNetto = zBazy.CenaNetto.GetValueOrDefault();
            zwracanyList.CenaBrutto = zBazy.CenaBrutto.GetValueOrDefault();
            zwracanyList.NumerZamowienia = zBazy.NrZamowienia;
            // Nadawca, Odbiorca, Pobranie and Podjecie are each replaced by a new instance before
            // their fields are filled, so nothing from an earlier value on the target survives.
            zwracanyList.Nadawca = new AdresPolkurier();
            zwracanyList.Nadawca.NazwaFirmy = zBazy.NadFirma;
            zwracanyList.Nadawca.Osoba = zBazy.NadOsoba;
            zwracanyList.Nadawca.Email = zBazy.NadEmail;
            zwracanyList.Nadawca.Telefon = zBazy.NadTelefon;
            zwracanyList.Nadawca.KodKraju = zBazy.NadKraj;
            zwracanyList.Nadawca.KodPocztowy = zBazy.NadKodPocztowy;
            zwracanyList.Nadawca.Miasto = zBazy.NadMiasto;
            zwracanyList.Nadawca.Ulica = zBazy.NadUlica;
            zwracanyList.Nadawca.NumerDomu = zBazy.NadDom;
            zwracanyList.Nadawca.NumerLokalu = zBazy.NadLokal;
            zwracanyList.Nadawca.KodPunktu = zBazy.NadPunkt;
            zwracanyList.Odbiorca = new AdresPolkurier();
            zwracanyList.Odbiorca.NazwaFirmy = zBazy.OdbFirma;
            zwracanyList.Odbiorca.Osoba = zBazy.OdbOsoba;
            zwracanyList.Odbiorca.Email = zBazy.OdbEmail;
            zwracanyList.Odbiorca.Telefon = zBazy.OdbTelefon;
            zwracanyList.Odbiorca.KodKraju = zBazy.OdbKraj;
            zwracanyList.Odbiorca.KodPocztowy = zBazy.OdbKodPocztowy;
            zwracanyList.Odbiorca.Miasto = zBazy.OdbMiasto;
            zwracanyList.Odbiorca.Ulica = zBazy.OdbUlica;
            zwracanyList.Odbiorca.NumerDomu = zBazy.OdbDom;
            zwracanyList.Odbiorca.NumerLokalu = zBazy.OdbLokal;
            zwracanyList.Odbiorca.KodPunktu = zBazy.OdbPunkt;
            zwracanyList.Pobranie = new PobraniePolkurier();
            zwracanyList.Pobranie.Kwota = zBazy.Pobranie;
            // A null cash-on-delivery type or return type becomes enum value 0. A non-null number
            // is cast without checking that it names a defined member.
            zwracanyList.Pobranie.Typ = (TypPobraniaPolkurier)(zBazy.PobranieTyp != null ? zBazy.PobranieTyp.Value : 0);
            zwracanyList.Pobranie.NumerKonta = zBazy.PobranieKonto;
            zwracanyList.Pobranie.TypZwrotu = (TypZwrotuPobraniaPolkurier)(zBazy.PobranieZwrot != null ? zBazy.PobranieZwrot.Value : 0);
            zwracanyList.Ubezpieczenie = zBazy.Ubezpieczenie;
            // Flag columns pass through FirebirdBool.Bool to become bool.
            zwracanyList.DokumentyZwrotne = FirebirdBool.Bool(zBazy.Rod);
            zwracanyList.PodjazdKurieraZEtykieta = FirebirdBool.Bool(zBazy.CourierLabel);
            zwracanyList.DostawaWeekendowa = FirebirdBool.Bool(zBazy.Weekend);
            zwracanyList.CzyNadanieWlasne = FirebirdBool.Bool(zBazy.NadanieWlasne);
            zwracanyList.Podjecie = new PodjeciePolkurier();
            // A missing pickup date becomes DateTime.MinValue; the hour bounds below are copied as
            // stored.
            zwracanyList.Podjecie.Data = zBazy.PodjecieData != null ? zBazy.PodjecieData.Value : System.DateTime.MinValue;
            zwracanyList.Podjecie.GodzinaOd = zBazy.PodjecieGodzOd;
            zwracanyList.Podjecie.GodzinaDo = zBazy.PodjecieGodzDo;
        }
    }
}
