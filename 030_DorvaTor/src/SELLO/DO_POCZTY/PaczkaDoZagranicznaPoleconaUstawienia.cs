/*
 * Keeps the foreign registered-letter settings: flags for what goes into the description, a fixed
 * description text, poste restante, and the mass options with their default. Properties store a
 * value and raise PropertyChanged only when it differs from the old one. Zapisz writes the whole
 * object under its own file name in the settings location. Odczytaj reads it back, or returns a
 * new object with defaults when the read yields null.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of PaczkaDoZagranicznaPoleconaUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class PaczkaDoZagranicznaPoleconaUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// This name differs from those of the parcel-service and Valrovia settings, so saving this
        /// object does not write over their files.
        /// </summary>
        private const string NAZWA_PLIKU = "paczka_do_zagraniczna_polecona_ustawienia.xml";

        private bool _dodajNickDoOpisu;
        private bool _dodajNumerAukcjiDoOpisu;
        private bool _dodajNumerKoncowyDoOpisu;
        private bool _dodajSymboleTowarowDoOpisu;
        private bool _dodajTytulAukcjiDoOpisu;
        private decimal _domyslnaMasa;
        /// <summary>
        /// NieUstawiajMasy, WagaZSello and WstawiajMaseDomyslna are three independent flags. No
        /// setter clears one when another is set, so any mix of them can be stored and saved.
        /// </summary>
        private bool _nieUstawiajMasy;
        private bool _posteRestante;
        private string _stalyOpis;
        private bool _wagaZSello;
        private bool _wstawiajMaseDomyslna;
        private bool _wstawiajSymbolPaczkiDoOpisu;

        public bool DodajNickDoOpisu
        {
            get { return _dodajNickDoOpisu; }
            set
            {
                if (Equals(_dodajNickDoOpisu, value)) return;
                _dodajNickDoOpisu = value;
                OnPropertyChanged(nameof(DodajNickDoOpisu));
            }
        }

        public bool DodajNumerAukcjiDoOpisu
        {
            get { return _dodajNumerAukcjiDoOpisu; }
            set
            {
                if (Equals(_dodajNumerAukcjiDoOpisu, value)) return;
                _dodajNumerAukcjiDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerAukcjiDoOpisu));
            }
        }

        public bool DodajNumerKoncowyDoOpisu
        {
            get { return _dodajNumerKoncowyDoOpisu; }
            set
            {
                if (Equals(_dodajNumerKoncowyDoOpisu, value)) return;
                _dodajNumerKoncowyDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerKoncowyDoOpisu));
            }
        }

        public bool DodajSymboleTowarowDoOpisu
        {
            get { return _dodajSymboleTowarowDoOpisu; }
            set
            {
                if (Equals(_dodajSymboleTowarowDoOpisu, value)) return;
                _dodajSymboleTowarowDoOpisu = value;
                OnPropertyChanged(nameof(DodajSymboleTowarowDoOpisu));
            }
        }

        public bool DodajTytulAukcjiDoOpisu
        {
            get { return _dodajTytulAukcjiDoOpisu; }
            set
            {
                if (Equals(_dodajTytulAukcjiDoOpisu, value)) return;
                _dodajTytulAukcjiDoOpisu = value;
                OnPropertyChanged(nameof(DodajTytulAukcjiDoOpisu));
            }
        }

        /// <summary>
        /// A decimal, so writing 1.50 over 1.5 compares equal and is ignored. The field keeps 1.5
        /// and no event is raised.
        /// </summary>
        public decimal DomyslnaMasa
        {
            get { return _domyslnaMasa; }
            set
            {
                if (Equals(_domyslnaMasa, value)) return;
                _domyslnaMasa = value;
                OnPropertyChanged(nameof(DomyslnaMasa));
            }
        }

        public bool NieUstawiajMasy
        {
            get { return _nieUstawiajMasy; }
            set
            {
                if (Equals(_nieUstawiajMasy, value)) return;
                _nieUstawiajMasy = value;
                OnPropertyChanged(nameof(NieUstawiajMasy));
            }
        }

        public bool PosteRestante
        {
            get { return _posteRestante; }
            set
            {
                if (Equals(_posteRestante, value)) return;
                _posteRestante = value;
                OnPropertyChanged(nameof(PosteRestante));
            }
        }

        /// <summary>
        /// Null on a new object. Going from null to an empty string counts as a change and raises
        /// the event.
        /// </summary>
        public string StalyOpis
        {
            get { return _stalyOpis; }
            set
            {
                if (Equals(_stalyOpis, value)) return;
                _stalyOpis = value;
                OnPropertyChanged(nameof(StalyOpis));
            }
        }

        public bool WagaZSello
        {
            get { return _wagaZSello; }
            set
            {
                if (Equals(_wagaZSello, value)) return;
                _wagaZSello = value;
                OnPropertyChanged(nameof(WagaZSello));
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

        public bool WstawiajSymbolPaczkiDoOpisu
        {
            get { return _wstawiajSymbolPaczkiDoOpisu; }
            set
            {
                if (Equals(_wstawiajSymbolPaczkiDoOpisu, value)) return;
                _wstawiajSymbolPaczkiDoOpisu = value;
                OnPropertyChanged(nameof(WstawiajSymbolPaczkiDoOpisu));
            }
        }

        /// <summary>
        /// Only this call stores the values; changing a property alone writes nothing to the file.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public static PaczkaDoZagranicznaPoleconaUstawienia Odczytaj()
        {
            // Callers always get an object back, with default values when the read yields null.
            return Serializacja.DeSerializeObject<PaczkaDoZagranicznaPoleconaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new PaczkaDoZagranicznaPoleconaUstawienia();
        }

        /// <summary>
        /// Keeps the event's delegate field, and so any attached handlers, out of serialization
        /// driven by [Serializable].
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            // Does nothing while no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
