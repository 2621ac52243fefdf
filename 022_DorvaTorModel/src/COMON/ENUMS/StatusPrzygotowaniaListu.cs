/*
 * Result codes numbered implicitly from Blad at 0 through WeryfikacjaWewnetrzna at 6.
 */
namespace DorvaTor.Model.COMON.ENUMS
{
    public enum StatusPrzygotowaniaListu 
    {
        Blad, PrzygotowanoList, BladKomunikacyjny, BladLogikiBiznesowej, PrzygotowanoListBladPobrania, AnulowanePrzezUzytkownika, WeryfikacjaWewnetrzna
    }
}
