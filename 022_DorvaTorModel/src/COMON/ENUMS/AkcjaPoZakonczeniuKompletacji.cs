/*
 * Action choices numbered 0 to 3; NieNieRob at 0 is the default of an unset value.
 */
namespace DorvaTor.Model.COMON.ENUMS
{
    public enum AkcjaPoZakonczeniuKompletacji
    {
        /// <summary>
        /// Nie wykonuj akcji
        /// </summary>
        NieNieRob = 0,
        WystawListPrzewozowy = 1,
        WystawListPrzewozowyZEdycja = 2,
        WykonajAkcjeDomyslna = 3
    }
}
