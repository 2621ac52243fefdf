/*
 * Answers country lookups from a list fixed at construction, keeping a reference to the caller's
 * list rather than a copy, so later changes to that list show up here. Unlike the updated
 * dictionary, it applies no active-flag filter.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.SLOWNIKI
{
    /// <summary>
    /// Lokalna, w obrębie programu, kopia słownika krajów
    /// </summary>
    public class LokalnySlownikKrajow : IHistoriaSlownikKrajow
    {
        private List<Kraj> _kraje;

        /// <summary>
        /// Tworzy obiekt kopii słownika krajów
        /// </summary>
        /// <param name="listaKrajow"></param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <remarks>
        /// Do naszych celów mozna to przyrownac do continera
        /// </remarks>
        public LokalnySlownikKrajow(List<Kraj> listaKrajow)
        {
            // Rejecting null here lets every method use _kraje without further checks; an empty
            // list is allowed and makes lookups return empty strings.
            if (listaKrajow == null) throw new ArgumentNullException(nameof(listaKrajow));
            this._kraje = listaKrajow;
        }

        #region Wyszukiwanie w liście

        public string GetNazwaKraju(string kodIso2Kraju)
        {
            if (string.IsNullOrWhiteSpace(kodIso2Kraju)) return string.Empty;
            // Matching is exact and case-sensitive, and the first match in list order wins.
            return _kraje.FirstOrDefault(x => x.Kod == kodIso2Kraju)?.Nazwa ?? string.Empty;
        }

        public string GetKodIso2(string nazwaKraju)
        {
            if (string.IsNullOrWhiteSpace(nazwaKraju)) return string.Empty;
            return _kraje.FirstOrDefault(x => x.Nazwa == nazwaKraju)?.Kod ?? string.Empty;
        }

        #endregion



        #region IEksportowanie do słownika kopii

        public List<Kraj> GetKraje()
        {
            // Returns the stored list itself, so a caller that modifies it changes this
            // dictionary's contents.
            return _kraje;
        }

        public List<KrajSkrocony> GetKrajeSkrocone()
        {
            return _kraje.Select(x => (KrajSkrocony)x).ToList();
        }

        public List<Kraj> GetKraje(List<int> idWSlowniku)
        {
            // Result order follows the stored list, and ids not present are skipped.
            return _kraje.Where(x => idWSlowniku.Contains(x.ID)).ToList();
        }


        #endregion
    }
}
