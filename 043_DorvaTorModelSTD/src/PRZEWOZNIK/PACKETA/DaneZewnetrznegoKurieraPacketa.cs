namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// Tracking data returned by the outside courier for one parcel. It is a plain holder with no
    /// validation, so any of these strings may be null or empty depending on the service used.
    /// </summary>
    public class DaneZewnetrznegoKurieraPacketa
    {
        /// <summary>
        /// Tylko dla usługi "WITH CARRIER",
        /// evod. address_validated - confirmed_id	string	ID paczki u kuriera
        /// </summary>
        public string NumerListu { get; set; }

        /// <summary>
        /// evod. address_validated - tracking_id	string	Tracking kuriera
        /// </summary>
        public string NumerTrackingu { get; set; }

        /// <summary>
        /// evod. address_validated - label_url	string(rel)	Adres URL paczki do wyeksportowania format PDF.Je?eli w.dodatkowe_uslugi_rozszerzone została wybrane wysy?anie etykiety pocztowej - label_format zwrócony zostanie URL zawieraj?cy wszystkie etykiety.Zostały one wypuszczone na jednej stronie A4 z wykorzystaniem rozmiarów wszystkich rodzajów etykiet.W przypadku wysoki? zostanie wyró?niona linia, a ponadto zostan? ukazana waga paczki - na podstawie danych od zlecaj?cego.Dodatkowo jako symbol zostanie umieszczony liczba porz?dkowa paczki.Opcja ta nie jest dostepna dla zleceniodawców maj?cych Świetlica – wersja W.Warto?? ta b?dzie w sytuacji wyst?pnienia b??du w informacji umieszczona w węź?e value.
        /// </summary>
        public string UrlTrackingu { get; set; }

        /// <summary>
        /// evod. address_validated - transmit_id	string	ID przesyłki u kuriera.Wypełniane dla przesy?ek typu zebrania lub przesyłki lub wy?cznie zebrania
        /// </summary>
        public string IdListuKuriera { get; set; }
    }
}
