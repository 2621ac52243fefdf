/*
 * Order statuses numbered 1 to 5, with Brak at 0 as the unset default.
 */
namespace DorvaTor.Model.ALLEGRO.MODEL
{
    public enum StatusZamowieniaEnum
    {
        Brak = 0,
        Nowe = 1,
        WRealizacji = 2,
        DoWyslania = 3,
        Wyslane = 4,
        Anulowane = 5
    }
}
