namespace DorvaTor.View.KONFIGURACJA
{
    /// <summary>
    /// Powiadomienia o zmianie właściwości modelu widoku (po jednej metodzie na właściwość).
    /// </summary>
    public partial class UslugiDoKrajuViewModel
    {
        /// <summary>
        /// Names come from nameof, so a rename carries over. Raising the event for a command
        /// property such as DodajMapowanie makes WPF bindings read that property again. Nothing
        /// else changes here.
        /// </summary>
        private void CzyDomyslna_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(CzyDomyslna));
        }

        private void DodajMapowanie_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(DodajMapowanie));
        }

        private void DostepneKraje_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(DostepneKraje));
        }

        private void DostepneUslugi_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(DostepneUslugi));
        }

        private void UslugiZapisane_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(UslugiZapisane));
        }

        private void UstawMapowanieJakoDomyslne_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(UstawMapowanieJakoDomyslne));
        }

        private void UsunZapisaneMapowanie_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(UsunZapisaneMapowanie));
        }

        private void WybranaUslugaDoDodania_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(WybranaUslugaDoDodania));
        }

        private void WybranaZapisanaUsluga_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(WybranaZapisanaUsluga));
        }

        private void WybranyKrajDoDodania_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(WybranyKrajDoDodania));
        }
    }
}
