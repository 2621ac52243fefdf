namespace DorvaTor.ModelSTD.HISTORIA
{
    /// <summary>
    /// What a carrier's cancellation gets of the shipment: the number the carrier gave it.
    /// </summary>
    public interface IDaneListuDoAnulowaniaUPrzewoznika
    {
        string NumerListu { get; }
    }
}
