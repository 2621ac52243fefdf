/*
 * Holds package data read from one DataRow: count, packaging kind, weight and three dimensions.
 * Each property raises PropertyChanged only when its value actually changes. Odczytaj is the
 * factory: it takes column names from a MapowanieParametrowPaczki, reads each value through
 * WierszeParser, and copies RodzajZeSlownika from the mapping itself rather than from the row.
 * GetWagaWymiary formats the result as one display string.
 */
using System;
using System.Data;

using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.UTILS;
namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    [Serializable]
    public class OdczytaneParametryPaczki: INotifyPropertyChanged
    {

        public OdczytaneParametryPaczki()
        {
           
        }

        /// <summary>
        /// Starts at 0 and the setter accepts any int.
        /// </summary>
        private int _Liczba;
        /// <summary>
        /// Wprowadzona z etykietatora Liczba opakowan
        /// </summary>
        public int Liczba
        {
            get { return _Liczba; }
            set
            {
                // Returning on an equal value keeps the event from firing on no-op assignments,
                // such as setting Liczba to its current value.
                if (_Liczba == value) { return; }
                _Liczba = value;
                OnPropertyChanged(Czesci.Liczba);
            }
        }

        /// <summary>
        /// Null until set, unlike the decimal fields, which start at zero.
        /// </summary>
        private string _Rodzaj;
        /// <summary>
        /// Wprowadzona z etykietatora informacja o rodzaju opakowania
        /// </summary>
        public string Rodzaj
        {
            get { return _Rodzaj; }
            set
            {
                // String == compares contents, so assigning an equal string from another source
                // raises no event.
                if (_Rodzaj == value) { return; }
                _Rodzaj = value;
                OnPropertyChanged(Czesci.Rodzaj);
            }
        }


        private decimal _Waga = decimal.Zero;
        /// <summary>
        /// Wprowadzona z etykietatora Waga
        /// </summary>
        public decimal Waga
        {
            get { return _Waga; }
            set
            {
                if (_Waga == value) { return; }
                _Waga = value;
                OnPropertyChanged(Czesci.Waga);
            }
        }


        private decimal _Dlugosc = decimal.Zero;
        /// <summary>
        /// Wprowadzona z etykietatora Dlugosc
        /// </summary>
        public decimal Dlugosc
        {
            get { return _Dlugosc; }
            set
            {
                if (_Dlugosc == value) { return; }
                _Dlugosc = value;
                OnPropertyChanged(Czesci.Dlugosc);
            }
        }



        decimal _Szerokosc = decimal.Zero;
        /// <summary>
        /// Wprowadzona z etykietatora Szerokosc
        /// </summary>
        public decimal Szerokosc
        {
            get { return _Szerokosc; }
            set
            {
                if (_Szerokosc == value) { return; }
                _Szerokosc = value;
                OnPropertyChanged(Czesci.Szerokosc);
            }
        }


        decimal _Wysokosc = decimal.Zero;
        /// <summary>
        /// Wprowadzona z etykietatora Wysokosc
        /// </summary>
        public decimal Wysokosc
        {
            get { return _Wysokosc; }
            set
            {
                if (_Wysokosc == value) { return; }
                _Wysokosc = value;
                OnPropertyChanged(Czesci.Wysokosc);
            }
        }


        public static OdczytaneParametryPaczki Odczytaj(DataRow dr, MapowanieParametrowPaczki mapowanie)
        {
            // Both arguments are checked before any parsing, so a missing row or mapping fails
            // with ArgumentNullException naming that argument.
            if (dr == null) { throw new ArgumentNullException(nameof(dr)); }
            if (mapowanie == null) { throw new ArgumentNullException(nameof(mapowanie)); }

            // Values go through the setters of a new instance that has no subscribers yet, so no
            // change event reaches anyone while reading.
            OdczytaneParametryPaczki result = new OdczytaneParametryPaczki();
            WierszeParser wp = new WierszeParser(dr);

            result.Liczba = wp.OdczytajLiczbeValrelioPodanaOrazIstnieje(mapowanie.Liczba);
            result.Rodzaj = wp.OdczytajTekstValrelioPodanaOrazIstnieje(mapowanie.Rodzaj);
            // This flag comes from the mapping configuration, not the row, so every package read
            // with the same mapping gets the same value.
            result.RodzajZeSlownika = mapowanie.RodzajZeSlownika;
            // Each measurement uses the mapping's own column name for that field, and
            // WierszeParser decides what a missing or empty column yields.
            result.Waga = wp.OdczytajDecimalValrelioPodanaOrazIstnieje(mapowanie.Waga);
            result.Dlugosc = wp.OdczytajDecimalValrelioPodanaOrazIstnieje(mapowanie.Dlugosc);
            result.Szerokosc = wp.OdczytajDecimalValrelioPodanaOrazIstnieje(mapowanie.Szerokosc);
            result.Wysokosc = wp.OdczytajDecimalValrelioPodanaOrazIstnieje(mapowanie.Wysokosc);


            return result;

        }

        private bool _RodzajZeSlownika;
        /// <summary>
        /// Definiuje czy rodzaj odczytano z listy opakowań w systemie, czy samodzielnie wpisano (odczytano)
        /// </summary>
        public bool RodzajZeSlownika
        {
            get { return _RodzajZeSlownika; }
            set
            {
                if (_RodzajZeSlownika == value) { return; }
                _RodzajZeSlownika = value;
                OnPropertyChanged(Czesci.RodzajZeSlownika);
            }
        }

        public string GetWagaWymiary()
        {
            // Decimals keep their scale and follow the current culture, so Waga 12.50 with
            // dimensions 30, 20 and 10 gives "12.50 kg, 30 x 20 x 10 cm", or "12,50 kg, 30 x 20 x
            // 10 cm" under a Polish culture.
            return $"{this.Waga} kg, {this.Dlugosc} x {this.Szerokosc} x {this.Wysokosc} cm";
        }

        /// <summary>
        /// Handlers are not serialized, so subscribers must attach again after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the null check and the call on the same delegate even if a
            // handler unsubscribes in between.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);

            }
        }
    }
}
