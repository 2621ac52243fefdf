/*
 * Holds the settings for an unregistered domestic postal shipment: the default format, three
 * weight-handling flags, a fixed content description and flags for adding document numbers to that
 * description. Every property setter compares the new value with its backing field and raises
 * PropertyChanged only when the value really changes, so bound views update without redundant
 * events. The class is marked serializable but excludes the event from serialization, and
 * GetNazwaPliku supplies the XML file name under which an instance is saved.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    [Serializable]
    public class SubiektGtDoNierejestrowanaKrajowaUstawienia :
        IUstawienieZapisywalneDoPliku,
        INotifyPropertyChanged
    {
        private FormatType _domyslnyFormat;
        private bool _wstawiajWageZDokumentu;
        /// <summary>
        /// Nothing in this class stops more than one of the three weight flags being true at once.
        /// </summary>
        private bool _ustawiajWageDomyslna;
        private int _domyslnaWaga;
        private bool _nieUstawiajWagi;
        private string _stalyOpisZawartosci;
        private bool _dodajNumerDokumentuDoOpisu;
        private bool _dodajNumerZrodlowyDoOpisu;
        private bool _dodajNumerKoncowyDoOpisu;
        private bool _dodajNumerOryginalu;
        /// <summary>
        /// Static and not readonly, so reassigning it changes the file name GetNazwaPliku returns
        /// for every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_poczta_nierejestrowanaKrajowa_ustawienia.xml";

        /// <summary>
        /// Defaults: weight taken from the document, document number added to the description,
        /// format S. Every other flag starts false, DomyslnaWaga starts at 0 and
        /// StalyOpisZawartosci starts null. These assignments go through the setters, but no
        /// handler can be attached yet, so no event reaches anyone.
        /// </summary>
        public SubiektGtDoNierejestrowanaKrajowaUstawienia()
        {
            WstawiajWageZDokumentu = true;
            DodajNumerDokumentuDoOpisu = true;
            DomyslnyFormat = FormatType.S;
        }
        #region PARSOWANE DO XML
        
        #region sekcja 4 STRONA ADRESOWA
        public FormatType DomyslnyFormat
        {
            get => _domyslnyFormat;
            set
            {
                // The equality guard keeps repeated assignments silent; for example, assigning S
                // when the format is already S raises nothing.
                if (_domyslnyFormat == value) return;
                _domyslnyFormat = value;
                OnPropertyChanged(nameof(DomyslnyFormat));
            }
        }
        #endregion
        #region sekcja 5 OPIS ZAWARTOŚCI PRZESYŁKI
        public bool WstawiajWageZDokumentu
        {
            get => _wstawiajWageZDokumentu;
            set
            {
                if (_wstawiajWageZDokumentu == value) return;
                _wstawiajWageZDokumentu = value;
                OnPropertyChanged(nameof(WstawiajWageZDokumentu));
            }
        }
        public bool UstawiajWageDomyslna
        {
            get => _ustawiajWageDomyslna;
            set
            {
                if (_ustawiajWageDomyslna == value) return;
                _ustawiajWageDomyslna = value;
                OnPropertyChanged(nameof(UstawiajWageDomyslna));
            }
        }
        public int DomyslnaWaga
        {
            get => _domyslnaWaga;
            set
            {
                // Object.Equals boxes both ints, but the result matches ==: 5 and 5 return early,
                // while 5 and 0 go on to store the value and notify.
                if (System.Object.Equals(_domyslnaWaga, value)) return;
                _domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }
        public bool NieUstawiajWagi
        {
            get => _nieUstawiajWagi;
            set
            {
                if (_nieUstawiajWagi == value) return;
                _nieUstawiajWagi = value;
                OnPropertyChanged(nameof(NieUstawiajWagi));
            }
        }
        public string StalyOpisZawartosci
        {
            get => _stalyOpisZawartosci;
            set
            {
                // string.Equals compares ordinally and accepts null, so null to null is silent,
                // but null to "" counts as a change and raises the event.
                if (string.Equals(_stalyOpisZawartosci, value) ) return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged(nameof(StalyOpisZawartosci));
            }
        }
        public bool DodajNumerDokumentuDoOpisu
        {
            get => _dodajNumerDokumentuDoOpisu;
            set
            {
                if (_dodajNumerDokumentuDoOpisu == value) return;
                _dodajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerDokumentuDoOpisu));
            }
        }
        public bool DodajNumerZrodlowyDoOpisu
        {
            get => _dodajNumerZrodlowyDoOpisu;
            set
            {
                if (_dodajNumerZrodlowyDoOpisu == value) return;
                _dodajNumerZrodlowyDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerZrodlowyDoOpisu));
            }
        }
        public bool DodajNumerKoncowyDoOpisu
        {
            get => _dodajNumerKoncowyDoOpisu;
            set
            {
                if (_dodajNumerKoncowyDoOpisu == value) return;
                _dodajNumerKoncowyDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerKoncowyDoOpisu));
            }
        }
        public bool DodajNumerOryginalu
        {
            get => _dodajNumerOryginalu;

            set
            {
                if (_dodajNumerOryginalu == value) return;
                _dodajNumerOryginalu = value;
                OnPropertyChanged(nameof(DodajNumerOryginalu));
            }
        }
        #endregion
        #endregion
        #region Interfejsy i nadpisania
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field the compiler generates, so
        /// subscribed handlers are never serialized with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The null-conditional reads the delegate once and does nothing when no handler is
            // attached.
            PropertyChanged?.Invoke(this, e);
        }
        #endregion
    }
}
