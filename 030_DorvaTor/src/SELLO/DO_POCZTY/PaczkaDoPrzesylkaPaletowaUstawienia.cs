using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// Settings for pallet shipments, kept as one object. Each property setter skips unchanged
    /// values, so PropertyChanged fires only on a real change. Odczytaj reads the object from the
    /// file and Zapisz writes it back.
    /// </summary>
    [Serializable()]
    public class PaczkaDoPrzesylkaPaletowaUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Both Odczytaj and Zapisz use this name in the application directory. Renaming it orphans
        /// an existing file, and the next read falls back to the constructor defaults.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_poczta_przesylka_paletowa_ustawienia.xml";

        /// <summary>
        /// Defaults for a fresh object. Odczytaj returns one of these whenever deserialization
        /// yields null, so they are what a first run sees. Any flag not set here starts as false,
        /// numbers as zero and texts as null.
        /// </summary>
        public PaczkaDoPrzesylkaPaletowaUstawienia()
        {
            DodajSymbolPaczkiDoZawartosci = true;
            DodajSymbolPaczkiDoTytulu = true;
            WstawiajWageZSello = true;
            // Setters are independent: turning on one of the value flags
            // (WartoscZWartosciTransakcji, WstawiajWartoscDomyslna, NieUsatwiajWartosci) leaves
            // the others as they are.
            NieUsatwiajWartosci = true;

            // INNA is set explicitly rather than relying on whichever enum member is the default
            // value.
            DomyslnyRodzajPalety = RodzajPaletyType.INNA;
            UstawiajDateZaladunkuDzisiaj = true;
        }

        private string _stalaZawartosc;
        public string StalaZawartosc
        {
            get { return _stalaZawartosc; }
            set
            {
                // Ordinal comparison, so a change in letter case alone still counts as a change.
                // null equals null, so assigning null twice raises no event.
                if (String.Equals(_stalaZawartosc, value, StringComparison.Ordinal)) return;

               _stalaZawartosc = value;
                // The argument is a cached instance taken from the view model's
                // PropertyArgsKlucze. Adding a property here needs a matching entry there, or this
                // line does not compile.
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.StalaZawartosc);
            }
        }

        private bool _dodajSymbolPaczkiDoZawartosci;
        public bool DodajSymbolPaczkiDoZawartosci
        {
            get { return _dodajSymbolPaczkiDoZawartosci; }
            set
            {
                if (_dodajSymbolPaczkiDoZawartosci == value) return;

                _dodajSymbolPaczkiDoZawartosci = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajSymbolPaczkiDoZawartosci);
            }
        }
        private bool _dodajNrKoncowyDoZawartosci;
        public bool DodajNrKoncowyDoZawartosci
        {
            get { return _dodajNrKoncowyDoZawartosci; }
            set
            {
                if (_dodajNrKoncowyDoZawartosci == value) return;

                _dodajNrKoncowyDoZawartosci = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajNrKoncowyDoZawartosci);
            }
        }
        private bool _dodajNickKupujacegoDoZawartosci;
        public bool DodajNickKupujacegoDoZawartosci
        {
            get { return _dodajNickKupujacegoDoZawartosci; }
            set
            {
                if (_dodajNickKupujacegoDoZawartosci == value) return;

                _dodajNickKupujacegoDoZawartosci = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajNickKupujacegoDoZawartosci);
            }
        }
        private bool _dodajNumerAukcjiDoZawartosci;
        public bool DodajNumerAukcjiDoZawartosci
        {
            get { return _dodajNumerAukcjiDoZawartosci; }
            set
            {
                if (_dodajNumerAukcjiDoZawartosci == value) return;

                _dodajNumerAukcjiDoZawartosci = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajNumerAukcjiDoZawartosci);
            }
        }
        private bool _dodajNazweAukcjiDoZawartosci;
        public bool DodajNazweAukcjiDoZawartosci
        {
            get { return _dodajNazweAukcjiDoZawartosci; }
            set
            {
                if (_dodajNazweAukcjiDoZawartosci == value) return;

                _dodajNazweAukcjiDoZawartosci = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajNazweAukcjiDoZawartosci);
            }
        }
        private bool _dodajSymboleTowarowDoZawartosci;
        public bool DodajSymboleTowarowDoZawartosci
        {
            get { return _dodajSymboleTowarowDoZawartosci; }
            set
            {
                if (_dodajSymboleTowarowDoZawartosci == value) return;

                _dodajSymboleTowarowDoZawartosci = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajSymboleTowarowDoZawartosci);
            }
        }

        private bool _wstawiajWageZSello;
        public bool WstawiajWageZSello
        {
            get { return _wstawiajWageZSello; }
            set
            {
                if (_wstawiajWageZSello == value) return;

                _wstawiajWageZSello = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.WstawiajWageZSello);
            }
        }
        private bool _ustawiajWageDomyslna;
        public bool UstawiajWageDomyslna
        {
            get { return _ustawiajWageDomyslna; }
            set
            {
                if (_ustawiajWageDomyslna == value) return;

                _ustawiajWageDomyslna = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.UstawiajWageDomyslna);
            }
        }
        private bool _nieUstawiajMasy;
        public bool NieUstawiajMasy
        {
            get { return _nieUstawiajMasy; }
            set
            {
                if (_nieUstawiajMasy == value) return;

                _nieUstawiajMasy = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.NieUstawiajMasy);
            }
        }
        /// <summary>
        /// No range check: zero or negative weights are stored and saved as given.
        /// </summary>
        private int _domyslnaWaga;
        public int DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                if (_domyslnaWaga == value) return;

                _domyslnaWaga = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DomyslnaWaga);
            }
        }
        private bool _ustawiajDateZaladunkuDzisiaj;
        public bool UstawiajDateZaladunkuDzisiaj
        {
            get { return _ustawiajDateZaladunkuDzisiaj; }
            set
            {
                if (_ustawiajDateZaladunkuDzisiaj == value) return;

                _ustawiajDateZaladunkuDzisiaj = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.UstawiajDateZaladunkuDzisiaj);
            }
        }

        private bool _wartoscZWartosciTransakcji;
        public bool WartoscZWartosciTransakcji
        {
            get { return _wartoscZWartosciTransakcji; }
            set
            {
                if (_wartoscZWartosciTransakcji == value) return;

                _wartoscZWartosciTransakcji = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.WartoscZWartosciTransakcji);
            }
        }

        private bool _wstawiajWartoscDomyslna;
        public bool WstawiajWartoscDomyslna
        {
            get { return _wstawiajWartoscDomyslna; }
            set
            {
                if (_wstawiajWartoscDomyslna == value) return;

                _wstawiajWartoscDomyslna = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.WstawiajWartoscDomyslna);
            }
        }
        /// <summary>
        /// decimal.Equals compares numeric value, not scale. Changing 10.0m to 10.00m is treated as
        /// no change, raises no event and keeps the old scale.
        /// </summary>
        private decimal _domyslnaWartoscPaczki;
        public decimal DomyslnaWartoscPaczki
        {
            get { return _domyslnaWartoscPaczki; }
            set
            {
                if (decimal.Equals(_domyslnaWartoscPaczki, value)) return;

                _domyslnaWartoscPaczki = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DomyslnaWartoscPaczki);
            }
        }

        private bool _nieUsatwiajWartosci;
        public bool NieUsatwiajWartosci
        {
            get { return _nieUsatwiajWartosci; }
            set
            {
                if (_nieUsatwiajWartosci == value) return;

                _nieUsatwiajWartosci = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.NieUsatwiajWartosci);
            }
        }

        private bool _zwiekszajWartoscDoKwotyPobrania;
        public bool ZwiekszajWartoscDoKwotyPobrania
        {
            get { return _zwiekszajWartoscDoKwotyPobrania; }
            set
            {
                if (_zwiekszajWartoscDoKwotyPobrania == value) return;

                _zwiekszajWartoscDoKwotyPobrania = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.ZwiekszajWartoscDoKwotyPobrania);
            }
        }

        private RodzajPaletyType _domyslnyrodzajPalety;
        public RodzajPaletyType DomyslnyRodzajPalety
        {
            get { return _domyslnyrodzajPalety; }
            set
            {
                if (_domyslnyrodzajPalety == value) return;

                _domyslnyrodzajPalety = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DomyslnyRodzajPalety);
            }
        }

        /// <summary>
        /// Dimensions have no validation. Zero or negative values pass through to the saved file.
        /// </summary>
        private int _domyslnaDlugosc;
        public int DomyslnaDlugosc
        {
            get { return _domyslnaDlugosc; }
            set
            {
                if (_domyslnaDlugosc == value) return;

                _domyslnaDlugosc = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DomyslnaDlugosc);
            }
        }
        private int _domyslnaSzerokosc;
        public int DomyslnaSzerokosc
        {
            get { return _domyslnaSzerokosc; }
            set
            {
                if (_domyslnaSzerokosc == value) return;

                _domyslnaSzerokosc = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DomyslnaSzerokosc);
            }
        }
        private int _domyslnaWysokosc;
        public int DomyslnaWysokosc
        {
            get { return _domyslnaWysokosc; }
            set
            {
                if (_domyslnaWysokosc == value) return;

                _domyslnaWysokosc = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DomyslnaWysokosc);
            }
        }
        /// <summary>
        /// Stored exactly as typed, with no format or checksum test on the account number.
        /// </summary>
        private string _numerKontaBankowego;
        public string NumerKontaBankowego
        {
            get { return _numerKontaBankowego; }
            set
            {
                // The two-argument String.Equals is also ordinal, so this behaves like the other
                // text setters despite omitting the comparison type.
                if (String.Equals(_numerKontaBankowego, value)) return;

                _numerKontaBankowego = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.NumerKontaBankowego);
            }
        }
        private bool _sprawdzanieZawartosciPrzezOdbiorce;
        public bool SprawdzanieZawartosciPrzezOdbiorce
        {
            get { return _sprawdzanieZawartosciPrzezOdbiorce; }
            set
            {
                if (_sprawdzanieZawartosciPrzezOdbiorce == value) return;

                _sprawdzanieZawartosciPrzezOdbiorce = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.SprawdzanieZawartosciPrzezOdbiorce);
            }
        }

        private string _stalyTekstTytulu;
        public string StalyTekstTytulu
        {
            get { return _stalyTekstTytulu; }
            set
            {
                if (String.Equals(_stalyTekstTytulu, value, StringComparison.Ordinal)) return;

                _stalyTekstTytulu = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.StalyTekstTytulu);
            }
        }
        private bool _dodajSymbolPaczkiDoTytulu;
        public bool DodajSymbolPaczkiDoTytulu
        {
            get { return _dodajSymbolPaczkiDoTytulu; }
            set
            {
                if (_dodajSymbolPaczkiDoTytulu == value) return;

                _dodajSymbolPaczkiDoTytulu = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajSymbolPaczkiDoTytulu);
            }
        }

        private string _stalyOpis;
        public string StalyOpis
        {
            get { return _stalyOpis; }
            set
            {
                if (String.Equals(_stalyOpis, value, StringComparison.Ordinal)) return;

                _stalyOpis = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.StalyOpis);
            }
        }
        private bool _dodajSymbolPaczkiDoOpisu;
        public bool DodajSymbolPaczkiDoOpisu
        {
            get { return _dodajSymbolPaczkiDoOpisu; }
            set
            {
                if (_dodajSymbolPaczkiDoOpisu == value) return;

                _dodajSymbolPaczkiDoOpisu = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajSymbolPaczkiDoOpisu);
            }
        }
        private bool _dodajNrKoncowyDoOpisu;
        public bool DodajNrKoncowyDoOpisu
        {
            get { return _dodajNrKoncowyDoOpisu; }
            set
            {
                if (_dodajNrKoncowyDoOpisu == value) return;

                _dodajNrKoncowyDoOpisu = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajNrKoncowyDoOpisu);
            }
        }
        private bool _dodajNickKupujacegoDoOpisu;
        public bool DodajNickKupujacegoDoOpisu
        {
            get { return _dodajNickKupujacegoDoOpisu; }
            set
            {
                if (_dodajNickKupujacegoDoOpisu == value) return;

                _dodajNickKupujacegoDoOpisu = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajNickKupujacegoDoOpisu);
            }
        }
        private bool _dodajNumerAukcjiDoOpisu;
        public bool DodajNumerAukcjiDoOpisu
        {
            get { return _dodajNumerAukcjiDoOpisu; }
            set
            {
                if (_dodajNumerAukcjiDoOpisu == value) return;

                _dodajNumerAukcjiDoOpisu = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajNumerAukcjiDoOpisu);
            }
        }
        private bool _dodajNazweAukcjiDoOpisu;
        public bool DodajNazweAukcjiDoOpisu
        {
            get { return _dodajNazweAukcjiDoOpisu; }
            set
            {
                if (_dodajNazweAukcjiDoOpisu == value) return;

                _dodajNazweAukcjiDoOpisu = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajNazweAukcjiDoOpisu);
            }
        }
        private bool _dodajSymboleTowarowDoOpisu;
        public bool DodajSymboleTowarowDoOpisu
        {
            get { return _dodajSymboleTowarowDoOpisu; }
            set
            {
                if (_dodajSymboleTowarowDoOpisu == value) return;

                _dodajSymboleTowarowDoOpisu = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DodajSymboleTowarowDoOpisu);
            }
        }

        private string _domyslnePowiadomienieNadawcy;
        public string DomyslnePowiadomienieNadawcy
        {
            get { return _domyslnePowiadomienieNadawcy; }
            set
            {
                if (String.Equals(_domyslnePowiadomienieNadawcy, value, StringComparison.Ordinal)) return;

                _domyslnePowiadomienieNadawcy = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DomyslnePowiadomienieNadawcy);
            }
        }

        /// <summary>
        /// Enum values are not range-checked. A value cast from an undefined number is stored as
        /// is.
        /// </summary>
        private ESposobPowiadomieniaType _domyslnePowiadomienieOdbiorcy;
        public ESposobPowiadomieniaType DomyslnePowiadomienieOdbiorcy
        {
            get { return _domyslnePowiadomienieOdbiorcy; }
            set
            {
                if (_domyslnePowiadomienieOdbiorcy == value) return;

                _domyslnePowiadomienieOdbiorcy = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DomyslnePowiadomienieOdbiorcy);
            }
        }
        /// <summary>
        /// The field spelling differs from the property. Only the property name is used for change
        /// notification.
        /// </summary>
        private bool _domyslnePowiadomienieOdbiorcyAktwyne;
        public bool DomyslnePowiadomienieOdbiorcyAktywne
        {
            get { return _domyslnePowiadomienieOdbiorcyAktwyne; }
            set
            {
                if (_domyslnePowiadomienieOdbiorcyAktwyne == value) return;

                _domyslnePowiadomienieOdbiorcyAktwyne = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DomyslnePowiadomienieOdbiorcyAktywne);
            }
        }

        private bool _wstawiajTelefonGsmDoPolaTelefonPrzesylkaPaletowaPocztaPolska;
        public bool WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej
        {
            get { return _wstawiajTelefonGsmDoPolaTelefonPrzesylkaPaletowaPocztaPolska; }
            set
            {
                if (_wstawiajTelefonGsmDoPolaTelefonPrzesylkaPaletowaPocztaPolska == value) return;

                _wstawiajTelefonGsmDoPolaTelefonPrzesylkaPaletowaPocztaPolska = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej);
            }
        }

        #region ZAPIS/ODCZYT

        /// <summary>
        /// Callers always get an instance: a null result from DeSerializeObject is replaced by a
        /// new object with constructor defaults. Exceptions from the read are not caught here.
        /// </summary>
        public static PaczkaDoPrzesylkaPaletowaUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<PaczkaDoPrzesylkaPaletowaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia)
                ?? new PaczkaDoPrzesylkaPaletowaUstawienia();
        }

        /// <summary>
        /// Writes the whole object to the same name and location Odczytaj reads from. Change both
        /// together or saved settings will not be found.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        #endregion ZAPIS/ODCZYT

        #region INotifyPropertyChanged

        /// <summary>
        /// Applies the attribute to the event's backing delegate. This keeps subscribers, such as
        /// bound views, out of the serialized object for serializers that honour NonSerialized.
        /// Without it they would try to serialize the handler targets too.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local means a handler removed on another thread between the check and
            // the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion INotifyPropertyChanged
    }
}
