/*
 * Holds the options applied after an export and reports each real change of an option through
 * PropertyChanged, using the same compare, store, notify order in every setter.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class UstawieniaPoEksporcieAllegro : INotifyPropertyChanged
    {
        bool _wstawiajNrListuDoAllegro;
        public bool WstawiajNrListuDoAllegro { get => _wstawiajNrListuDoAllegro; set { if (_wstawiajNrListuDoAllegro == value) { return; } _wstawiajNrListuDoAllegro = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNrListuDoAllegro))); } }
        

        bool _zmienStatus;
        public bool ZmienStatus { get => _zmienStatus; set { if (_zmienStatus == value) { return; } _zmienStatus = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZmienStatus))); } }     

        StatusZamowieniaEnum _zmienStatusNa;
        public StatusZamowieniaEnum ZmienStatusNa { get => _zmienStatusNa; set { if (_zmienStatusNa == value) { return; } _zmienStatusNa = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZmienStatusNa))); } }    

        public UstawieniaPoEksporcieAllegro()
        {
            // The default target status goes through the property, but no one has subscribed yet,
            // so no event is raised; ZmienStatus stays false.
            ZmienStatusNa = StatusZamowieniaEnum.Wyslane;
        }

        /// <summary>
        /// Implementacja INotifyPropertyChanged
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event's backing field is marked NonSerialized, so subscribers are not written out
        /// with the settings, and a restored instance has none until they subscribe again.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) { var eventHandler = PropertyChanged; if (eventHandler != null) { eventHandler(this, eventArgs); } }
    }
}
