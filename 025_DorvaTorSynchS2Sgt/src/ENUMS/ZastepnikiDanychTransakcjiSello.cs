namespace DorvaTor.Synch.S2Sgt.ENUMS {

    /// <summary>
    /// Zastępniki którymi operuje tekst odczytywany z 'Ankiety dodatkowej' w Sello Desktop
    /// </summary>
    public enum ZastepnikiDanychTransakcjiSello {
        #region Transakcja Sello

        #region Sprzedająca
        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: id sprzedającego
        /// </summary>
        TransakcjaId = 0,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: nazwa sprzedającego
        /// </summary>
        TransakcjaNazwa,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: nick kupującego
        /// </summary>
        TransakcjaNickKupujacego,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: nick sprzedającego
        /// </summary>
        TransakcjaNickSprzedajacego,
        #endregion

        #region Dostawy, faktury, płatności
        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: nazwa dostawcy
        /// </summary>
        TransakcjaDostawca,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: sposób dostaw, używane raczej Allegro
        /// </summary>
        TransakcjaSposobDostawy,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: forma płatności
        /// </summary>
        TransakcjaFormaPlatnosci, 
        #endregion

        #region Daty i wartości
        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: transakcja data
        /// </summary>
        TransakcjaData,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: typ dokumentu wypełniany przez Sello
        /// </summary>
        TransakcjaTypDokumentuKoncowego,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: wartość produktów
        /// </summary>
        TransakcjaWartoscProduktow,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: wartość dostawy
        /// </summary>
        TransakcjaWartoscDostawy,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: wartość całkowita transakcji
        /// </summary>
        TransakcjaWartosc, 
        #endregion

        #region Baza
        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: sugerowana liczba paczek
        /// </summary>
        TransakcjaSugLiczbaPaczek,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: firma adresu wysyłki 
        /// </summary>
        TransakcjaAdrWysylkiFirma,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: nazwisko adresu wysyłki
        /// </summary>
        TransakcjaAdrWysylkiNazwisko,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: adres adresu wysyłki
        /// </summary>
        TransakcjaAdrWysylkiAdres,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: kod pocztowy adresu wysyłki
        /// </summary>
        TransakcjaAdrWysylkiKodPocztowy,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: państwo adresu wysyłki
        /// </summary>
        TransakcjaAdrWysylkiPanstwo,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: miasto adresu wysyłki
        /// </summary>
        TransakcjaAdrWysylkiMiasto,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: telefon adresu wysyłki
        /// </summary>
        TransakcjaAdrWysylkiTelefon,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: email adresu wysyłki
        /// </summary>
        TransakcjaAdrWysylkiEmail,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: nip adresu wysyłki
        /// </summary>
        TransakcjaAdrWysylkiNip,
        #endregion

        #endregion

        #region Dodatkowe wypełniane przez Allegro (lub Sello Poczta)
        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: id Allegro sprzedającego
        /// </summary>
        AllegroIdSprzedajcego,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: id Allegro transakcji
        /// </summary>
        AllegroIdTransakcji,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: id Allegro lub Sello Poczta sposobu dostawy
        /// </summary>
        AllegroIdSposobuDostawy,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: nazwa sposobu dostawy
        /// </summary>
        AllegroNazwaSposobuDostawy,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: forma płatności
        /// </summary>
        AllegroFormaPlatnosci,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: id Allegro kupującego
        /// </summary>
        AllegroIdDeal,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Allegro Punkt - nazwa
        /// </summary>
        AllegroAdresPunktuNazwa,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Allegro Punkt - firma
        /// </summary>
        AllegroAdresPunktuFirma,


        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Allegro Punkt - adres 1
        /// </summary>
        AllegroAdresPunktuAdres1,
        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Allegro Punkt - adres 2
        /// </summary>
        AllegroAdresPunktuAdres2,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Allegro Punkt - Państwo
        /// </summary>
        AllegroAdresPunktuPanstwo,


        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Allegro Punkt - Kod Pocztowy
        /// </summary>
        AllegroAdresPunktuKodPocztowy,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Allegro Punkt - Miasto
        /// </summary>
        AllegroAdresPunktuMiasto,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Allegro Punkt - Telefon
        /// </summary>
        AllegroAdresPunktuTelefon,


        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Allegro Punkt - Email
        /// </summary>
        AllegroAdresPunktuEmail,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Allegro Adres dostawy - Nazwa
        /// </summary>
        AllegroAdresWysylkiNazwa,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Allegro Adres dostawy - Email
        /// </summary>
        AllegroAdresWysylkiEmail,

        /// <summary>
        /// Pole zastępnika używane przez Ankietę dodatkową transakcji: Sello Poczta - ostatni numer listu
        /// </summary>
        PaczkaOstatniNumerListu,

        #endregion

    }
}
