using ExternalENUMS = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    static class EpoTypeKonwerter
    {
        /// <summary>
        /// Brak means no confirmation and gives null. SuperEkspres maps to the extended type and
        /// ZwyklyEkspres to the simple one. Other values throw.
        /// </summary>
        public static ENadawcaService.EPOType Konwertuj(ExternalENUMS.RodzajeEpoPoczty epo)
        {
            if (epo== ExternalENUMS.RodzajeEpoPoczty.Brak)
            {
                return null;
            }

            if (epo== ExternalENUMS.RodzajeEpoPoczty.Rozszerzone)
            {
                return new ENadawcaService.EPOExtendedType();                
            }

            if (epo== ExternalENUMS.RodzajeEpoPoczty.Uproszczone)
            {
                return new ENadawcaService.EPOSimpleType();
            }

            throw new System.NotImplementedException(string.Format("Brak metody konwersji EPO: {0}", epo));
        }
    }
}
