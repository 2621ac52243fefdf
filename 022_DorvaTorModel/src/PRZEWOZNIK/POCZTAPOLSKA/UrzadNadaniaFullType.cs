namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    /// <summary>
    /// Pocztowy numer nadania oraz opis pocztowego numeru
    /// nadania.
    /// </summary>
    public class UrzadNadaniaFullType
    {
        /// <summary>
        /// Kod urzędu nadania, na podstawie którego został nadany list.
        /// </summary>
        public int urzadNadania { get; set; }

        /// <summary>
        /// Nazwa urzędu pocztowego
        /// np: WSZEDZIE W POLSCE
        /// "Bydgoszcz 1"
        /// </summary>
        public string opis { get; set; }

        /// <summary>
        /// Do wydruku: https://w3.poczta-polska.pl/ItemShippingBook/ItemShippingBook
        /// Urząd Pocztowy WARSZAWA 33
        /// kolumana nazwa_i_lokalizacji
        /// </summary>
        public string nazwaWydruk { get; set; }

        /// <summary>
        /// Do wpisania w koszulke na paczke
        /// </summary>        
        public string Opis { get { return string.Format("({0}) {1}", urzadNadania, nazwaWydruk); } }

    }
}
