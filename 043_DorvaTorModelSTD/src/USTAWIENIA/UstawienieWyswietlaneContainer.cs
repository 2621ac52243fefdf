/*
 * Wraps an Ustawienie together with a selection flag, CzyWybrane, so a list view can bind to both
 * per row. Each property raises PropertyChanged when it changes.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    public class UstawienieWyswietlaneContainer : INotifyPropertyChanged
    {
        private bool _czyWybrane;
        private Ustawienie _ustawienie;

        public UstawienieWyswietlaneContainer()
        {

        }


        public bool CzyWybrane { get => _czyWybrane; set { if (_czyWybrane == value) return; _czyWybrane = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyWybrane))); } }
        /// <summary>
        /// Ustawienie does not override Equals, so object.Equals compares references here and only
        /// assigning a different instance raises the event.
        /// </summary>
        public Ustawienie Ustawienie { get => _ustawienie; set { if (object.Equals(_ustawienie, value)) return; _ustawienie = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienie))); } }



        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

    } // koniec publicznej klasy 'UstawienieWyswietlaneContainer'
}
