/*
 * Maps a model PunktOdbioruType to the service type carrying only Placowka.id. A null input, or
 * one whose CzyUstawiony returns false, gives null.
 */
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public static class PunktOdbioruTypeKonwerter
    {
        public static ENADAWCA.punktOdbioruType Konwertuj(PP_MODEL.PunktOdbioruType input)
        {
            if (input == null ||
                !input.CzyUstawiony())
            {
                return null;
            }
            

            return new ENADAWCA.punktOdbioruType
            {
                id = input.Placowka.id                
            };
        }
    }
}
