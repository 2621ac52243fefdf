namespace DorvaTor.Model.COMON
{
    /// <summary>
    /// A parcel proposed for the shipment by the exported element, handed to GetList of
    /// IEksportowalnyV2.
    /// </summary>
    public class PropozycjaPaczki
    {
    }
}
