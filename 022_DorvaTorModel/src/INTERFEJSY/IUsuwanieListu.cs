/*
 * Declares deleting a waybill by id for a user id, reporting success as a bool.
 */
namespace DorvaTor.Model.INTERFEJSY
{
    public interface IUsuwanieListu
    {
        bool UsunList(int idListu, int idUzytkownika);
    }
}
