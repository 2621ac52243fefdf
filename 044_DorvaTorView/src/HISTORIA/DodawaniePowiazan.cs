/*
 * Finds which additional sources lack a saved link to the lists that a main source already belongs
 * to, and records the missing links. UzupelnijBrakujace reads the main source's historical states
 * and gathers the list ids found in them. It hands each id to UzupelnijBrakujaceDlaListu, which
 * uses WeryfikujStany to drop sources already linked to that list and saves the rest through the
 * write service under the stored user id. Running it again saves nothing new for links that are
 * already present.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.HISTORIA
{
    public class DodawaniePowiazan
    {
        /// <summary>
        /// Source of both the main source's states and each list's existing states; all lookups go
        /// through it.
        /// </summary>
        private IHistoriaStanyHistoryczne _stanyhistoryczne;
        private IHistoriaZapisStanow _zapisStanow;
        private int _idUzytkownika;

        public DodawaniePowiazan(
            IHistoriaStanyHistoryczne stanyhistoryczne, 
            IHistoriaZapisStanow zapisStanow, 
            int idUzytkownika)
        {
            _stanyhistoryczne = stanyhistoryczne;
            _zapisStanow = zapisStanow;
            _idUzytkownika = idUzytkownika;
        }

        /// <summary>
        /// We wszystkich rekordach w których danymi głównymi jest _dane
        /// wyszukuje identyfikatora list i zapisuje połączenia między danymi głównymi a danymi dodatkowymi
        /// </summary>
        public void UzupelnijBrakujace(
            DaneZrodla zrodloGlowne, 
            List<DaneZrodla> zrodlaDodatkowe)
        {
            // States are looked up by the main source's id alone, narrowed by its kind and
            // database name.
            var stanyGlowne = 
                _stanyhistoryczne.GetStanyZrodla(
                    new List<string>()
                        {
                            zrodloGlowne.Id
                        },
                    zrodloGlowne.Rodzaj,
                    zrodloGlowne.NazwaBazy).ToList();

            // Zero or negative ids are left out, and Distinct makes each list be processed once;
            // for example, ids 0, 7, 7 and 9 give 7 and 9.
            var idListow = 
                stanyGlowne.Where(x => x.IdListu > 0).Select(x => x.IdListu)
                    .Distinct().ToList();

            if (idListow == null || !idListow.Any()) return;

            foreach (var idListu in idListow)
            {
                UzupelnijBrakujaceDlaListu(zrodlaDodatkowe, idListu);
            }
        }

        /// <summary>
        /// Zapisuje dane o listach, przy użyciu historia nie musi się obawiać że powtórzy wpisy
        /// </summary>
        public void UzupelnijBrakujaceDlaListu(List<DaneZrodla> zrodla, long idListu)
        {
            var r = WeryfikujStany(zrodla, idListu);

            // Nothing is written when every source is already linked or the input list is empty.
            if (r != null && r.Any())
            {
                _zapisStanow.ZapiszStany(
                    r, 
                    idListu, 
                    _idUzytkownika,
                    ModelSTD.COMON.ENUMS.TypStanuRekorduZrodlowego.PowiazaneDaneRoboczeRetoure);
            }
        }

        /// <summary>
        /// Sprawdza które ze źródeł nie zostały zapisane powiązaniem z listem
        /// w granicach list przekazanych w parametrze
        /// </summary>
        public List<DaneZrodla> WeryfikujStany(List<DaneZrodla> zrodla, long idListu)
        {
            var r = new List<DaneZrodla>();

            var stany = _stanyhistoryczne.GetStanyListu(idListu);

            foreach (var zrodlo in zrodla)
            {
                // A source counts as linked only when a single state matches it on all four of id,
                // number, database name and kind. With sources A and B and a state matching A,
                // only B is returned.
                var sIstniejace = stany.Where(
                    x => 
                        x.IdPms == zrodlo.Id && 
                        x.NumerPms == zrodlo.Numer &&
                        x.NazwaBazy == zrodlo.NazwaBazy &&
                        x.Pms == zrodlo.Rodzaj
                        ).ToList();

                if(sIstniejace == null || !sIstniejace.Any())
                r.Add(zrodlo);
            }

            return r;
        }
    }
}
