/*
 * Fills Czech Logistic list objects from a stored CzechLogisticList row in three separate methods.
 * The first writes shared shipment data through the ICzechLogisticWspolneDane interface. The
 * second puts courier code, name and type on the display model. The third builds a delivery method
 * from those same courier columns on the full list. Each writes into an object the caller created
 * and returns nothing, and none calls another.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    class ListCzechLogisticKonwerter
    {
        public static void Uzupelni(ICzechLogisticWspolneDane list, CzechLogisticList rekord)
        {
            list.NumerZbioru = rekord.NumerZbioru;
            // Parcel kind goes through int with no range check, so an unknown stored number
            // becomes an undefined enum value.
            list.TypPaczki = (TypPaczkiCzechLogistic)(int)rekord.RodzajPaczek;
            list.LiczbaPaczek = rekord.LiczbaPaczek;
            list.NumerReferencyjny = rekord.NumerReferencyjny;
            list.DokumentWz = rekord.DokumentWZ;
            list.NumerZewnetrzny = rekord.NumerZewnetrzny;
            list.Waga = rekord.Waga;
            list.KwotaPobrania = rekord.COD;
            list.KwotaUbezpieczenia = rekord.Ubezpieczenie;
            list.IdPunktuNadania = rekord.IdPktNadania;

            list.IdBiuraOdbioru = rekord.IdBiuro;
            list.IdPunktuGeis = rekord.IdPktGeis;
            // The recipient is replaced by a new object on every call, even when all recipient
            // columns are null.
            list.Odbiorca = new OdbiorcaCzechLogistic
            {
                Nazwa = rekord.OdbNazwa,
                Telefon = rekord.OdbTelefon,
                Email = rekord.OdbEmail,
                KodKraju = rekord.OdbKraj,
                KodPocztowy = rekord.OdbKodPocztowy,
                Region = rekord.OdbRegion,
                Miasto = rekord.OdbMiasto,
                Ulica = rekord.OdbUlica,
                NumerDomu = rekord.OdbNumerDomu,
            };
        }

        public static void UzupelnijDaneWyswietlanego(WyswietlanyListCzechLogistic nowy, CzechLogisticList rekord)
        {
            nowy.KodKuriera = rekord.KodKuriera;
            nowy.NazwaKuriera = rekord.NazwaKuriera;
            nowy.Typ = rekord.Typ;
        }

        public static void UzupenlijListu(ListCzechLogistic nowy, CzechLogisticList rekord)
        {
            // Id is set to an empty string, not null.
            nowy.SposobDostawy = new SposobDostawyCzechLogistic()
            {
                Id = string.Empty,
                Kod = rekord.KodKuriera,
                Nazwa = rekord.NazwaKuriera,
                Typ = rekord.Typ
            };
        }
    }
}
