namespace DorvaTor.View.KONFIGURACJA
{
    /// <summary>
    /// Powiadomienia o zmianie właściwości modelu widoku (po jednej metodzie na właściwość).
    /// </summary>
    public partial class MapowanieWartosciViewModel
    {
        /// <summary>
        /// Names come from nameof, so renaming a property updates the raised name with it. These
        /// methods only notify and change no state.
        /// </summary>
        private void DodajMapowanie_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(DodajMapowanie));
        }

        private void UsunWybraneMapowanie_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(UsunWybraneMapowanie));
        }

        private void WpisanyTekstDocelowy_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(WpisanyTekstDocelowy));
        }

        private void WpisanyTekstZrodlowy_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(WpisanyTekstZrodlowy));
        }

        private void WybraneMapowanie_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(WybraneMapowanie));
        }

        private void WyswietloneMapowania_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(WyswietloneMapowania));
        }
    }
}
