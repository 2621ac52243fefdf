/*
 * Declares deleting one saved label by id on behalf of a user id.
 */
namespace DorvaTor.Model.INTERFEJSY
{
    public interface IHistoriaUsunZapisanaEtykiete
    {
        bool UsunZapisanaEtykiete(int idEtykiety, int idUzytkownika);
    }
}
