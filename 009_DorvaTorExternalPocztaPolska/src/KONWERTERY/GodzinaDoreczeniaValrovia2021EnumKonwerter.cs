/*
 * Maps the model's requested delivery hour to the service godzinaDoreczeniaValrovia2021Enum, with
 * each model name pointing to the service value for the same hour.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public static class GodzinaDoreczeniaValrovia2021EnumKonwerter
    {
        public static ENadawcaService.godzinaDoreczeniaValrovia2021Enum Konwertuj(GodzinaDoreczeniaValrovia2021Enum input)
        {
            switch (input)
            {
                // The model's short names map to the service's DO_GODZ_ and PO_GODZ_ names. For
                // example, Do8 becomes DO_GODZ_8.
                case GodzinaDoreczeniaValrovia2021Enum.Do8:
                    return ENadawcaService.godzinaDoreczeniaValrovia2021Enum.DO_GODZ_8;
                case GodzinaDoreczeniaValrovia2021Enum.Do9:
                    return ENadawcaService.godzinaDoreczeniaValrovia2021Enum.DO_GODZ_9;
                case GodzinaDoreczeniaValrovia2021Enum.Do12:
                    return ENadawcaService.godzinaDoreczeniaValrovia2021Enum.DO_GODZ_12;
                case GodzinaDoreczeniaValrovia2021Enum.Po17:
                    return ENadawcaService.godzinaDoreczeniaValrovia2021Enum.PO_GODZ_17;

                // Other values throw a plain Exception naming the input.
                default:
                    throw new Exception(string.Format("Brak mechanizmu konwersji godziny doręczenia: {0}", input));
            }
        }
    }
}
