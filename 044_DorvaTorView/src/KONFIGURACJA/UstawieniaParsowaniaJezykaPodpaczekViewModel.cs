namespace DorvaTor.View.KONFIGURACJA
{
    /// <summary>
    /// Powiadomienia o zmianie właściwości modelu widoku (po jednej metodzie na właściwość).
    /// </summary>
    public partial class UstawieniaParsowaniaJezykaPodpaczekViewModel
    {
        private void Ustawienia_WlasciwoscZmieniona()
        {
            RaisePropertyChanged(nameof(Ustawienia));
        }
    }
}
