/*
 * Maps a PostIntList database row and its PostIntTowar rows into the POST_INT model. Uzupelnij
 * copies the shipment fields into any IListPostIntWspolneDane. It builds the sender and recipient,
 * each with its own AdresPostInt read from Nad- or Odb-prefixed columns. Item rows are converted
 * separately by GetPozycje; Uzupelnij does not read them.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class ListPostIntKonwerter
    {
        /// <summary>
        /// Overwrites each listed property on the target. Numeric codes for delivery type, return
        /// type and delivery kind are cast straight to enums, so an undefined number is kept rather
        /// than rejected.
        /// </summary>
        public static void Uzupelnij(IListPostIntWspolneDane nowy, PostIntList rekord)
        {
            nowy.NumerZamowienia = rekord.NumerZamowienia;
            nowy.NumerPaczkiKlienta = rekord.NumerPaczki;
            nowy.NumerTrackingu = rekord.NumerTrackingu;
            nowy.Nadawca = GetNadawca(rekord);
            nowy.Odbiorca = GetOdbiorca(rekord);
            nowy.TypDostawy = (TypDostawyPostInt)rekord.TypDostawy;
            nowy.Uwagi = rekord.Uwagi;
            nowy.Waga = rekord.Waga;
            // Miejsc is narrowed to int with an explicit cast.
            nowy.Miejsc = (int)rekord.Miejsc;
            nowy.Wartosc = rekord.Wartosc;
            nowy.WartoscWaluta = rekord.WartoscWaluta;
            nowy.KwotaPobrania = rekord.COD;
            nowy.WalutaPobrania = rekord.CODWaluta;
            nowy.TypZwrotu = (TypZwrotuPostInt)rekord.TypZwrotu;
            nowy.RodzajDoreczenia = (RodzajDoreczeniaPostInt)rekord.RodzDor;
            nowy.DispatchId = rekord.DispatchId;
            nowy.DispatchNumer = rekord.DispatchNumer;
            nowy.RegisterNumer = rekord.RegisterNumer;
        }

        /// <summary>
        /// The sender carries a reference number (NadRef), while the recipient carries a type. The
        /// address part is built as a separate AdresPostInt and attached at the end.
        /// </summary>
        private static NadawcaPostInt GetNadawca(PostIntList rekord)
        {
            NadawcaPostInt adres = new NadawcaPostInt()
            {
                Nazwa = rekord.NadNazwa,
                NumerReferencyjny = rekord.NadRef,
                Telefon = rekord.NadTelefon,
                Email = rekord.NadEmail,
            };
            AdresPostInt ads = new AdresPostInt();
            ads.KodKraju = rekord.NadKraj;
            ads.ObszarId = rekord.NadObszarId;
            ads.Obszar = rekord.NadObszar;
            ads.Dystrykt = rekord.NadDystrykt;
            ads.MiastoId = rekord.NadMiastoId;
            ads.Miasto = rekord.NadMiasto;
            ads.UlicaId = rekord.NadUlicaId;
            ads.Ulica = rekord.NadUlica;
            ads.TypUlicy = rekord.NadUlicaTyp;
            ads.NumerDomu = rekord.NadNumerDomu;
            ads.NumerLokalu = rekord.NadNumerLokalu;
            ads.KodPocztowy = rekord.NadKodPocztowy;
            ads.OoddzialId = rekord.NadOddzialId;
            ads.Oddzial = rekord.NadOddzial;
            ads.OddzialNumer = rekord.NadOddzialNumer;
            adres.Adres = ads;
            return adres;
        }

        /// <summary>
        /// Mirrors GetNadawca using Odb-prefixed columns; OdbTyp is cast to TypOdbiorcyPostInt
        /// without checking that it is a defined value.
        /// </summary>
        private static OdbiorcaPostInt GetOdbiorca(PostIntList rekord)
        {
            OdbiorcaPostInt odbiorca = new OdbiorcaPostInt()
            {
                Nazwa = rekord.OdbNazwa,
                Typ = (TypOdbiorcyPostInt)rekord.OdbTyp,
                Telefon = rekord.OdbTelefon,
                Email = rekord.OdbEmail,
            };

            AdresPostInt ads = new AdresPostInt();
            ads.KodKraju = rekord.OdbKraj;
            ads.ObszarId = rekord.OdbObszarId;
            ads.Obszar = rekord.OdbObszar;
            ads.Dystrykt = rekord.OdbDystrykt;
            ads.MiastoId = rekord.OdbMiastoId;
            ads.Miasto = rekord.OdbMiasto;
            ads.UlicaId = rekord.OdbUlicaId;
            ads.Ulica = rekord.OdbUlica;
            ads.TypUlicy = rekord.OdbUlicaTyp;
            ads.NumerDomu = rekord.OdbNumerDomu;
            ads.NumerLokalu = rekord.OdbNumerLokalu;
            ads.KodPocztowy = rekord.OdbKodPocztowy;
            ads.OoddzialId = rekord.OdbOddzialId;
            ads.Oddzial = rekord.OdbOddzial;
            ads.OddzialNumer = rekord.OdbOddzialNumer;
            odbiorca.Adres = ads;
            return odbiorca;
        }

        /// <summary>
        /// Null and empty input both return a new empty list, so this method never returns null.
        /// </summary>
        public static List<PozycjaPostInt> GetPozycje(List<PostIntTowar> rekordy)
        {
            if (rekordy == null || !rekordy.Any())
            {
                return new List<PozycjaPostInt>();
            }
            List<PozycjaPostInt> zwracane = new List<PozycjaPostInt>();
            // Order follows the input. A null element becomes a null entry through GetPozycja
            // rather than being skipped, so the result can contain nulls.
            foreach (PostIntTowar towar in rekordy)
            {
                PozycjaPostInt pozycja = GetPozycja(towar);
                zwracane.Add(pozycja);
            }
            return zwracane;
        }

        private static PozycjaPostInt GetPozycja(PostIntTowar rekord)
        {
            // A null row maps to null instead of throwing.
            if (rekord == null)
                return null;
            return new PozycjaPostInt()
            {
                Nazwa = rekord.Nazwa,
                Marka = rekord.Marka,
                Liczba = (int)rekord.Liczba,
                Uwagi = rekord.Uwagi,
                Waga = rekord.Waga,
                Wartosc = rekord.Wartosc,
                WartoscWaluta = rekord.WartoscWaluta,
            };
        }
    }
}
