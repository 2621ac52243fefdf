/*
 * Rebuilds a Packeta shipment from its database row and its goods rows. NaList fills the shared
 * fields through Uzupelni, which works on any IWspolneDanePacketa. It then converts each
 * PacketaTowar with Towar and appends the result to the shipment's Towary collection, keeping the
 * order given. The recipient and the parcel dimensions become their own nested objects.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using System.Collections.Generic;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class ListPacketaKonwerter
    {
        /// <summary>
        /// towary is enumerated directly with no null check. A shipment without goods needs an
        /// empty list, which leaves Towary as ListPacketa created it.
        /// </summary>
        public static ListPacketa NaList(PacketaList list, List<PacketaTowar> towary)
        {
            var packeta = new ListPacketa();
            Uzupelni(packeta, list);
            foreach (var towar in towary)
            {
                var nowy = Towar(towar);
                packeta.Towary.Add(nowy);
            }
            return packeta;
        }

        /// <summary>
        /// Copies one goods row field by field. The two yes/no columns go through
        /// FirebirdBool.Bool; the other values are copied unchanged.
        /// </summary>
        private static TowarPacketa Towar(PacketaTowar rekord)
        {
            var result = new TowarPacketa();
            result.Waluta = rekord.Waluta;
            result.KrajPochodzenia = rekord.Kraj;
            result.Ean = rekord.Waluta;
            result.KodProduktu = rekord.KodProduktu;
            result.DataFaktury = rekord.DataFV;
            result.NumerFaktury = rekord.NumerFV;
            result.CzyKsiazkaLubJedzenie = FirebirdBool.Bool(rekord.CzyKsiazkaJedzenie);
            result.CzyZwiazekLotny = FirebirdBool.Bool(rekord.CzyZwLotny);
            result.Ean = rekord.Ean;
            result.Nazwa = rekord.Nazwa;
            result.NazwaEn = rekord.NazwaEn;
            result.Liczba = rekord.Liczba;
            result.Wartosc = rekord.Wartosc;
            result.WartoscEUR = rekord.WartoscEUR;
            result.Waga = rekord.Waga;
            return result;
        }
        
        
        /// <summary>
        /// Takes the interface, so any model sharing the Packeta fields can be filled. Each call
        /// overwrites those fields and replaces Wymiary with a new object.
        /// </summary>
        public static void Uzupelni(IWspolneDanePacketa nowy, PacketaList rekord)
        {
            nowy.IdPaczki = rekord.IdPaczki;
            nowy.NumerZamowienia = rekord.NumerZamowienia;
            nowy.Odbiorca = Odbiorca(rekord);
            nowy.Waluta = rekord.Waluta;
            nowy.KwotaPobrania = rekord.Pobranie;
            nowy.Wartosc = rekord.Wartosc;
            nowy.Waga = rekord.Waga;
            // Planned delivery is tested by direct equality with FirebirdBool.TRUE rather than
            // through FirebirdBool.Bool, so only that exact stored value gives true.
            nowy.CzyPlanowaneDoreczenie = (rekord.CzyPlanDor == FirebirdBool.TRUE);
            nowy.PlanowaneDoreczenie = rekord.PlanDor;
            nowy.NazwaSklepu = rekord.NadSklep;
            nowy.CzyDlaDoroslych = FirebirdBool.Bool(rekord.CzyDlaDoroslych);
            nowy.Uwagi = rekord.Uwagi;
            nowy.UslugiDodatkowe = rekord.UslDodatkowe;
            nowy.KodKreskowyKlienta = rekord.KodKreskowyKlienta;
            nowy.KodPunktuOdbioru = rekord.PunktOdbioru;
            // A new Wymiary is created on every call, before its three sides are set, so any
            // dimensions object the model held before is replaced, not edited.
            nowy.Wymiary = new Wymiary();
            nowy.Wymiary.Dlugosc = rekord.Dlugosc;
            nowy.Wymiary.Szerokosc = rekord.Szerokosc;
            nowy.Wymiary.Wysokosc = rekord.Wysokosc;
            nowy.AtrybutKosztDostawy = rekord.AtrKosztDost;
            nowy.AtrybutKoszDostawyEUR = rekord.AtrKosztDostEUR;
            nowy.NumerTrackingu = rekord.NumerTracking;
            nowy.UrlTrackingu = rekord.UrlTracking;
            nowy.IdZewnetrznegoKuriera = rekord.IdListuKuriera;
        }

        /// <summary>
        /// Builds the recipient from the Odb* columns only; each value is copied as stored.
        /// </summary>
        private static KontrahentPacketa Odbiorca(PacketaList rekord)
        {
            return new KontrahentPacketa
            {
                Nazwisko = rekord.OdbNazwisko,
                Nazwa = rekord.OdbNazwa,
                NazwaFirmy = rekord.OdbFirma,
                Email = rekord.OdbEmail,
                Telefon = rekord.OdbTelefon,
                Ulica = rekord.OdbUlica,
                NumerDomu = rekord.OdbNumerDomu,
                Miasto = rekord.OdbMiasto,
                Region = rekord.OdbRegion,
                KodPocztowy = rekord.OdbKodPocztowy,
                KodKraju = rekord.OdbKraj
            };
        }
    }
}
