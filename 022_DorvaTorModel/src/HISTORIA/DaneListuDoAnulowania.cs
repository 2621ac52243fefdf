using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.HISTORIA
{
    /// <summary>
    /// A shipment from the sending history as needed to cancel it: its id, the carrier's number,
    /// the export method and the access account it was sent with.
    /// </summary>
    public class DaneListuDoAnulowania : IDaneListuDoAnulowaniaUPrzewoznika
    {
        public int Id { get; set; }

        public string NumerListu { get; set; }

        public MetodaEksportuEnum MetodaEksportu { get; set; }

        public string GuidKonta { get; set; }
    }
}
