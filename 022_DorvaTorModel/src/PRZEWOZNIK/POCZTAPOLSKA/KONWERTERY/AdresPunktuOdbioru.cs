namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY
{
    /// <summary>
    /// Text of the pickup point address stored with a shipment.
    /// </summary>
    public static class AdresPunktuOdbioru
    {
        /// <summary>
        /// The post office's data as GetDanePlacowki gives it; no office gives an empty text.
        /// </summary>
        public static string KonwertujZ(PlacowkaPocztowaType placowka)
        {
            return placowka?.GetDanePlacowki() ?? string.Empty;
        }
    }
}
