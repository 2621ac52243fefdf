/*
 * Holds the user's options for exporting orders as "firmowa polecona" shipments and persists them
 * to a settings file. Each property raises PropertyChanged only when its value really changes, so
 * a bound view can edit the object directly. Odczytaj loads a saved copy or falls back to
 * constructor defaults, Zapisz writes the current state back, and ZlecenieDoFirmowaPolecona.Go
 * reads the flags when it builds a shipment.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
    [Serializable]
    public class ZlecenieDoFirmowaPoleconaUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Both Odczytaj and Zapisz use this file name, so changing it makes previously saved
        /// settings unreachable.
        /// </summary>
        private const string NAZWA_PLIKU = @"zlecenia_poczta_firmowa_polecona_ustawienia.xml";

        /// <summary>
        /// Fresh instances take mass from the positions and put both order numbers into the
        /// description; every other option starts as false, 0 or null.
        /// </summary>
        public ZlecenieDoFirmowaPoleconaUstawienia()
        {
            this.WstawmaseZPozycji = true;
            this.DodawajNrPelnyDoOpisu = true;
            this.DodawajNrZewnetrznyDoOpisu = true;
            
        }


        private bool _WstawmaseZPozycji;

        public bool WstawmaseZPozycji
        {
            get { return _WstawmaseZPozycji; }
            set
            {
                // This early return suppresses PropertyChanged when the value is unchanged, which
                // avoids redundant notifications to bound controls; every setter below follows the
                // same pattern.
                if (_WstawmaseZPozycji == value)
                    return;

                _WstawmaseZPozycji = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("WstawmaseZPozycji"));
            }
        }

        private bool _WstawiajMaseDomyslna;

        public bool WstawiajMaseDomyslna
        {
            get { return _WstawiajMaseDomyslna; }
            set
            {
                if (_WstawiajMaseDomyslna == value)
                    return;

                _WstawiajMaseDomyslna = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("WstawiajMaseDomyslna"));
            }
        }

        private int _DomyslnaWagaPaczki;

        /// <summary>
        /// The exporter writes this value into masa as it is, without the ×1000 scaling applied to
        /// position weights, so it must already be in the final units.
        /// </summary>
        public int DomyslnaWagaPaczki
        {
            get { return _DomyslnaWagaPaczki; }
            set
            {
                if (_DomyslnaWagaPaczki == value)
                    return;

                _DomyslnaWagaPaczki = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("DomyslnaWagaPaczki"));
            }
        }


        private bool _NieWstawiajMasy;

        /// <summary>
        /// In the exporter this flag only matters through the negation: when it is false,
        /// masaSpecified is true even if neither mass option is on.
        /// </summary>
        public bool NieWstawiajMasy
        {
            get { return _NieWstawiajMasy; }
            set
            {
                if (_NieWstawiajMasy == value)
                    return;

                _NieWstawiajMasy = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("NieWstawiajMasy"));
            }
        }


        private bool _ZaznaczajMiejscowa;

        public bool ZaznaczajMiejscowa
        {
            get { return _ZaznaczajMiejscowa; }
            set
            {
                if (_ZaznaczajMiejscowa == value)
                    return;

                _ZaznaczajMiejscowa = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("ZaznaczajMiejscowa"));
            }
        }


        private bool _ZaznaczajPosteRestante;

        public bool ZaznaczajPosteRestante
        {
            get { return _ZaznaczajPosteRestante; }
            set
            {
                if (_ZaznaczajPosteRestante == value)
                    return;

                _ZaznaczajPosteRestante = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("ZaznaczajPosteRestante"));
            }
        }


        private string _StalyOpisZawartosci;

        public string StalyOpisZawartosci
        {
            get { return _StalyOpisZawartosci; }
            set
            {
                // Ordinal comparison treats null and null as equal, so assigning null twice raises
                // no event.
                if (String.Equals(_StalyOpisZawartosci, value, StringComparison.Ordinal))
                    return;

                _StalyOpisZawartosci = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("StalyOpisZawartosci"));
            }
        }


        private bool _DodawajNrPelnyDoOpisu;

        public bool DodawajNrPelnyDoOpisu
        {
            get { return _DodawajNrPelnyDoOpisu; }
            set
            {
                if (_DodawajNrPelnyDoOpisu == value)
                    return;

                _DodawajNrPelnyDoOpisu = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("DodawajNrPelnyDoOpisu"));
            }
        }


        private bool _DodawajNrZewnetrznyDoOpisu;

        public bool DodawajNrZewnetrznyDoOpisu
        {
            get { return _DodawajNrZewnetrznyDoOpisu; }
            set
            {
                if (_DodawajNrZewnetrznyDoOpisu == value)
                    return;

                _DodawajNrZewnetrznyDoOpisu = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("DodawajNrZewnetrznyDoOpisu"));
            }
        }

        public static ZlecenieDoFirmowaPoleconaUstawienia Odczytaj()
        {
            // When deserialization yields null, a new instance with constructor defaults is
            // returned, so callers always get an object.
            return Serializacja.DeSerializeObject<ZlecenieDoFirmowaPoleconaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new ZlecenieDoFirmowaPoleconaUstawienia();
        }
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The attribute targets the event's backing field, which keeps subscribed handlers out of
        /// serialization.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }


    }
}
