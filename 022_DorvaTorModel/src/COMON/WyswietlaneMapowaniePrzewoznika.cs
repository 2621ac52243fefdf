/*
 * Wraps a carrier mapping together with an export method for display. It keeps a cached delivery
 * method name in its own property so a view can be told when it changes. The mapping and method
 * are fixed at construction. AktualizujSposobDostawy is the path that changes the delivery method
 * on the wrapped mapping and keeps the displayed name in step.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.COMON
{
    public class WyswietlaneMapowaniePrzewoznika : INotifyPropertyChanged
    {
        private MapowaniePrzewoznika _mapowanie;
        private MetodaEksportu _metoda;
        private string _nazwaSposobuDostawy;

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public WyswietlaneMapowaniePrzewoznika(MapowaniePrzewoznika mapowanie, MetodaEksportu metoda)
        {
            Mapowanie = mapowanie;
            // A mapping without a delivery method shows an empty name. A null mapping throws here.
            NazwaSposobuDostawy = mapowanie.SposobDostawy?.ToString() ?? string.Empty;
            Metoda = metoda;
        }

        public MapowaniePrzewoznika Mapowanie
        {
            get => _mapowanie;
            private set
            {
                if (Equals(_mapowanie, value))
                    return;
                _mapowanie = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Mapowanie);
            }
        }
        public MetodaEksportu Metoda
        {
            get => _metoda;
            private set
            {
                if (Equals(_metoda, value))
                    return;
                _metoda = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Metoda);
            }
        }
        public string NazwaSposobuDostawy
        {
            get => _nazwaSposobuDostawy;
            set
            {
                if (string.Equals(_nazwaSposobuDostawy, value))
                    return;
                _nazwaSposobuDostawy = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NazwaSposobuDostawy);
            }
        }

        /// <summary>
        /// Reads the method from the wrapped mapping, not from the Metoda property set in the
        /// constructor, so the two can hold different values.
        /// </summary>
        public MetodaEksportuEnum GetMetodaEnum()
        {
            return Mapowanie.Metoda;
        }

        public void AktualizujSposobDostawy(KodNazwa nowy)
        {
            // The wrapped mapping is modified in place, so anyone else holding it sees the new
            // value. A null argument throws on ToString after the mapping has already been
            // updated.
            Mapowanie.SposobDostawy = nowy;
            NazwaSposobuDostawy = nowy.ToString();
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
