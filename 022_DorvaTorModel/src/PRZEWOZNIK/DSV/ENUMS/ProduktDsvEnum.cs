namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    /// <summary>
    /// DSV transport mode; the values start at 1.
    /// </summary>
    public enum ProduktDsvEnum
    {
        /// <summary>
        /// Dostawa drogowa
        /// </summary>
        Road = 1,

        /// <summary>
        /// Przesyłka lotnicza
        /// </summary>
        Air = 2,

        /// <summary>
        /// Przesyłka morska
        /// </summary>
        Sea = 3,

        /// <summary>
        /// Przesyłka kolejowa
        /// </summary>
        Rail = 4,

        /// <summary>
        /// Przesyłka FedEx, wysyłana do DSV jako lotnicza
        /// </summary>
        FEDEX = 5
    }
}
