namespace DorvaTor.Utils
{
    /// <summary>
    /// Rounding helpers of the shared utilities, usable as extension methods, on top of ModelSTD's
    /// Zaokraglanie.
    /// </summary>
    public static class Zaokraglanie
    {
        /// <summary>
        /// Rounds up to the nearest whole number (toward positive infinity).
        /// </summary>
        public static int WGoreDoCalkowitej(this decimal liczbaDoZaokraglenia)
        {
            return ModelSTD.UTILS.Zaokraglanie.WGoreDoCalkowitej(liczbaDoZaokraglenia);
        }

        /// <summary>
        /// Rounds up to the nearest whole number (toward positive infinity).
        /// </summary>
        public static int WGoreDoCalkowitej(this float liczbaDoZaokraglenia)
        {
            return ModelSTD.UTILS.Zaokraglanie.WGoreDoCalkowitej(liczbaDoZaokraglenia);
        }
    }
}
