using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    public interface IInPostShipXZEtykietatora
    {
        /// <summary>
        /// The consignment is passed by ref, so the implementation may replace the caller's
        /// instance and callers must use the variable afterwards.
        /// </summary>
        StanPrzygotowaniaListu ZapiszList(ref ListInPostShipX list, KontoInPostShipX kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);

        /// <summary>
        /// Needs both the ShipX id and the consignment number to fetch a label in the given type and format.
        /// </summary>
        StanOdpowiedziPobraniaPliku PobierzEtykiete(string idShipX, string numerListu, KontoInPostShipX konto, ENUMS.FormatEtykietyShipXEnum formatEtykiety, ENUMS.RodzajEtykietyShipXEnum rodzajEtykiety);
    }
}
