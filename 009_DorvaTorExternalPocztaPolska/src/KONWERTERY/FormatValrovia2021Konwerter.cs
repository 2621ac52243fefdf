/*
 * Maps the model FormatValrovia2021Type sizes S through XXL to the service formatValrovia2021Type.
 * The method name is used as spelled.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public static class FormatValrovia2021Konwerter
    {
        public static ENADAWCA.formatValrovia2021Type Konweruj(FormatValrovia2021Type input)
        {
            switch (input)
            {
                case FormatValrovia2021Type.S:
                    return ENADAWCA.formatValrovia2021Type.S;
                case FormatValrovia2021Type.L:
                    return ENADAWCA.formatValrovia2021Type.L;
                case FormatValrovia2021Type.M:
                    return ENADAWCA.formatValrovia2021Type.M;
                case FormatValrovia2021Type.XL:
                    return ENADAWCA.formatValrovia2021Type.XL;
                case FormatValrovia2021Type.XXL:
                    // The service enum names the largest size Item2XL, so the model's XXL must map
                    // to that identifier, not to a same-named value.
                    return ENADAWCA.formatValrovia2021Type.Item2XL;

                // Unlisted values throw a plain Exception rather than NotImplementedException.
                // Code catching one of these converters' failures by type must therefore allow for
                // both exception types.
                default:
                    throw new Exception(string.Format("Brak mechanizmu konwersji formatu: {0}", input));
            }
        }
    }
}
