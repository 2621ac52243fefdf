namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS
{
    public enum TypProduktuRaben
    {
        /// <summary>
        /// Product line for a Raben shipment.
        /// </summary>
        CargoClassic,
        CargoPremium
    }
}
