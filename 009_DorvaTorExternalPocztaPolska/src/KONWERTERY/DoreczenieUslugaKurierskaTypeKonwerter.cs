/*
 * Maps the model's courier delivery options onto the service doreczenieUslugaKurierskaType. Each
 * boolean option is also used as its own Specified flag, so a true option is marked specified and
 * a false one is left unmarked rather than marked as an explicit false. The expected hour goes
 * through OczekiwanaGodzinaDoreczeniaUslugiTypeKonwerter, and the expected date keeps the model's
 * own flag.
 */
using EB = DorvaTor.External.PocztaPolska.KONWERTERY;
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    class DoreczenieUslugaKurierskaTypeKonwerter
    {
        /// <summary>
        /// A null options object returns null, so a shipment without courier delivery options
        /// passes nothing on.
        /// </summary>
        public static ENADAWCA.doreczenieUslugaKurierskaType Konwertuj(PP_MODEL.DoreczenieUslugaKurierskaType doreczenie)
        {
            if (doreczenie == null)
                return null;

            // oczekiwanaGodzinaDoreczeniaSpecified is true only when the model value is not Brak.
            // With Brak, whatever the converter returns is set but left unmarked. The
            // expected-date flag is copied from the model rather than derived from the date.
            return new ENADAWCA.doreczenieUslugaKurierskaType()
            {
                wSobote = doreczenie.wSobote,
                wSoboteSpecified = doreczenie.wSobote,
                doRakWlasnych = doreczenie.doRakWlasnych,
                doRakWlasnychSpecified = doreczenie.doRakWlasnych,
                oczekiwanaGodzinaDoreczenia = EB.OczekiwanaGodzinaDoreczeniaUslugiTypeKonwerter.Konwertuj(doreczenie.oczekiwanaGodzinaDoreczenia),
                oczekiwanaGodzinaDoreczeniaSpecified = doreczenie.oczekiwanaGodzinaDoreczenia != PP_MODEL.ENUMS.OczekiwanaGodzinaDoreczeniaUslugiType.Brak,
                oczekiwanyTerminDoreczenia = doreczenie.oczekiwanyTerminDoreczenia,
                oczekiwanyTerminDoreczeniaSpecified = doreczenie.oczekiwanyTerminDoreczeniaSpecified,
                po17 = doreczenie.po17,
                po17Specified = doreczenie.po17,
                w90Minut = doreczenie.w90Minut,
                w90MinutSpecified = doreczenie.w90Minut,
                wGodzinachOd20Do7 = doreczenie.wGodzinachOd20Do7,
                wGodzinachOd20Do7Specified = doreczenie.wGodzinachOd20Do7,
                wNiedzieleLubSwieto = doreczenie.wNiedzieleLubSwieto,
                wNiedzieleLubSwietoSpecified = doreczenie.wNiedzieleLubSwieto,
            };
        }
    }
}
