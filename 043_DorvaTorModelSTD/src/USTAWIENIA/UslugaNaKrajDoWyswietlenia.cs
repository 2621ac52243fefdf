/*
 * Bundles a UslugaNaKraj mapping with the UslugaDoMapowania and KrajSkrocony objects it refers to,
 * so a view can bind to all three through one notifying object. Assigning any of them raises
 * PropertyChanged with that property's name.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    [Serializable]
    public class UslugaNaKrajDoWyswietlenia : INotifyPropertyChanged
    {
        private UslugaNaKraj _mapowanie;
        private UslugaDoMapowania _usluga;
        private KrajSkrocony _kraj;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public UslugaNaKrajDoWyswietlenia()
        { }
        /// <summary>
        /// object.Equals counts two nulls as equal and otherwise defers to the value's own Equals,
        /// so reassigning an equal object raises no event.
        /// </summary>
        public UslugaNaKraj Mapowanie { get => _mapowanie; set { if (object.Equals(_mapowanie, value)) return; _mapowanie = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mapowanie))); } }
        public UslugaDoMapowania Usluga { get => _usluga; set { if (object.Equals(_usluga, value)) return; _usluga = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Usluga))); } }
        public KrajSkrocony Kraj { get => _kraj; set { if (object.Equals(_kraj, value)) return; _kraj = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kraj))); } }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
