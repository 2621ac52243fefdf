/*
 * Builds Olza shipment models from OlzaList rows. ZBazy returns a plain ListOlza; ZWyszukiwania
 * returns a WyswietlanyListOlza that also carries general shipment data from a List row. Both
 * paths share UzupelnijWspolne, which fills anything implementing IWspolneDaneOlza. It builds the
 * sender, recipient and carrier as separate objects, passes flags through FirebirdBool.Bool and
 * turns nullable amounts into 0. ZWyszukiwania then adds the List row's data through
 * DaneNadaniaKonwerter.Uzupelnij.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    internal static class ListOlzaKonwerter
    {

        public static ListOlza ZBazy(OlzaList rekord)
        {
            var result = new ListOlza();
            UzupelnijWspolne(result, rekord);
            return result;
        }

        /// <summary>
        /// Overwrites every shared field on the target. The shipment type is cast straight from the
        /// stored number with no range check.
        /// </summary>
        private static void UzupelnijWspolne(IWspolneDaneOlza list, OlzaList rekord)
        {
            list.TypPrzesylki = (TypPrzesylkiOlza)rekord.Typ;
            list.Nadawca = GetNadawca(rekord);
            list.Odbiorca = GetOdbiorca(rekord);
            list.Przewoznik = GetPrzewoznik(rekord);
            list.SaturdaySat = FirebirdBool.Bool(rekord.Sat);
            list.PaczkaGabarytowaCsp = FirebirdBool.Bool(rekord.Gabarytowa);
            // AwizacjaSm2 is copied as stored, not passed through FirebirdBool.Bool like the flags
            // around it.
            list.AwizacjaSm2 = rekord.AwizacjaSm2;
            list.ExpressT12 = FirebirdBool.Bool(rekord.ExpressT12);
            list.ExchangeXS = FirebirdBool.Bool(rekord.ExchangeXS);
            list.Delivery12S12 = FirebirdBool.Bool(rekord.DeliveryS12);
            list.Delivery10S10 = FirebirdBool.Bool(rekord.DeliveryS10);
            list.PalletDelivery = FirebirdBool.Bool(rekord.Paletowa);
            // Missing insurance and cash-on-delivery amounts become 0, so a zero here cannot be
            // told apart from a null column.
            list.Ubezpieczenie = rekord.Ubezpieczenie ?? 0;
            list.KwotaPobrania = rekord.Pobranie ?? 0;
            list.ReferencjaPobrania = rekord.PobranieRef;
            list.NumerReferencyjny = rekord.ApiRef;
            list.WagaPaczek = rekord.WagaPaczek;
            list.LiczbaPaczek = rekord.IlPaczek;
            list.OpisPrzesylki = rekord.Opis;
            list.IdOlza = rekord.IdOlza;
            list.IdPrzewoznika = rekord.IdPrzewoznika;
        }

        private static SposobDostawyOlzaLogistic GetPrzewoznik(OlzaList rekord)
        {
            return new SposobDostawyOlzaLogistic
            {
                Id = rekord.IdPrzewPP,
                Kod = rekord.KodPrzewPP,
                Nazwa = rekord.NazwaPrzewPP
            };
        }

        /// <summary>
        /// ZwrotDoMagazynu is the only converted field here; every other recipient column is copied
        /// unchanged.
        /// </summary>
        private static OdbiorcaOlza GetOdbiorca(OlzaList rekord)
        {
            return new OdbiorcaOlza
            {
                Imie = rekord.OdbImie,
                Nazwisko = rekord.OdbNazwisko,
                OsobaKontaktowa = rekord.OdbOsKontakt,
                Email = rekord.OdbEmail,
                Telefon = rekord.OdbTelefon,
                Adres = rekord.OdbAdres,
                Miasto = rekord.OdbMiasto,
                KodKraju = rekord.OdbKraj,
                KodPocztowy = rekord.OdbKodPocztowy,
                KodPunktu = rekord.OdbIdPunktu,
                Region = rekord.OdbRegion,
                ZwrotDoMagazynu = FirebirdBool.Bool(rekord.ZwrotDoMag)
            };
        }

        private static NadawcaOlza GetNadawca(OlzaList rekord)
        {
            return new NadawcaOlza
            {
                IdNadawcy = rekord.NadId,
                Nazwa = rekord.NadNazwa,
                OsobaKontaktowa = rekord.NadOsKontakt,
                Email = rekord.NadEmail,
                Telefon = rekord.NadTelefon,
                Region = rekord.NadRegion,
                Adres = rekord.NadAdres,
                Miasto = rekord.NadMiasto,
                KodKraju = rekord.NadKraj,
                KodPocztowy = rekord.NadKodPocztowy,
                KodPunktu = rekord.NadIdPunktu
            };
        }

        public static WyswietlanyListOlza ZWyszukiwania(List lp, OlzaList olza)
        {
            var result = new WyswietlanyListOlza();
            UzupelnijWspolne(result, olza);
            // A DaneNadania local is needed because a ref argument must be a variable of exactly
            // the parameter's type. The method returns result, not dane, so the caller sees only
            // changes Uzupelnij makes to the shared object, never an object it assigns to dane.
            DaneNadania dane = result;
            DaneNadaniaKonwerter.Uzupelnij(ref dane, lp);
            return result;
        }
    }
}
