/*
 * Copies the model's pickup-from-sender options into the service type, returning null for a null
 * input so that the request carries no pickup element.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class OdbiorPrzesylkiOdNadawcyTypeKonwerter
    {

        public static odbiorPrzesylkiOdNadawcyType Konwertuj(Model.PRZEWOZNIK.POCZTAPOLSKA.OdbiorPrzesylkiOdNadawcyType odbior)
        {
            if (odbior == null)
                return null;

            return new odbiorPrzesylkiOdNadawcyType
            {
                wSobote = odbior.wSobote,
                wSoboteSpecified = odbior.wSobote,
                wGodzinachOd20Do7 = odbior.wGodzinachOd20Do7,
                wGodzinachOd20Do7Specified = odbior.wGodzinachOd20Do7,
                wNiedzieleLubSwieto = odbior.wNiedzieleLubSwieto,
                wNiedzieleLubSwietoSpecified = odbior.wNiedzieleLubSwieto
            };
        }

    }
}
