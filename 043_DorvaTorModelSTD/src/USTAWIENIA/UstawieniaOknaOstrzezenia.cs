/*
 * Serializable, bindable options for a warning window: font size, bold text, whether closing needs
 * a code, and that code. Every setter skips unchanged values and otherwise raises PropertyChanged
 * with the property name.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    [Serializable]
    public class UstawieniaOknaOstrzezenia : INotifyPropertyChanged
    {
        private int _rozmiarCzcionki;
        private bool _czyPogrubionyTekst;
        private bool _wymagajZamknieciaKodem;
        private string _kodZamkniecia;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Any int is accepted, including zero and negatives. A fresh object holds 0 here, false in
        /// both flags and null in KodZamkniecia.
        /// </summary>
        public int RozmiarCzcionki { get => _rozmiarCzcionki; set { if (_rozmiarCzcionki == value) return; _rozmiarCzcionki = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(RozmiarCzcionki))); } }
        public bool CzyPogrubionyTekst { get => _czyPogrubionyTekst; set { if (_czyPogrubionyTekst == value) return; _czyPogrubionyTekst = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPogrubionyTekst))); } }
        public bool WymagajZamknieciaKodem { get => _wymagajZamknieciaKodem; set { if (_wymagajZamknieciaKodem == value) return; _wymagajZamknieciaKodem = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WymagajZamknieciaKodem))); } }
        /// <summary>
        /// string.Equals compares ordinally and treats two nulls as equal, but null and empty as
        /// different, so switching between them does raise an event.
        /// </summary>
        public string KodZamkniecia { get => _kodZamkniecia; set { if (string.Equals(_kodZamkniecia, value)) return; _kodZamkniecia = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodZamkniecia))); } }


        public UstawieniaOknaOstrzezenia()
        { }


        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
