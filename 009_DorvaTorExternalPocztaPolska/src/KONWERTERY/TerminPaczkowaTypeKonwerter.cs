/*
 * Converts the model's parcel term to the service enum by name. Only PACZKA_24, PACZKA_48 and
 * PACZKA_EKSTRA_24 are mapped.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    using System;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    internal static class TerminPaczkowaTypeKonwerter
    {
        public static ENadawcaService.terminPaczkowaType Konwertuj(TerminPaczkowaType termin)
        {
            switch (termin)
            {
                case TerminPaczkowaType.PACZKA_24:
                    return ENadawcaService.terminPaczkowaType.PACZKA_24;
                case TerminPaczkowaType.PACZKA_48:
                    return ENadawcaService.terminPaczkowaType.PACZKA_48;
                case TerminPaczkowaType.PACZKA_EKSTRA_24:
                    return ENadawcaService.terminPaczkowaType.PACZKA_EKSTRA_24;
                // Any other value throws NotImplementedException naming it instead of falling back
                // to some default term.
                default:
                    throw new NotImplementedException(string.Format("Brak metody konwersji terminu: {0}", termin));
            }
        }
    }
}
