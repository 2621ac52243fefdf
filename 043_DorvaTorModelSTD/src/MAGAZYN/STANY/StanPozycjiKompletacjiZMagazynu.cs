/*
 * Holds a picking item's state, missing quantity, remarks and assigned operator for data binding,
 * using the same notify-on-change setters as the document state. Each setter returns without
 * raising PropertyChanged when the new value equals the stored one, so assigning the same value
 * again is silent.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.MAGAZYN.STANY
{
    [Serializable]
    public class StanPozycjiKompletacjiZMagazynu : INotifyPropertyChanged
    {
        public StanPozycjiKompletacjiZMagazynu() { }

        StanKompletacjiPozycji _Stan;
        public StanKompletacjiPozycji Stan
        {
            get { return _Stan; }
            set
            {
                if (_Stan != value)
                {
                    _Stan = value;
                    OnPropertyChanged(KolumnyPropertyChanged.Stan);
                }
            }
        }

        decimal _IloscBrakujaca;
        public decimal IloscBrakujaca
        {
            get { return _IloscBrakujaca; }
            set
            {
                // Decimal.Equals compares numeric value, not scale, so changing 1.0 to 1.00 raises
                // no notification.
                if (Decimal.Equals(_IloscBrakujaca, value) == false)
                {
                    _IloscBrakujaca = value;
                    OnPropertyChanged(KolumnyPropertyChanged.IloscBrakujaca);
                }
            }
        }

        string _Uwagi;
        public string Uwagi
        {
            get { return _Uwagi; }
            set
            {
                if (String.Equals(_Uwagi, value) == false)
                {
                    _Uwagi = value;
                    OnPropertyChanged(KolumnyPropertyChanged.Uwagi);
                }
            }
        }

        DaneUzytkownika _PrzypisanyOperator;
        public DaneUzytkownika PrzypisanyOperator
        {
            get { return _PrzypisanyOperator; }
            set
            {
                // Equality follows DaneUzytkownika's Equals, so two distinct instances count as a
                // change unless that method is overridden to compare them.
                if (Object.Equals(_PrzypisanyOperator, value) == false)
                {
                    _PrzypisanyOperator = value;
                    OnPropertyChanged(KolumnyPropertyChanged.PrzypisanyOperator);
                }
            }
        }

        /// <summary>
        /// The event is not serialized, so handlers are not carried into a serialized copy.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event once into a local avoids invoking it after another thread has set
            // it to null.
            var handler = PropertyChanged;
            if (handler != null) { handler(this, eventArgs); }
        }
    }
}
