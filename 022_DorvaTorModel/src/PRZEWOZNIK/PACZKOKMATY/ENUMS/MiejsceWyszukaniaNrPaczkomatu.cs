/*
 * Where to look for a locker number: document notes or recipient address.
 */
namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS
{
    public enum MiejsceWyszukaniaNrPaczkomatu
    {
        UwagiDokumentu,
        AdresOdbiorcy
    }
}
