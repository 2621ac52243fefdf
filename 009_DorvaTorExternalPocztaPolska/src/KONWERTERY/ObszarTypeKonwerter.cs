/*
 * Maps the model delivery-today area to the service obszarType.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public static class ObszarTypeKonwerter
    {
        /// <summary>
        /// Miasto becomes MIASTO and Kraj becomes KRAJ.
        /// </summary>
        public static ENADAWCA.obszarType Konwertuj(ObszarDoreczeniaNaDzis input)
        {
            switch (input)
            {
                case ObszarDoreczeniaNaDzis.Miasto:
                    return ENADAWCA.obszarType.MIASTO;
                case ObszarDoreczeniaNaDzis.Kraj:
                    return ENADAWCA.obszarType.KRAJ;

                // Any other value throws a plain Exception naming it.
                default:
                    throw new Exception(string.Format("Brak mechanizmu konwersji obszaru: {0}", input));
            }
        }
    }
}
