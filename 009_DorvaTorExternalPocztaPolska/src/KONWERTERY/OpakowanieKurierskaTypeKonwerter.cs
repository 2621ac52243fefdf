/*
 * Maps the model's courier packaging enum onto the service enum; values without a case leave the
 * switch and throw NotImplementedException.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class OpakowanieKurierskaTypeKonwerter
    {

        public static opakowanieKurierskaType Konwertuj(OpakowanieKurierskaType opakowanie)
        {
            switch (opakowanie)
            {
                // Brak also sends FIRMOWA_DO_1KG, so a shipment with packaging Brak still carries
                // a packaging value to the service.
                case OpakowanieKurierskaType.Brak:
                    return opakowanieKurierskaType.FIRMOWA_DO_1KG;
                case OpakowanieKurierskaType.FIRMOWA_DO_1KG:
                    return opakowanieKurierskaType.FIRMOWA_DO_1KG;
                default:
                    break;
            }
            throw new NotImplementedException($"Brak metody konwersji opakowania: {opakowanie}");
        }

    }
}
