/*
 * Bindable record pairing a kind of WF-Mag document with a text Nazwa and the POLE slot it stands
 * for. Each setter stores the new value and raises PropertyChanged with its property's name only
 * when the value really changes, so bound views are not sent repeated notices. The class is
 * [Serializable], and its three backing fields are what gets stored.
 */
namespace DorvaTor.WFMAG.MODEL.POLA
{
    using System;
    using System.ComponentModel;
    using DorvaTor.WFMAG.ENUMS;

    /// <summary>
    /// An additional field (POLE1..POLE10) of one kind of WF-Mag document that the program can write to.
    /// </summary>
    [Serializable]
    public class DefinicjaPolaWfMag : INotifyPropertyChanged
    {
        private RodzajDokumentuWfMag _dokument;
        private string _nazwa;
        private PoleDodatkoweWfMag _pole;

        public RodzajDokumentuWfMag Dokument
        {
            get { return _dokument; }
            set
            {
                // Static object.Equals compares the boxed enum values, so assigning the current
                // kind again raises no event.
                if (Equals(_dokument, value)) return;
                _dokument = value;
                OnPropertyChanged(nameof(Dokument));
            }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (Equals(_nazwa, value)) return;
                _nazwa = value;
                OnPropertyChanged(nameof(Nazwa));
            }
        }

        public PoleDodatkoweWfMag Pole
        {
            get { return _pole; }
            set
            {
                if (Equals(_pole, value)) return;
                _pole = value;
                OnPropertyChanged(nameof(Pole));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
