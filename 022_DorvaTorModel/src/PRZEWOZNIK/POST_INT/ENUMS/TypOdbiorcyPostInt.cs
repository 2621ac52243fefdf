/*
 * Recipient kinds for PostInt; Adres is declared first and is therefore zero.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS
{
    public enum TypOdbiorcyPostInt
    {
        Adres,
        Magazyn,
        MagazynMnpo
    }
}
