/*
 * Settable configuration holding five query strings and three List<TransakcjaDoWykonania>
 * properties, plus two getters that return a MapowaniaParametrowZeZrodla and a string.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KWERENDY
{
    public interface IKonfiguracjaZrodla
    {
        string SelectRekordow { get; set; }

        string SelectRekordowPoReferencji { get; set; }

        string SelectRekordowNaZestawienie { get; set; }

        string SelectRekordowPodpaczki { get; set; }

        string SelectRekordowTowarow { get; set; }

        /// <summary>
        /// All three transaction lists have the same type, so any one of them can be passed
        /// straight to IZapisTransakcjiDoZrodla.Wykonaj.
        /// </summary>
        List<TransakcjaDoWykonania> TransakcjePoPrzygotowaniu { get; set; }

        List<TransakcjaDoWykonania> TransakcjePoBledzie { get; set; }

        List<TransakcjaDoWykonania> TransakcjeStatusow { get; set; }

        MapowaniaParametrowZeZrodla GetMapowania();

        string GetBazaDanych();
    }
}
