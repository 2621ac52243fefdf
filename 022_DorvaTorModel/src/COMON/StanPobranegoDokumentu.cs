/*
 * Pairs a value of the enum of the same name in the ENUMS namespace with a Polish display label
 * for a document-state filter. The class and the enum share a name, so the enum is always written
 * with its full namespace.
 */
using System.Collections.Generic;
using DorvaTor.Model.COMON.ENUMS;

namespace DorvaTor.Model.COMON
{
    public class StanPobranegoDokumentu
    {
        public StanPobranegoDokumentu() {
        }

        public StanPobranegoDokumentu(Model.COMON.ENUMS.StanPobranegoDokumentu stan, string nazwaStanu) {
            Stan = stan;
            NazwaStanu = nazwaStanu;
        }

        public Model.COMON.ENUMS.StanPobranegoDokumentu Stan { get; set; }
        public string NazwaStanu { get; set; }

        /// <summary>
        /// Builds a new list on each call, so callers may change it freely. The order is fixed and
        /// Dowolny ("Wszystkie") comes first, ready as the default choice.
        /// </summary>
        public static List<StanPobranegoDokumentu> GetStany() {
            return new List<StanPobranegoDokumentu> {
                new StanPobranegoDokumentu(Model.COMON.ENUMS.StanPobranegoDokumentu.Dowolny, "Wszystkie"),
                new StanPobranegoDokumentu(Model.COMON.ENUMS.StanPobranegoDokumentu.BezLP, "Bez LP"),
                new StanPobranegoDokumentu(Model.COMON.ENUMS.StanPobranegoDokumentu.WystawionyLP, "Tylko z LP"),
                new StanPobranegoDokumentu(Model.COMON.ENUMS.StanPobranegoDokumentu.PrzygotowanyDPP, "Tylko z DPP"),
                new StanPobranegoDokumentu(Model.COMON.ENUMS.StanPobranegoDokumentu.ZeStatusemLogistycznym, "Ze statusem")
            };
        }
    }
}
