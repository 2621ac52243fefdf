/*
 * Holds the options for turning WF-MAG documents into TBA shipments, and stores them in a file
 * under the settings location. Odczytaj loads an instance through Serializacja, and Zapisz writes
 * the current instance back to the same file name. Each property stores its value in a backing
 * field. It raises PropertyChanged only when the new value differs from the stored one, so a bound
 * view is told only about real edits. The properties are marked DoNotNotify so that the
 * PropertyChanged weaver does not add notification on top of the hand-written setters.
 */
using PropertyChanged;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.WFMAG.DO_TBA
{
    [Serializable]
    public class UstawieniaWfMagDoTba : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz share this one file name, so renaming it makes saved settings
        /// unreachable until they are saved again.
        /// </summary>
        private const string NAZWA_PLIKU = "wfmag_tba_ustawienia.xml";

        /// <summary>
        /// Package kind starts as Paleta. Every other option starts at its type default: false, 0
        /// or null.
        /// </summary>
        public UstawieniaWfMagDoTba()
        {
            RodzajPaczki = RodzajPaczkiTba.Paleta;
        }

        [DoNotNotify]        
        public string NumerRachunkuBankowego
        {
            get { return _NumerRachunkuBankowego; }
            set
            {
                // The comparison is ordinal, so "abc" to "ABC" counts as a change and raises the
                // event, while null to null raises nothing.
                if (string.Equals(_NumerRachunkuBankowego, value, StringComparison.Ordinal))
                    return;

                _NumerRachunkuBankowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerRachunkuBankowego)));
            }
        }
        private string _NumerRachunkuBankowego;

        [DoNotNotify]
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return _DomyslnaKwotaUbezpieczenia; }
            set
            {
                // Decimal equality ignores scale: with 1.0 stored, assigning 1.00 returns here, so
                // the stored value keeps its old scale and no event fires.
                if (_DomyslnaKwotaUbezpieczenia == value)
                    return;

                _DomyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
            }
        }
        private decimal _DomyslnaKwotaUbezpieczenia;

        [DoNotNotify]
        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return _ZwiekszajUbezpieczenieDoKwotyPobrania; }
            set
            {
                // Assigning the value already held is a no-op, which keeps two-way bindings from
                // looping through repeated notifications.
                if (_ZwiekszajUbezpieczenieDoKwotyPobrania == value)
                    return;

                _ZwiekszajUbezpieczenieDoKwotyPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania)));
            }
        }
        private bool _ZwiekszajUbezpieczenieDoKwotyPobrania;

        [DoNotNotify]
        public bool UbezpieczenieZKwotyDokumentu
        {
            get { return _UbezpieczenieZKwotyDokumentu; }
            set
            {
                if (_UbezpieczenieZKwotyDokumentu == value)
                    return;

                _UbezpieczenieZKwotyDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZKwotyDokumentu)));
            }
        }
        private bool _UbezpieczenieZKwotyDokumentu;

        [DoNotNotify]
        public RodzajPaczkiTba RodzajPaczki
        {
            get { return _RodzajPaczki; }
            set
            {
                // The enum is compared by its underlying value, so any value cast into
                // RodzajPaczkiTba is accepted without range checks.
                if (_RodzajPaczki == value)
                    return;

                _RodzajPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajPaczki)));
            }
        }
        private RodzajPaczkiTba _RodzajPaczki;

        [DoNotNotify]
        public decimal DomyslnaWagaPaczki
        {
            get { return _DomyslnaWagaPaczki; }
            set
            {
                // Uses the same scale-insensitive decimal comparison as the insurance amount, so
                // 2.5 and 2.50 count as the same weight.
                if (_DomyslnaWagaPaczki == value)
                    return;

                _DomyslnaWagaPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWagaPaczki)));
            }
        }
        private decimal _DomyslnaWagaPaczki;

        [DoNotNotify]
        public bool WagaZPozycjiDokumentu
        {
            get { return _WagaZPozycjiDokumentu; }
            set
            {
                if (_WagaZPozycjiDokumentu == value)
                    return;

                _WagaZPozycjiDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZPozycjiDokumentu)));
            }
        }
        private bool _WagaZPozycjiDokumentu;

        [DoNotNotify]
        public string StalyOpisZawartosci
        {
            get { return _StalyOpisZawartosci; }
            set
            {
                // Ordinal check as for the bank account: case or whitespace differences count as a
                // change, and an empty string differs from null.
                if (string.Equals(_StalyOpisZawartosci, value, StringComparison.Ordinal))
                    return;

                _StalyOpisZawartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
            }
        }
        private string _StalyOpisZawartosci;

        [DoNotNotify]
        public bool DodajNumerDokumentuDoOpisu
        {
            get { return _DodajNumerDokumentuDoOpisu; }
            set
            {
                if (_DodajNumerDokumentuDoOpisu == value)
                    return;

                _DodajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoOpisu)));
            }
        }
        private bool _DodajNumerDokumentuDoOpisu;

        [DoNotNotify]
        public bool ZaznaczZwrotDokumentow
        {
            get { return _ZaznaczZwrotDokumentow; }
            set
            {
                if (_ZaznaczZwrotDokumentow == value)
                    return;

                _ZaznaczZwrotDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczZwrotDokumentow)));
            }
        }
        private bool _ZaznaczZwrotDokumentow;

        [DoNotNotify]
        public bool ZaznaczDoreczenieDoSieciHandlowych
        {
            get { return _ZaznaczDoreczenieDoSieciHandlowych; }
            set
            {
                if (_ZaznaczDoreczenieDoSieciHandlowych == value)
                    return;

                _ZaznaczDoreczenieDoSieciHandlowych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczDoreczenieDoSieciHandlowych)));
            }
        }
        private bool _ZaznaczDoreczenieDoSieciHandlowych;

        [DoNotNotify]
        public bool ZaznaczDoreczenieDoOsobyFirycznej
        {
            get { return _ZaznaczDoreczenieDoOsobyFirycznej; }
            set
            {
                if (_ZaznaczDoreczenieDoOsobyFirycznej == value)
                    return;

                _ZaznaczDoreczenieDoOsobyFirycznej = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczDoreczenieDoOsobyFirycznej)));
            }
        }
        private bool _ZaznaczDoreczenieDoOsobyFirycznej;

        /// <summary>
        /// Returns the deserialized settings, or a fresh instance with the constructor defaults
        /// when Serializacja gives back null. Callers therefore always receive an object.
        /// </summary>
        public static UstawieniaWfMagDoTba Odczytaj()
        {
            var u = Serializacja.DeSerializeObject<UstawieniaWfMagDoTba>(NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia);
            if (u == null)
                u = new UstawieniaWfMagDoTba();

            return u;
        }

        public void Zapisz()
        {
            // Writes the whole object, including unchanged defaults, to the shared file name. A
            // later Odczytaj reads back exactly this state.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The NonSerialized field target keeps the event's delegate list, and through it any
        /// subscribed views, out of the saved data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copies the delegate to a local first, so a handler removed by another thread after
            // the null check cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
