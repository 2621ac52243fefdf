/*
 * Maps the model's EPO choice onto an ENadawcaService EPOType. Brak gives null, and the other two
 * handled values each give a fresh extended or simple instance.
 */
using PP_ENUMS = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    static class EpoTypeKonwerter
    {
        public static ENadawcaService.EPOType Konwertuj(PP_ENUMS.RodzajeEpoPoczty epo)
        {
            if (epo== PP_ENUMS.RodzajeEpoPoczty.Brak)
            {
                return null;
            }

            if (epo== PP_ENUMS.RodzajeEpoPoczty.Rozszerzone)
            {
                return new ENadawcaService.EPOExtendedType();                
            }

            if (epo== PP_ENUMS.RodzajeEpoPoczty.Uproszczone)
            {
                return new ENadawcaService.EPOSimpleType();
            }

            // Any other value throws instead of mapping to null, so an unhandled choice cannot be
            // mistaken for Brak.
            throw new System.NotImplementedException(string.Format("Brak metody konwersji EPO: {0}", epo));
        }
    }
}
