/*
 * Serves country lookups and exports by re-reading the whole country list from the injected
 * history object on every call and keeping only entries whose audit data marks them active.
 * Nothing is cached, so each call reflects the current state of the history source at the cost of
 * one fetch.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.SLOWNIKI
{
    /// <summary>
    /// Słownik krajów pobierający za każdym razem aktywne kraje z historii
    /// </summary>
    public class AktualizowanySlownikKrajow : IHistoriaSlownikKrajow
    {
        private IHistoriaWartosciSlownikaKrajow _historia;

        /// <summary>
        /// Tworzy obiekt słownika krajów
        /// </summary>
        /// <param name="historia"></param>
        public AktualizowanySlownikKrajow(IHistoriaWartosciSlownikaKrajow historia)
        {
            this._historia = historia;
        }

        #region Wyszukiwanie w liście

        public string GetNazwaKraju(string kodIso2Kraju)
        {
            if (string.IsNullOrWhiteSpace(kodIso2Kraju)) return string.Empty;
            // Matching is exact and case-sensitive on the code, the first active match wins, and
            // an unknown code yields an empty string rather than null.
            return PobierzAktywne().FirstOrDefault(x => x.Kod == kodIso2Kraju)?.Nazwa ?? string.Empty;
        }

        public string GetKodIso2(string nazwaKraju)
        {
            if (string.IsNullOrWhiteSpace(nazwaKraju)) return string.Empty;
            return PobierzAktywne().FirstOrDefault(x => x.Nazwa == nazwaKraju)?.Kod ?? string.Empty;
        }

        /// <summary>
        /// Every country returned by the history must have non-null Audyt, because it is
        /// dereferenced in the filter; a new list is built on each call.
        /// </summary>
        private List<Kraj> PobierzAktywne()
        {
            return _historia.PobierzKraje().Where(x => x.Audyt.CzyAktywny == true).ToList();
        }

        #endregion



        #region IEksportowanie do słownika kopii

        public List<Kraj> GetKraje()
        {
            return PobierzAktywne();
        }

        public List<KrajSkrocony> GetKrajeSkrocone()
        {
            return PobierzAktywne().Select(x => (KrajSkrocony)x).ToList();
        }

        public List<Kraj> GetKraje(List<int> idWSlowniku)
        {
            // Order follows the history's list, not idWSlowniku, and ids absent from the active
            // set are simply skipped.
            return PobierzAktywne().Where(x => idWSlowniku.Contains(x.ID)).ToList();
        }


        #endregion
    }
}
