/*
 * Maps model EKONOMICZNA and PRIORYTETOWA to the same-named service kategoriaType.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public static class KategoriaTypeKonwerter
    {
        public static ENADAWCA.kategoriaType Konwertuj(KategoriaType kategoria)
        {
            if (kategoria == KategoriaType.EKONOMICZNA)
                return ENADAWCA.kategoriaType.EKONOMICZNA;
            else if (kategoria == KategoriaType.PRIORYTETOWA)
                return ENADAWCA.kategoriaType.PRIORYTETOWA;

            // Any other category throws NotImplementedException naming it.
            throw new NotImplementedException(string.Format("Brak metody konwersji kategorii: {0}", kategoria));
        }
    }
}
