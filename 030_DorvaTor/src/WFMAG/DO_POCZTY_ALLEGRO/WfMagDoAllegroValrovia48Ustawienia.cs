/*
 * Stores the defaults and switches used when WfMag documents become Allegro Valrovia 48 shipments.
 * The defaults are fixed amounts, weight, size class, insurance kind, transfer title, account
 * number and content text. The bool flags choose where each value comes from. Every setter writes
 * its field and raises PropertyChanged only when object.Equals finds the new value different.
 * There is no constructor, so a fresh instance has every flag false, the numbers at 0, the enums
 * at their underlying value 0 and the strings null. Several flags overlap, and nothing here stops
 * more than one of a group from being true.
 */
namespace DorvaTor.WFMAG.DO_POCZTY_ALLEGRO
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Settings of WfMagDoAllegroValrovia48Ustawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class WfMagDoAllegroValrovia48Ustawienia : INotifyPropertyChanged, global::DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// decimal.Equals compares numeric value regardless of scale. With 100m stored, assigning
        /// 100.00m returns early, raises nothing and keeps 100m, so the stored form still prints as
        /// "100".
        /// </summary>
        private decimal _domyslnaKwotaUbezpieczenia;
        /// <summary>
        /// Weight and value are whole numbers, unlike the decimal insurance amount. A fractional
        /// source has to be converted by the caller before it can be stored here.
        /// </summary>
        private int _domyslnaWaga;
        private int _domyslnaWartosc;
        /// <summary>
        /// Both enum fields start at their type's underlying value 0 on a new instance, whether or
        /// not that type names such a member.
        /// </summary>
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytBiznesowaType _domyslnyGabaryt;
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajUbezpieczeniaType _domyslnyRodzajUbezpieczenia;
        private string _domyslnyTytulPrzelewu;
        /// <summary>
        /// This flag, _wstawiajWageDomyslna and _wstawiajMaseZDokumentu are all kept independently,
        /// so the code that reads them decides which one wins when several are true.
        /// </summary>
        private bool _nieWstawiajWagi;
        private string _numerKontaBankowego;
        private string _stalyOpisZawartosci;
        private bool _ustawiajGabaryt;
        private bool _ustawiajOstroznie;
        private bool _wstawiajDomyslna;
        private bool _wstawiajMaseZDokumentu;
        private bool _wstawiajNumerDokumentuDoOpisu;
        private bool _wstawiajNumerDokumentuDoTytulu;
        private bool _wstawiajSprawdzenieZawartosci;
        /// <summary>
        /// The two insurance-source flags are likewise stored separately. No rule here allows only
        /// one of them to be set.
        /// </summary>
        private bool _wstawiajUbezpieczenieDomyslne;
        private bool _wstawiajUbezpieczenieZWartosci;
        private bool _wstawiajUwagiDokumentuDoOpisu;
        /// <summary>
        /// The pattern is held as plain text and is neither compiled nor validated in this class.
        /// </summary>
        private string _wstawiajUwagiDokumentuDoOpisuRegEx;
        private bool _wstawiajWageDomyslna;
        private bool _wstawiajWartoscZWartosci;
        private bool _zwiekszajUbezpieczenieDoPobrania;

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return _domyslnaKwotaUbezpieczenia; }
            set
            {
                if (Equals(_domyslnaKwotaUbezpieczenia, value)) return;
                _domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(DomyslnaKwotaUbezpieczenia));
            }
        }

        public int DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                // Boxed ints compare by value. Setting 0 over the default 0 is ignored, while
                // changing 0 to 250 raises exactly one PropertyChanged for DomyslnaWaga.
                if (Equals(_domyslnaWaga, value)) return;
                _domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }

        public int DomyslnaWartosc
        {
            get { return _domyslnaWartosc; }
            set
            {
                if (Equals(_domyslnaWartosc, value)) return;
                _domyslnaWartosc = value;
                OnPropertyChanged(nameof(DomyslnaWartosc));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytBiznesowaType DomyslnyGabaryt
        {
            get { return _domyslnyGabaryt; }
            set
            {
                if (Equals(_domyslnyGabaryt, value)) return;
                _domyslnyGabaryt = value;
                OnPropertyChanged(nameof(DomyslnyGabaryt));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajUbezpieczeniaType DomyslnyRodzajUbezpieczenia
        {
            get { return _domyslnyRodzajUbezpieczenia; }
            set
            {
                if (Equals(_domyslnyRodzajUbezpieczenia, value)) return;
                _domyslnyRodzajUbezpieczenia = value;
                OnPropertyChanged(nameof(DomyslnyRodzajUbezpieczenia));
            }
        }

        public string DomyslnyTytulPrzelewu
        {
            get { return _domyslnyTytulPrzelewu; }
            set
            {
                // Changing from null to "" notifies because the two are unequal. Re-entering the
                // same text does not.
                if (Equals(_domyslnyTytulPrzelewu, value)) return;
                _domyslnyTytulPrzelewu = value;
                OnPropertyChanged(nameof(DomyslnyTytulPrzelewu));
            }
        }

        public bool NieWstawiajWagi
        {
            get { return _nieWstawiajWagi; }
            set
            {
                if (Equals(_nieWstawiajWagi, value)) return;
                _nieWstawiajWagi = value;
                OnPropertyChanged(nameof(NieWstawiajWagi));
            }
        }

        public string NumerKontaBankowego
        {
            get { return _numerKontaBankowego; }
            set
            {
                // String comparison is ordinal and exact here. A value differing only by spaces or
                // letter case counts as a change and is stored as entered.
                if (Equals(_numerKontaBankowego, value)) return;
                _numerKontaBankowego = value;
                OnPropertyChanged(nameof(NumerKontaBankowego));
            }
        }

        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                if (Equals(_stalyOpisZawartosci, value)) return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged(nameof(StalyOpisZawartosci));
            }
        }

        public bool UstawiajGabaryt
        {
            get { return _ustawiajGabaryt; }
            set
            {
                if (Equals(_ustawiajGabaryt, value)) return;
                _ustawiajGabaryt = value;
                OnPropertyChanged(nameof(UstawiajGabaryt));
            }
        }

        public bool UstawiajOstroznie
        {
            get { return _ustawiajOstroznie; }
            set
            {
                if (Equals(_ustawiajOstroznie, value)) return;
                _ustawiajOstroznie = value;
                OnPropertyChanged(nameof(UstawiajOstroznie));
            }
        }

        public bool WstawiajDomyslna
        {
            get { return _wstawiajDomyslna; }
            set
            {
                if (Equals(_wstawiajDomyslna, value)) return;
                _wstawiajDomyslna = value;
                OnPropertyChanged(nameof(WstawiajDomyslna));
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

        public bool WstawiajNumerDokumentuDoTytulu
        {
            get { return _wstawiajNumerDokumentuDoTytulu; }
            set
            {
                if (Equals(_wstawiajNumerDokumentuDoTytulu, value)) return;
                _wstawiajNumerDokumentuDoTytulu = value;
                OnPropertyChanged(nameof(WstawiajNumerDokumentuDoTytulu));
            }
        }

        public bool WstawiajSprawdzenieZawartosci
        {
            get { return _wstawiajSprawdzenieZawartosci; }
            set
            {
                if (Equals(_wstawiajSprawdzenieZawartosci, value)) return;
                _wstawiajSprawdzenieZawartosci = value;
                OnPropertyChanged(nameof(WstawiajSprawdzenieZawartosci));
            }
        }

        public bool WstawiajUbezpieczenieDomyslne
        {
            get { return _wstawiajUbezpieczenieDomyslne; }
            set
            {
                if (Equals(_wstawiajUbezpieczenieDomyslne, value)) return;
                _wstawiajUbezpieczenieDomyslne = value;
                OnPropertyChanged(nameof(WstawiajUbezpieczenieDomyslne));
            }
        }

        public bool WstawiajUbezpieczenieZWartosci
        {
            get { return _wstawiajUbezpieczenieZWartosci; }
            set
            {
                if (Equals(_wstawiajUbezpieczenieZWartosci, value)) return;
                _wstawiajUbezpieczenieZWartosci = value;
                OnPropertyChanged(nameof(WstawiajUbezpieczenieZWartosci));
            }
        }

        public bool WstawiajUwagiDokumentuDoOpisu
        {
            get { return _wstawiajUwagiDokumentuDoOpisu; }
            set
            {
                if (Equals(_wstawiajUwagiDokumentuDoOpisu, value)) return;
                _wstawiajUwagiDokumentuDoOpisu = value;
                OnPropertyChanged(nameof(WstawiajUwagiDokumentuDoOpisu));
            }
        }

        public string WstawiajUwagiDokumentuDoOpisuRegEx
        {
            get { return _wstawiajUwagiDokumentuDoOpisuRegEx; }
            set
            {
                if (Equals(_wstawiajUwagiDokumentuDoOpisuRegEx, value)) return;
                _wstawiajUwagiDokumentuDoOpisuRegEx = value;
                OnPropertyChanged(nameof(WstawiajUwagiDokumentuDoOpisuRegEx));
            }
        }

        public bool WstawiajWageDomyslna
        {
            get { return _wstawiajWageDomyslna; }
            set
            {
                if (Equals(_wstawiajWageDomyslna, value)) return;
                _wstawiajWageDomyslna = value;
                OnPropertyChanged(nameof(WstawiajWageDomyslna));
            }
        }

        public bool WstawiajWartoscZWartosci
        {
            get { return _wstawiajWartoscZWartosci; }
            set
            {
                if (Equals(_wstawiajWartoscZWartosci, value)) return;
                _wstawiajWartoscZWartosci = value;
                OnPropertyChanged(nameof(WstawiajWartoscZWartosci));
            }
        }

        public bool ZwiekszajUbezpieczenieDoPobrania
        {
            get { return _zwiekszajUbezpieczenieDoPobrania; }
            set
            {
                if (Equals(_zwiekszajUbezpieczenieDoPobrania, value)) return;
                _zwiekszajUbezpieczenieDoPobrania = value;
                OnPropertyChanged(nameof(ZwiekszajUbezpieczenieDoPobrania));
            }
        }

        /// <summary>
        /// The name is static, so every instance shares it and GetNazwaPliku returns its current
        /// value.
        /// </summary>
        public static string NAZWA_PLIKU = "wfmagdoallegrovalrovia48ustawienia.xml";

        /// <summary>
        /// Only the file name is provided here. This class has no save or load method of its own,
        /// unlike WfMagDoPWRUstawienia below.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// NonSerialized on the generated delegate field keeps subscribed views out of serializers
        /// that honour the attribute.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            // Reading the delegate through ?. skips the call when nothing is subscribed, for
            // example while a new or freshly deserialized object is being filled.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
