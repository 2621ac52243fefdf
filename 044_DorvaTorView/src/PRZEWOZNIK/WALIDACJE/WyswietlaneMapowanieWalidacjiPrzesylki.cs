using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;

namespace DorvaTor.View.PRZEWOZNIK.WALIDACJE
{
    /// <summary>
    /// Mapowanie walidacji przesyłki w postaci do wyświetlenia: zapisywane mapowanie razem z kontem
    /// dostępowym wyłuskanym po jego identyfikatorze (konto nie jest zapisywane, tylko GuidKonta).
    /// </summary>
    public class WyswietlaneMapowanieWalidacjiPrzesylki : INotifyPropertyChanged
    {
        public WyswietlaneMapowanieWalidacjiPrzesylki(MapowanieWalidacji mapowanie)
        {
            Mapowanie = mapowanie ?? throw new ArgumentNullException(nameof(mapowanie));
        }

        public MapowanieWalidacji Mapowanie { get; }

        private IKontoDostepowe _konto;
        public IKontoDostepowe Konto
        {
            get => _konto;
            set
            {
                _konto = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Konto)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
