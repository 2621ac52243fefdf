using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA
{
    /// <summary>
    /// Visibility flags for the warehouse screens. Auto-properties raise no change notification.
    /// Each flag is made true in the constructor; a new flag left out of it starts as false.
    /// </summary>
    [Serializable]
    public abstract class UstawieniaWidocznosciMagazynBase : IUstawienieZapisywalneDoPliku
    {
        // grupa Dokument

        /// <summary>
        /// Widoczny przycisk "POBIERZ" do pobierania dokumentów
        /// </summary>
        public bool WidocznoscPodjeciaDokumentow
        {
            get;
            set;
        }

        /// <summary>
        /// Widoczna sekcja skanowania dokumentu
        /// </summary>
        public bool SekcjaSkanowaniaDokumentu
        {
            get; set;
        }

        /// <summary>
        /// Widoczna sekcja uzytkownika skanującego listę magazynową
        /// </summary>
        public bool SekcjaSkanowaniaListyMagazynowej
        {
            get; set;
        }

        //<!--GRUPA ZMIANA STANU-->

        /// <summary>
        /// Widoczna sekcja magazynowego wydania
        /// </summary>
        public bool SekcjaZmianyStanu
        {
            get; set;
        }

        /// <summary>
        /// Widoczny przycisk "WYDANO"
        /// </summary>
        public bool ZmianaStanuWydano
        {
            get; set;
        }

        /// <summary>
        /// Widoczny przycisk "SKOMPLETOWANO"
        /// </summary>
        public bool ZmianaStanuSkompletowano
        {
            get; set;
        }

        /// <summary>
        /// Widoczny przycisk "BRAK"
        /// </summary>
        public bool ZmianaStanuBrakTowaru
        {
            get; set;
        }

        //<!--GRUPA DOKUMENTY-->

        /// <summary>
        /// Widoczna sekcja Dokumenty
        /// </summary>
        public bool SekcjaDokumenty
        {
            get; set;
        }

        /// <summary>
        /// Widoczny przycisk "WYDRUK"
        /// </summary>
        public bool SekcjaDokumentyWydruk
        {
            get; set;
        }

        /// <summary>
        /// Widoczny przycisk "USUŃ-STAN"
        /// </summary>
        public bool SekcjaDokumentyUsunStan
        {
            get; set;
        }

        /// <summary>
        /// Wyświetlaj w menu kontekstowym tego dokumentu polecenie "WYDANO"
        /// </summary>
        public bool MenuKontekstoweDokumentuWydano
        {
            get; set;
        }

        /// <summary>
        /// Wyświetlaj w menu kontekstowym tego dokumentu polecenie "SKOMPLETOWANO"
        /// </summary>
        public bool MenuKontekstoweDokumentuSkompletowano
        {
            get; set;
        }

        /// <summary>
        /// Wyświetlaj w menu kontekstowym tego dokumentu polecenie "BRAK"
        /// </summary>
        public bool MenuKontekstoweDokumentuBrakTowaru
        {
            get; set;
        }

        /// <summary>
        /// Wyświetlaj w menu kontekstowym tego dokumentu polecenie "USUŃ STAN"
        /// </summary>
        public bool MenuKontekstoweDokumentuUsunStan
        {
            get; set;
        }

        /// <summary>
        /// Wyświetlaj w menu kontekstowym pozycji polecenie "POKAŻ ROZBIEŻNOŚCI"
        /// </summary>
        public bool MenuKontekstowePokazRozbieznosci
        {
            get; set;
        }

        /// <summary>
        /// Wyświetlaj w menu kontekstowym pozycji polecenia zmiany stanu (WYDANO, SKOMPLETOWANO ...)
        /// </summary>
        public bool MenuKontekstowePozycjiZmianaStanu
        {
            get; set;
        }


        /// <summary>
        /// Every section, button and context menu entry starts visible. Anything that should be
        /// hidden has to be switched off explicitly afterwards.
        /// </summary>
        public UstawieniaWidocznosciMagazynBase()
        {
            // gr. Dokument
            WidocznoscPodjeciaDokumentow = true;
            SekcjaSkanowaniaDokumentu = true;
            SekcjaSkanowaniaListyMagazynowej = true;

            // gr. Zmiana stanu
            SekcjaZmianyStanu = true;
            ZmianaStanuWydano = true;
            ZmianaStanuSkompletowano = true;
            ZmianaStanuBrakTowaru = true;

            //gr. Dokumenty
            SekcjaDokumenty = true;
            SekcjaDokumentyWydruk = true;
            SekcjaDokumentyUsunStan = true;

            //gr. Menu kontekstowe
            MenuKontekstoweDokumentuWydano = true;
            MenuKontekstoweDokumentuSkompletowano = true;
            MenuKontekstoweDokumentuBrakTowaru = true;
            MenuKontekstoweDokumentuUsunStan = true;
            MenuKontekstowePokazRozbieznosci = true;
            MenuKontekstowePozycjiZmianaStanu = true;
        }

        /// <summary>
        /// Throws unless overridden, so a concrete subclass must return its own file name before it
        /// can be saved.
        /// </summary>
        public virtual string GetNazwaPliku()
        {
            throw new NotImplementedException("Trzeba napisać pobieranie nazwy pliku w obiekcie dziedziczącym");
        }
    }
}
