namespace DorvaTor.WFMAG.DO_POCZTY
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of UstawieniaDokumentDoPolecona, kept in their own file.
    /// </summary>
    [Serializable]
    public class UstawieniaDokumentDoPolecona : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj share this name, so changing it points reads away from the file
        /// already saved.
        /// </summary>
        private const string NAZWA_PLIKU = "ustawienia_dokument_do_polecona.xml";

        /// <summary>
        /// On a fresh instance all flags are false, DomyslnaWaga is 0, the text is null and both
        /// enums hold their zero value. DomyslnaWaga is an int, so it holds whole numbers only.
        /// </summary>
        private int _domyslnaWaga;
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.FormatType _domyslnyFormat;
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytType _domyslnyGabaryt;
        /// <summary>
        /// NieWstawiajMasy, WstawiajMaseDomyslna and WstawiajMaseZDokumentu are independent
        /// booleans. This class does not stop more than one of them being true.
        /// </summary>
        private bool _nieWstawiajMasy;
        private string _stalyOpisZawartosci;
        private bool _wstawiajDlaOciemnialych;
        private bool _wstawiajEgzemplarzBiblioteczny;
        private bool _wstawiajMaseDomyslna;
        private bool _wstawiajMaseZDokumentu;
        private bool _wstawiajNumerDokumentuDoOpisu;
        private bool _wstawiajPosteRestante;

        public int DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                if (Equals(_domyslnaWaga, value)) return;
                _domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.FormatType DomyslnyFormat
        {
            get { return _domyslnyFormat; }
            set
            {
                // Both enum values are boxed and compared by type and value, so reassigning the
                // current value raises nothing.
                if (Equals(_domyslnyFormat, value)) return;
                _domyslnyFormat = value;
                OnPropertyChanged(nameof(DomyslnyFormat));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytType DomyslnyGabaryt
        {
            get { return _domyslnyGabaryt; }
            set
            {
                if (Equals(_domyslnyGabaryt, value)) return;
                _domyslnyGabaryt = value;
                OnPropertyChanged(nameof(DomyslnyGabaryt));
            }
        }

        public bool NieWstawiajMasy
        {
            get { return _nieWstawiajMasy; }
            set
            {
                if (Equals(_nieWstawiajMasy, value)) return;
                _nieWstawiajMasy = value;
                OnPropertyChanged(nameof(NieWstawiajMasy));
            }
        }

        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                // Strings compare by ordinal value. Null and an empty string differ, so switching
                // between them raises a notification.
                if (Equals(_stalyOpisZawartosci, value)) return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged(nameof(StalyOpisZawartosci));
            }
        }

        public bool WstawiajDlaOciemnialych
        {
            get { return _wstawiajDlaOciemnialych; }
            set
            {
                if (Equals(_wstawiajDlaOciemnialych, value)) return;
                _wstawiajDlaOciemnialych = value;
                OnPropertyChanged(nameof(WstawiajDlaOciemnialych));
            }
        }

        public bool WstawiajEgzemplarzBiblioteczny
        {
            get { return _wstawiajEgzemplarzBiblioteczny; }
            set
            {
                if (Equals(_wstawiajEgzemplarzBiblioteczny, value)) return;
                _wstawiajEgzemplarzBiblioteczny = value;
                OnPropertyChanged(nameof(WstawiajEgzemplarzBiblioteczny));
            }
        }

        public bool WstawiajMaseDomyslna
        {
            get { return _wstawiajMaseDomyslna; }
            set
            {
                if (Equals(_wstawiajMaseDomyslna, value)) return;
                _wstawiajMaseDomyslna = value;
                OnPropertyChanged(nameof(WstawiajMaseDomyslna));
            }
        }

        public bool WstawiajMaseZDokumentu
        {
            get { return _wstawiajMaseZDokumentu; }
            set
            {
                if (Equals(_wstawiajMaseZDokumentu, value)) return;
                _wstawiajMaseZDokumentu = value;
                OnPropertyChanged(nameof(WstawiajMaseZDokumentu));
            }
        }

        public bool WstawiajNumerDokumentuDoOpisu
        {
            get { return _wstawiajNumerDokumentuDoOpisu; }
            set
            {
                if (Equals(_wstawiajNumerDokumentuDoOpisu, value)) return;
                _wstawiajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(nameof(WstawiajNumerDokumentuDoOpisu));
            }
        }

        public bool WstawiajPosteRestante
        {
            get { return _wstawiajPosteRestante; }
            set
            {
                if (Equals(_wstawiajPosteRestante, value)) return;
                _wstawiajPosteRestante = value;
                OnPropertyChanged(nameof(WstawiajPosteRestante));
            }
        }

        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public static UstawieniaDokumentDoPolecona Odczytaj()
        {
            // Never returns null: a null result from deserialization falls back to a new instance
            // with default values.
            return Serializacja.DeSerializeObject<UstawieniaDokumentDoPolecona>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaDokumentDoPolecona();
        }

        /// <summary>
        /// The field: target marks the compiler-generated delegate field, keeping subscribers out
        /// of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
