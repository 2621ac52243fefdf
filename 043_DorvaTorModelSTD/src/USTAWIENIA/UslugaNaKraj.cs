/*
 * Holds one pairing of a service code with a country code, plus a default flag, as a serializable
 * object that views can bind to. Each setter compares the new value with the stored one and
 * returns early when they match, so PropertyChanged fires only on real changes and carries the
 * changed property's name.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    [Serializable]
    public class UslugaNaKraj : INotifyPropertyChanged
    {
        private string _kodUslugi;
        private string _kodKraju;
        private bool _czyDomyslna;

        /// <summary>
        /// Keeps subscribers out of binary serialization, so attached handlers are not written
        /// along with the data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public UslugaNaKraj()
        { }

        public string KodUslugi { get => _kodUslugi; set { if (string.Equals(_kodUslugi, value)) return; _kodUslugi = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodUslugi))); } }
        public string KodKraju { get => _kodKraju; set { if (string.Equals(_kodKraju, value)) return; _kodKraju = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKraju))); } }
        public bool CzyDomyslna { get => _czyDomyslna; set { if (_czyDomyslna == value) return; _czyDomyslna = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyDomyslna))); } }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

    } // koniec publicznej klasy UslugaNakraj

}
