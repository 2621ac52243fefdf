/*
 * Settles one imported payment row. It finds the parcel by number in the history, saves a
 * WplataPobraniaDoZapisu marked as imported, and then compares the total paid for that parcel with
 * its KwotaPobrania to report the state. Every return path writes a message into komunikat. All
 * checks run before anything is saved, so a refused row writes nothing.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POBRANIA;
using DorvaTor.Model.POBRANIA.ENUMS;
using System.Linq;

namespace DorvaTor.View.POBRANIA.VIEWMODEL
{
    /// <summary>
    /// Rejestracja wpłaty pobrania z wiersza importowanego pliku, tak samo jak przy wpłacie ręcznej:
    /// list musi być jednoznacznie wskazany numerem, a stan wynika z sumy wpłat do listu.
    /// </summary>
    public static class RozliczaniePobrania
    {
        public static StanRozliczeniaWplatyPobrania Rozlicz(WierszPlikuWplatyPobrania wiersz, IHistoriaRozliczeniaPobran historia, int idUzytkownika, ref string komunikat)
        {
            var listyDoRozliczenia = historia.PobierzListyDoRozliczeniaPobrania(wiersz.NumerListu);
            if (listyDoRozliczenia.Count == 0)
            {
                komunikat = "W systemie nie ma listu o podanym numerze.";
                return StanRozliczeniaWplatyPobrania.Blad;
            }
            if (listyDoRozliczenia.Count > 1)
            {
                komunikat = "Podany numer jest niejednoznaczny. Istnieje więcej, niż jeden list o podanym numerze.";
                return StanRozliczeniaWplatyPobrania.Blad;
            }
            // An empty amount in the file is read as -1, so anything not above zero is refused here.
            if (wiersz.KwotaWplaty <= 0)
            {
                komunikat = "Kwota wpłaty musi być większa od zera.";
                return StanRozliczeniaWplatyPobrania.Blad;
            }

            // The checks above leave exactly one match.
            ProponowanyListDoRozliczenia list = listyDoRozliczenia[0];
            var wplata = new WplataPobraniaDoZapisu();
            wplata.SposobWprowadzenia = SposobWprowadzeniaWplatyPobrania.ImportPliku;
            wplata.WplaconaKwota = wiersz.KwotaWplaty;
            // The number and id come from the list found in the history, not from the file row.
            wplata.NumerListu = list.NumerListu;
            wplata.DataWplaty = wiersz.DataWplaty;
            wplata.Referencja = wiersz.Referencja;
            wplata.IdListu = list.IdListu;
            wplata.IdUzytkownikaTworzacego = idUzytkownika;
            wplata.IdUzytkownikaModyfikujacego = idUzytkownika;

            // A result of zero or less counts as not saved and stops before the totals are read.
            if (historia.DodajWplatePobrania(wplata) <= 0)
            {
                komunikat = "Wpłata nie została rozliczona!";
                return StanRozliczeniaWplatyPobrania.Blad;
            }

            // The sum includes the payment just added, so earlier partial payments count. With
            // KwotaPobrania 100 and 60 already paid, a payment of 40 gives Rozliczono, 30 gives
            // RozliczonoCzesciowo and 50 gives RozliczonoNadmiarowo.
            decimal rozliczonaKwota = historia.PobierzWplatyPobraniaDlaListu(list.IdListu).Sum(x => x.WplaconaKwota);
            komunikat = $"Poprawnie rozliczono wpłatę. Wpłacono {rozliczonaKwota} z {list.KwotaPobrania}.";
            if (rozliczonaKwota == list.KwotaPobrania)
                return StanRozliczeniaWplatyPobrania.Rozliczono;
            if (rozliczonaKwota < list.KwotaPobrania)
                return StanRozliczeniaWplatyPobrania.RozliczonoCzesciowo;
            return StanRozliczeniaWplatyPobrania.RozliczonoNadmiarowo;
        }
    }
}
