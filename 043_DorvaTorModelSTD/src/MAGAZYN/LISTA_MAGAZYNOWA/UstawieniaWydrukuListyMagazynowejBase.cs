/*
 * Abstract base for print settings of a warehouse list. It holds whether to send the list to a
 * printer, the printer name and the number of copies, and each property raises PropertyChanged
 * only on a real change. It implements IUstawienieZapisywalneDoPliku, and derived classes supply
 * the file name by overriding GetNazwaPliku.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA
{
    [Serializable]
    public abstract class UstawieniaWydrukuListyMagazynowejBase : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        bool _CzyWyslacNaDrukarke;
        string _NazwaDrukarki;
        int _LiczbaKopii;

        public UstawieniaWydrukuListyMagazynowejBase()
        {
            // Going through the setter gives a fresh instance one copy; no handler can be attached
            // yet, so no one sees the event.
            LiczbaKopii = 1;
        }

        public bool CzyWyslacNaDrukarke
        {
            get { return _CzyWyslacNaDrukarke; }
            set
            {
                if (_CzyWyslacNaDrukarke == value) return;
                _CzyWyslacNaDrukarke = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyWyslacNaDrukarke)));
            }
        }
        public string NazwaDrukarki
        {
            get { return _NazwaDrukarki; }
            set
            {
                if (string.Equals(_NazwaDrukarki, value, StringComparison.Ordinal)) return;
                _NazwaDrukarki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaDrukarki)));
            }
        }
        public int LiczbaKopii
        {
            get { return _LiczbaKopii; }
            set
            {
                // There is no range check, so zero or negative counts are stored as given.
                if (_LiczbaKopii == value) return;
                _LiczbaKopii = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaKopii)));
            }
        }

        /// <summary>
        /// The base version always throws NotImplementedException, so any derived class whose
        /// settings are written to a file must override it.
        /// </summary>
        public virtual string GetNazwaPliku()
        {
            throw new NotImplementedException("Należy przykryć metodę w klasie dziedziczącej");
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
