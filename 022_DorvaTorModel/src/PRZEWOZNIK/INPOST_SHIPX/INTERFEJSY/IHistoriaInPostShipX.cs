/*
 * Records a new number-assignment state for a stored consignment, given the user id.
 */
using DorvaTor.Model.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY
{
    public interface IHistoriaInPostShipX
    {
        void AktualizujPrzydzielenieNumeruInPostShipX(int idListu, StanPrzydzieleniaNumeruListu stan, int idUzytkownika);
    }
}
