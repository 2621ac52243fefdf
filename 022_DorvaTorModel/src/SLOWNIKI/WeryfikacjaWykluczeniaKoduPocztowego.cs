/*
 * Finds which active exclusion range, if any, covers a given postal code in a given country, using
 * the injected search store to fetch that country's entries.
 */
using DorvaTor.Model.SLOWNIKI.INTERFEJSY;
using DorvaTor.Model.UTILS;
using System;
using System.Linq;

namespace DorvaTor.Model.SLOWNIKI
{
    public class WeryfikacjaWykluczeniaKoduPocztowego
    {
        public WeryfikacjaWykluczeniaKoduPocztowego(IHistoriaWyszukanieWSlownikuWykluczenKodowPocztowych slownik)
        {
            _slownik = slownik;
        }

        private IHistoriaWyszukanieWSlownikuWykluczenKodowPocztowych _slownik;

        /// <summary>
        /// Both inputs are required, and a blank string also raises ArgumentNullException. Each
        /// input passes through StringUtils.Standaryzuj first. The first active entry whose
        /// inclusive KodOd..KodDo range contains the code is returned, so 00-150 against
        /// 00-100..00-199 returns that entry. Null means no range matched.
        /// </summary>
        public WyswietlanaWartoscSlownikaWykluczenKodowPocztowych WyszukajWykluczenia(string kodKraju, string kodPocztowy)
        {
            if (string.IsNullOrWhiteSpace(kodKraju)) throw new ArgumentNullException(nameof(kodKraju), "Brak podanego kodu kraju");
            if (string.IsNullOrWhiteSpace(kodPocztowy)) throw new ArgumentNullException(nameof(kodPocztowy), "Brak podanego kodu pocztowego");
            kodKraju = StringUtils.Standaryzuj(kodKraju, false);
            kodPocztowy = StringUtils.Standaryzuj(kodPocztowy, false);
            var wartosciAktywneDlaKraju = _slownik.PobierzWartosci(kodKraju).Where(x => x.CzyAktywna).ToList();
            if (wartosciAktywneDlaKraju.Any())
            {
                return wartosciAktywneDlaKraju.FirstOrDefault(x => string.Compare(kodPocztowy, x.KodOd) >= 0 && !(string.Compare(kodPocztowy, x.KodDo) > 0));
            }
            else return null;
        }
    }
}
