using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.Baza
{
    /// <summary>
    /// Carriers' codes as a shipment (List.KodPrzewoznika) holds them: its export method.
    /// </summary>
    public static class DispPrzewoznikKody
    {
        public const short GLS_DE = (short)MetodaEksportuEnum.GlsDe;
    }
}
