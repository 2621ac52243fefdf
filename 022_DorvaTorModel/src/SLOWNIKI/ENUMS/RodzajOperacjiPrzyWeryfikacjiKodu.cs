/*
 * Operation kinds on code check: none, warning, block, block with exceptions.
 */
namespace DorvaTor.Model.SLOWNIKI.ENUMS
{
    public enum RodzajOperacjiPrzyWeryfikacjiKodu
    {
        Brak,
        Ostrzezenie,
        Blokada,
        BlokadaZWyjatkami
    }
}
