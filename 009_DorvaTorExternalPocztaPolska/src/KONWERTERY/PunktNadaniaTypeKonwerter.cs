using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    /// <summary>
    /// Zodnie z logiką Poczty zakres może być tylko albo placówką albo kurierem
    /// </summary>
    public static class PunktNadaniaTypeKonwerter
    {
        /// <summary>
        /// Zodnie z logiką Poczty zakres może być tylko albo placówką albo kurierem
        /// </summary>
        public static ENADAWCA.punktNadaniaType Konwertuj(PP_MODEL.PunktNadaniaType input)
        {
            // An unset point gives null, so the request has no dispatch point. Only Placowka.id is
            // sent, so a set point is expected to carry a post office.
            if (input == null ||
                !input.CzyUstawiony())
            {
                return null;
            }

            return new ENADAWCA.punktNadaniaType
            {
                id = input.Placowka.id
            };
        }
    }
}
