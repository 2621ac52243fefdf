/*
 * Keeps the GLS options saved under NAZWA_PLIKU: default weight, currency, DomyslneMpk value and
 * country code, fixed remarks, and flags for adding the document number, taking the weight from
 * the document, inserting the default weight and three delivery options. Setters raise
 * PropertyChanged only on a real change. Odczytaj returns the saved copy or a default object, and
 * Zapisz writes every property back, so edits stay in memory until Zapisz runs.
 */
namespace DorvaTor.WFMAG.DO_GLS
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of WfMagDoGlsUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class WfMagDoGlsUstawienia : INotifyPropertyChanged
    {
        private const string NAZWA_PLIKU = "wf_mag_do_gls_ustawienia.xml";

        /// <summary>
        /// Unset fields hold false, 0m and null, so the fresh object from Odczytaj's fallback has
        /// every flag off and a default weight of 0.
        /// </summary>
        private bool _dodajNumerDokumentuDoUwag;
        private decimal _domyslnaWaga;
        private string _domyslnaWaluta;
        private string _domyslneMpk;
        private string _domyslnyKodKraju;
        private string _staleUwagi;
        private bool _wagaZDokumentu;
        private bool _wstawiajDomyslnaWage;
        private bool _zaznaczajDorDo10;
        private bool _zaznaczajDorDo12;
        private bool _zaznaczajDostWSobote;

        public bool DodajNumerDokumentuDoUwag
        {
            get { return _dodajNumerDokumentuDoUwag; }
            set
            {
                if (Equals(_dodajNumerDokumentuDoUwag, value)) return;
                _dodajNumerDokumentuDoUwag = value;
                OnPropertyChanged(nameof(DodajNumerDokumentuDoUwag));
            }
        }

        public decimal DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                // Decimal equality ignores scale: with 2.5 stored, assigning 2.50 counts as equal
                // and is dropped without an event.
                if (Equals(_domyslnaWaga, value)) return;
                _domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }

        public string DomyslnaWaluta
        {
            get { return _domyslnaWaluta; }
            set
            {
                if (Equals(_domyslnaWaluta, value)) return;
                _domyslnaWaluta = value;
                OnPropertyChanged(nameof(DomyslnaWaluta));
            }
        }

        public string DomyslneMpk
        {
            get { return _domyslneMpk; }
            set
            {
                if (Equals(_domyslneMpk, value)) return;
                _domyslneMpk = value;
                OnPropertyChanged(nameof(DomyslneMpk));
            }
        }

        public string DomyslnyKodKraju
        {
            get { return _domyslnyKodKraju; }
            set
            {
                if (Equals(_domyslnyKodKraju, value)) return;
                _domyslnyKodKraju = value;
                OnPropertyChanged(nameof(DomyslnyKodKraju));
            }
        }

        /// <summary>
        /// Kept apart from DodajNumerDokumentuDoUwag; this class never joins the two, it only
        /// stores the fixed text.
        /// </summary>
        public string StaleUwagi
        {
            get { return _staleUwagi; }
            set
            {
                if (Equals(_staleUwagi, value)) return;
                _staleUwagi = value;
                OnPropertyChanged(nameof(StaleUwagi));
            }
        }

        public bool WagaZDokumentu
        {
            get { return _wagaZDokumentu; }
            set
            {
                if (Equals(_wagaZDokumentu, value)) return;
                _wagaZDokumentu = value;
                OnPropertyChanged(nameof(WagaZDokumentu));
            }
        }

        public bool WstawiajDomyslnaWage
        {
            get { return _wstawiajDomyslnaWage; }
            set
            {
                if (Equals(_wstawiajDomyslnaWage, value)) return;
                _wstawiajDomyslnaWage = value;
                OnPropertyChanged(nameof(WstawiajDomyslnaWage));
            }
        }

        /// <summary>
        /// The three delivery flags are independent; setting one does not clear the others, so
        /// ZaznaczajDorDo10 and ZaznaczajDorDo12 can both be true.
        /// </summary>
        public bool ZaznaczajDorDo10
        {
            get { return _zaznaczajDorDo10; }
            set
            {
                if (Equals(_zaznaczajDorDo10, value)) return;
                _zaznaczajDorDo10 = value;
                OnPropertyChanged(nameof(ZaznaczajDorDo10));
            }
        }

        public bool ZaznaczajDorDo12
        {
            get { return _zaznaczajDorDo12; }
            set
            {
                if (Equals(_zaznaczajDorDo12, value)) return;
                _zaznaczajDorDo12 = value;
                OnPropertyChanged(nameof(ZaznaczajDorDo12));
            }
        }

        public bool ZaznaczajDostWSobote
        {
            get { return _zaznaczajDostWSobote; }
            set
            {
                if (Equals(_zaznaczajDostWSobote, value)) return;
                _zaznaczajDostWSobote = value;
                OnPropertyChanged(nameof(ZaznaczajDostWSobote));
            }
        }

        /// <summary>
        /// Writes all properties at once to the same file Odczytaj reads; setters never call it.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public static WfMagDoGlsUstawienia Odczytaj()
        {
            // A null result from DeSerializeObject is replaced by a new object with all defaults,
            // so callers always get a non-null instance.
            return Serializacja.DeSerializeObject<WfMagDoGlsUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new WfMagDoGlsUstawienia();
        }

        /// <summary>
        /// NonSerialized on the event's delegate field keeps subscribers out of runtime
        /// serialization of this [Serializable] class.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
