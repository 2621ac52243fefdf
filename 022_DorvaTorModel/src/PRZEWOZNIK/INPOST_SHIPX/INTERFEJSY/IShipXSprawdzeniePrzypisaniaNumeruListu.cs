/*
 * Polls the number-assignment state by numeric id and fetches a label by id and consignment number
 * in a chosen size and kind.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY
{
    public interface IShipXSprawdzeniePrzypisaniaNumeruListu
    {
        StanPrzydzieleniaNumeruListu SprawdzStatusPrzygotowaniaListu(int idShipX);

        /// <summary>
        /// Here the id is a string, while SprawdzStatusPrzygotowaniaListu takes an int.
        /// </summary>
        ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku PobierzEtykiete(string idShipX, string numerListu, FormatEtykietyShipXEnum format,
                                                    RodzajEtykietyShipXEnum rodzaj);
    }
}
