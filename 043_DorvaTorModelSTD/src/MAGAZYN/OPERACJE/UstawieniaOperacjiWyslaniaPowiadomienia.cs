/*
 * Settings for a send-notification operation. They hold the notification identifier as a string
 * and set CzyNaKomputerach to true. Unlike the print operation, the constructor does not assign
 * Typ.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    [Serializable]
    public class UstawieniaOperacjiWyslaniaPowiadomienia : UstawienieOperacjiMagazynowejBase, INotifyPropertyChanged
    {
        string _GuidPowiadomienia;

        public UstawieniaOperacjiWyslaniaPowiadomienia()
        {
            CzyNaKomputerach = true;
        }

        public string GuidPowiadomienia
        {
            get { return _GuidPowiadomienia; }
            set
            {
                // The identifier is stored as plain text and compared ordinally, so a different
                // letter case counts as a new value and raises PropertyChanged.
                if (string.Equals(_GuidPowiadomienia, value, StringComparison.Ordinal)) return;
                _GuidPowiadomienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GuidPowiadomienia)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
