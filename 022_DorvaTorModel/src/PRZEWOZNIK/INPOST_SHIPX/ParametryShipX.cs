namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    /// <summary>
    /// Parametry dodatkowe dla paczki
    /// </summary>
    public class ParametryShipX
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ParametryShipX() { }

        /// <summary>
        /// Nazwa punktu docelowego
        /// </summary>
        public string NazwaPunktuDocelowego { get; set; }

        /// <summary>
        /// Nazwa punktu nadawczego
        /// </summary>
        public string NazwaPunktuNadawczego { get; set; }

        /// <summary>
        /// Id transakcji Allegro
        /// </summary>
        public string IdTransakcjiAllegro { get; set; }

        /// <summary>
        /// Id użytkownika allegro
        /// </summary>
        public string IdUzytkownikaAllegro { get; set; }
    }
}
