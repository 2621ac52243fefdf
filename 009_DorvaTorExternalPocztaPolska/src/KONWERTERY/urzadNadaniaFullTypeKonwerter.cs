/*
 * Converts the posting-office record in both directions with two Konwertuj overloads, chosen by
 * the argument type.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
    internal class urzadNadaniaFullTypeKonwerter
    {
        public static UrzadNadaniaFullType Konwertuj(ENadawcaService.urzadNadaniaFullType urzad)
        {
            // Only this service-to-model overload returns null for a null input.
            if (urzad == null) return null;
            return new UrzadNadaniaFullType()
            {
                opis = urzad.opis,
                urzadNadania = urzad.urzadNadania,
                nazwaWydruk = urzad.nazwaWydruk
            };
        }

        public static ENadawcaService.urzadNadaniaFullType Konwertuj(UrzadNadaniaFullType urzad)
        {
            // urzadNadania is marked as set only when above zero, so 0 or a negative number is not
            // flagged.
            return new ENadawcaService.urzadNadaniaFullType()
            {
                opis = urzad.opis,
                urzadNadania = urzad.urzadNadania,
                urzadNadaniaSpecified = urzad.urzadNadania > 0,
                nazwaWydruk = urzad.nazwaWydruk
            };
        }
    }
}
