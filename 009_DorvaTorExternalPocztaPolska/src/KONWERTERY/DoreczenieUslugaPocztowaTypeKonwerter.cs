/*
 * Maps the model's postal delivery options onto the service doreczenieUslugaPocztowaType. It
 * follows the same rules as the courier variant with a smaller set: personal delivery, Saturday,
 * expected hour and expected date.
 */
using EB = DorvaTor.External.PocztaPolska.KONWERTERY;
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    class DoreczenieUslugaPocztowaTypeKonwerter
    {
        /// <summary>
        /// A null options object returns null. Otherwise a new service object is always built.
        /// </summary>
        public static ENADAWCA.doreczenieUslugaPocztowaType Konwertuj(PP_MODEL.DoreczenieUslugaPocztowaType doreczenie)
        {
            if (doreczenie == null)
                return null;

            // Each boolean doubles as its Specified flag, so false stays unmarked. The expected
            // hour is marked only when not Brak. The date flag comes directly from the model.
            return new ENADAWCA.doreczenieUslugaPocztowaType()
            {
                doRakWlasnych = doreczenie.doRakWlasnych,
                doRakWlasnychSpecified = doreczenie.doRakWlasnych,
                oczekiwanaGodzinaDoreczenia = EB.OczekiwanaGodzinaDoreczeniaUslugiTypeKonwerter.Konwertuj(doreczenie.oczekiwanaGodzinaDoreczenia),
                oczekiwanaGodzinaDoreczeniaSpecified = doreczenie.oczekiwanaGodzinaDoreczenia != PP_MODEL.ENUMS.OczekiwanaGodzinaDoreczeniaUslugiType.Brak,
                oczekiwanyTerminDoreczenia = doreczenie.oczekiwanyTerminDoreczenia,
                oczekiwanyTerminDoreczeniaSpecified = doreczenie.oczekiwanyTerminDoreczeniaSpecified,
                wSobote = doreczenie.wSobote,
                wSoboteSpecified = doreczenie.wSobote,
            };
        }
    }
}
