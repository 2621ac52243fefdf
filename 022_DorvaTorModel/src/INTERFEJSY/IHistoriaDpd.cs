using DorvaTor.Model.PRZEWOZNIK.DPD;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Loads DPD-specific waybill data for a history waybill id.
    /// </summary>
    public interface IHistoriaDpd
    {
        /// <summary>
        /// Metoda umożliwiająca pobranie danych dla listu
        /// </summary>
        /// <param name="idListu"></param>
        /// <returns></returns>
        ListDPD GetListDpd(int idListu);
    }
}
