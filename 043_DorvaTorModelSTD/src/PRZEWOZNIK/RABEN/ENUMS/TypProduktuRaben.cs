namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS
{
    public enum TypProduktuRaben
    {
        /// <summary>
        /// Product line for a Raben shipment.
        /// </summary>
        CargoClassic,
        CargoPremium,
        /// <summary>
        /// Przesyłka pakietowa, wysyłana do Raben jako PROD01.
        /// </summary>
        PAKIETOWA,
        /// <summary>
        /// Przesyłka paletowa, wysyłana do Raben jako PROD02.
        /// </summary>
        PALETOWA
    }
}
