using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY
{
    /// <summary>
    /// Saving a waybill and fetching its label through a WZA account; processing errors are
    /// collected in the given container.
    /// </summary>
    public interface IWzaZEtykietatora
    {
        /// <summary>
        /// Wysyła do API list WZA
        /// </summary>
        /// <param name="list"></param>
        /// <param name="konto"></param>
        /// <param name="bledyPrzetwarzania"></param>
        /// <returns></returns>
        StanPrzygotowaniaListu ZapiszList(ListWza list, KontoWza konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);

        /// <summary>
        /// Pobiera etykiety dla podanych paczek Allegro
        /// </summary>
        /// <param name="list"></param>
        /// <param name="konto"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        StanOdpowiedziPobraniaPliku PobierzEtykiete(ListWza list, KontoWza konto, FormatEtykietyWza format);
    }
}
