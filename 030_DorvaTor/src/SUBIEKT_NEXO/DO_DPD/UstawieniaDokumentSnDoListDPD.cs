/*
 * Holds the defaults used when turning a sales document into a DPD shipment, as a serializable
 * settings object that UI bindings can observe through INotifyPropertyChanged. Every property
 * setter follows the same pattern: it compares the new value with the stored one, returns early if
 * they match, and otherwise stores it and raises PropertyChanged with a shared event-argument
 * instance from ArgumentyZmian. GetNazwaPliku reports the file the settings are saved to.
 * SprawdzCzySaZaszlosci is a separate check that callers invoke to reject loaded settings that
 * still carry the insurance values it looks for.
 */
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.DO_DPD
{
    /// <summary>
    /// Serializable means every instance field is stored, including the nested settings objects, so
    /// those types must be serializable too; the event is the one exclusion.
    /// </summary>
    [Serializable]
    public class UstawieniaDokumentSnDoListDPD : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        #region USTAWIENIA

        /// <summary>
        /// As a static field this name is not stored with instance data; it is shared by every
        /// instance and also quoted in the SprawdzCzySaZaszlosci error message, so changing it at
        /// runtime changes both.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_nexo_dpd_ustawienia.xml";
        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers such as bound
        /// views are not pulled into the saved data and need not be serializable themselves.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every property setter funnels its notification through here, passing a ready-made
        /// event-args object instead of building a new one per change.
        /// </summary>
        protected void ActionOnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler unsubscribing on another
            // thread between the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handlers = PropertyChanged;
            if (handlers != null)
            {
                handlers(this, eventArgs);
            }
        }

        #endregion USTAWIENIA

        private OdbiorWlasny _odbiorWlasny;
        public OdbiorWlasny OdbiorWlasny
        {
            get => _odbiorWlasny;
            set
            {
                // The early return avoids raising PropertyChanged when nothing changed, which
                // keeps two-way bindings from looping and listeners from doing redundant work.
                if (_odbiorWlasny == value)
                    return;
                _odbiorWlasny = value;
                ActionOnPropertyChanged(ArgumentyZmian.OdbiorWlasny);
            }
        }

        private bool _doRakWlasnych;
        public bool DoRakWlasnych
        {
            get => _doRakWlasnych;
            set
            {
                if (_doRakWlasnych == value)
                    return;
                _doRakWlasnych = value;
                ActionOnPropertyChanged(ArgumentyZmian.DoRakWlasnych);
            }
        }

        private bool _zwrotDokumentow;
        public bool ZwrotDokumentow
        {
            get => _zwrotDokumentow;
            set
            {
                if (_zwrotDokumentow == value)
                    return;
                _zwrotDokumentow = value;
                ActionOnPropertyChanged(ArgumentyZmian.ZwrotDokumentow);
            }
        }

        private bool _doreczenieDoOsobyFizycznej;
        public bool DoreczenieDoOsobyFizycznej
        {
            get => _doreczenieDoOsobyFizycznej;
            set
            {
                if (_doreczenieDoOsobyFizycznej == value)
                    return;
                _doreczenieDoOsobyFizycznej = value;
                ActionOnPropertyChanged(ArgumentyZmian.DoreczenieDoOsobyFizycznej);
            }
        }

        private bool _paczkaDox;
        public bool PaczkaDox
        {
            get => _paczkaDox;
            set
            {
                if (_paczkaDox == value)
                    return;
                _paczkaDox = value;
                ActionOnPropertyChanged(ArgumentyZmian.PaczkaDox);
            }
        }

        private bool _uslugaWniesienia;
        public bool UslugaWniesienia
        {
            get => _uslugaWniesienia;
            set
            {
                if (_uslugaWniesienia == value)
                    return;
                _uslugaWniesienia = value;
                ActionOnPropertyChanged(ArgumentyZmian.UslugaWniesienia);
            }
        }

        /// <summary>
        /// When true, SprawdzCzySaZaszlosci throws, so this flag is effectively only allowed to
        /// stay false.
        /// </summary>
        private bool _ubezpieczenieZKwotyDokumentu;
        public bool UbezpieczenieZKwotyDokumentu
        {
            get => _ubezpieczenieZKwotyDokumentu;
            set
            {
                if (_ubezpieczenieZKwotyDokumentu == value)
                    return;
                _ubezpieczenieZKwotyDokumentu = value;
                ActionOnPropertyChanged(ArgumentyZmian.UbezpieczenieZKwotyDokumentu);
            }
        }
        /// <summary>
        /// Any value above zero makes SprawdzCzySaZaszlosci throw; for example 0 passes and 0.01
        /// fails, while a negative value passes because only &gt; 0 is tested.
        /// </summary>
        private decimal _domyslnaKwotaUbezpieczenia;
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get => _domyslnaKwotaUbezpieczenia;
            set
            {
                if (_domyslnaKwotaUbezpieczenia == value)
                    return;
                _domyslnaKwotaUbezpieczenia = value;
                ActionOnPropertyChanged(ArgumentyZmian.DomyslnaKwotaUbezpieczenia);
            }
        }

        /// <summary>
        /// Like the other two legacy insurance fields, setting this to true makes
        /// SprawdzCzySaZaszlosci throw.
        /// </summary>
        private bool _zwiekszajUbezpieczenieDoKwotyPobrania;
        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get => _zwiekszajUbezpieczenieDoKwotyPobrania;
            set
            {
                if (_zwiekszajUbezpieczenieDoKwotyPobrania == value)
                    return;
                _zwiekszajUbezpieczenieDoKwotyPobrania = value;
                ActionOnPropertyChanged(ArgumentyZmian.ZwiekszajUbezpieczenieDoKwotyPobrania);
            }
        }

        /// <summary>
        /// Starts as a fresh instance so a newly constructed settings object exposes a non-null
        /// nested insurance configuration; the setter itself does accept null.
        /// </summary>
        private UbezpieczenieNexoUstawienia _ubezpieczenie = new UbezpieczenieNexoUstawienia();
        public UbezpieczenieNexoUstawienia Ubezpieczenie
        {
            get => _ubezpieczenie;
            set
            {
                // The static object.Equals treats two nulls as equal and otherwise calls the
                // stored object's Equals, which is reference equality unless
                // UbezpieczenieNexoUstawienia overrides it, so assigning a different but
                // equal-looking instance may still notify.
                if (Equals(_ubezpieczenie, value))
                    return;
                _ubezpieczenie = value;
                ActionOnPropertyChanged(ArgumentyZmian.Ubezpieczenie);
            }
        }

        private LiczbaPaczekNexoUstawienia _liczbaPaczek = new LiczbaPaczekNexoUstawienia();
        public LiczbaPaczekNexoUstawienia LiczbaPaczek
        {
            get => _liczbaPaczek;
            set
            {
                if (Equals(_liczbaPaczek, value))
                    return;
                _liczbaPaczek = value;
                ActionOnPropertyChanged(ArgumentyZmian.LiczbaPaczek);
            }
        }

        /// <summary>
        /// The default dimensions are plain ints with no range check; zero or negative values are
        /// stored and notified like any other.
        /// </summary>
        private int _domyslnaDlugosc;
        public int DomyslnaDlugosc
        {
            get => _domyslnaDlugosc;
            set
            {
                if (_domyslnaDlugosc == value)
                    return;
                _domyslnaDlugosc = value;
                ActionOnPropertyChanged(ArgumentyZmian.DomyslnaDlugosc);
            }
        }

        private int _domyslnaWysokosc;
        public int DomyslnaWysokosc
        {
            get => _domyslnaWysokosc;
            set
            {
                if (_domyslnaWysokosc == value)
                    return;
                _domyslnaWysokosc = value;
                ActionOnPropertyChanged(ArgumentyZmian.DomyslnaWysokosc);
            }
        }
        private int _domyslnaSzerokosc;
        public int DomyslnaSzerokosc
        {
            get => _domyslnaSzerokosc;
            set
            {
                if (_domyslnaSzerokosc == value)
                    return;
                _domyslnaSzerokosc = value;
                ActionOnPropertyChanged(ArgumentyZmian.DomyslnaSzerokosc);
            }
        }

        /// <summary>
        /// Stored as decimal, so fractional weights such as 1.5 are kept exactly rather than
        /// rounded through floating point.
        /// </summary>
        private decimal _domyslnaWaga;
        public decimal DomyslnaWaga
        {
            get => _domyslnaWaga;
            set
            {
                if (_domyslnaWaga == value)
                    return;
                _domyslnaWaga = value;
                ActionOnPropertyChanged(ArgumentyZmian.DomyslnaWaga);
            }
        }

        private bool _wagaZDokumentu;
        public bool WagaZDokumentu
        {
            get => _wagaZDokumentu;
            set
            {
                if (_wagaZDokumentu == value)
                    return;
                _wagaZDokumentu = value;
                ActionOnPropertyChanged(ArgumentyZmian.WagaZDokumentu);
            }
        }

        /// <summary>
        /// Unlike the other boolean settings, which default to false, this one starts as true.
        /// </summary>
        private bool _ustawiajWageDomyslna = true;
        public bool UstawiajWageDomyslna
        {
            get => _ustawiajWageDomyslna;
            set
            {
                if (_ustawiajWageDomyslna == value)
                    return;
                _ustawiajWageDomyslna = value;
                ActionOnPropertyChanged(ArgumentyZmian.UstawiajWageDomyslna);
            }
        }

        /// <summary>
        /// The first two reference descriptions start from a default-constructed
        /// OpisNexoUstawienia, while the third and the contents description start from the
        /// ZNumeremDokumentu factory instead.
        /// </summary>
        private OpisNexoUstawienia _opisReferencja1 = new OpisNexoUstawienia();
        public OpisNexoUstawienia OpisReferencja1
        {
            get => _opisReferencja1;
            set
            {
                if (Equals(_opisReferencja1, value))
                    return;
                _opisReferencja1 = value;
                ActionOnPropertyChanged(ArgumentyZmian.OpisReferencja1);
            }
        }
        private OpisNexoUstawienia _opisReferencja2 = new OpisNexoUstawienia();
        public OpisNexoUstawienia OpisReferencja2
        {
            get => _opisReferencja2;
            set
            {
                if (Equals(_opisReferencja2, value))
                    return;
                _opisReferencja2 = value;
                ActionOnPropertyChanged(ArgumentyZmian.OpisReferencja2);
            }
        }

        /// <summary>
        /// Initialised through the ZNumeremDokumentu factory, so its starting value differs from
        /// OpisReferencja1 and OpisReferencja2.
        /// </summary>
        private OpisNexoUstawienia _opisReferencja3 = OpisNexoUstawienia.ZNumeremDokumentu();
        public OpisNexoUstawienia OpisReferencja3
        {
            get => _opisReferencja3;
            set
            {
                if (Equals(_opisReferencja3, value))
                    return;
                _opisReferencja3 = value;
                ActionOnPropertyChanged(ArgumentyZmian.OpisReferencja3);
            }
        }

        private OpisNexoUstawienia _opisZawartosci = OpisNexoUstawienia.ZNumeremDokumentu();
        public OpisNexoUstawienia OpisZawartosci
        {
            get => _opisZawartosci;
            set
            {
                if (Equals(_opisZawartosci, value))
                    return;
                _opisZawartosci = value;
                ActionOnPropertyChanged(ArgumentyZmian.OpisZawartosci);
            }
        }

        private bool _adresOdbiorcyZAdresuGlownego;
        public bool AdresOdbiorcyZAdresuGlownego
        {
            get => _adresOdbiorcyZAdresuGlownego;
            set
            {
                if (_adresOdbiorcyZAdresuGlownego == value)
                    return;
                _adresOdbiorcyZAdresuGlownego = value;
                ActionOnPropertyChanged(ArgumentyZmian.AdresOdbiorcyZAdresuGlownego);
            }
        }



        /// <summary>
        /// Returns the static NAZWA_PLIKU, so every instance reports the same file name.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// Throws a plain Exception if any of the three insurance fields checked here is active: a
        /// positive DomyslnaKwotaUbezpieczenia, ZwiekszajUbezpieczenieDoKwotyPobrania set, or
        /// UbezpieczenieZKwotyDokumentu set. The nested Ubezpieczenie object is not inspected.
        /// </summary>
        public void SprawdzCzySaZaszlosci()
        {
            // The conditions are joined with ||, so one active field is enough: with the amount 0
            // and both flags false the method returns normally, but with the amount 0 and only
            // UbezpieczenieZKwotyDokumentu true it throws.
            if (DomyslnaKwotaUbezpieczenia > 0 || ZwiekszajUbezpieczenieDoKwotyPobrania || UbezpieczenieZKwotyDokumentu)
            {
                // The message names the settings file via NAZWA_PLIKU and asks the user to edit it
                // to remove the values, so clearing those three fields is what allows the check to
                // pass.
                throw new Exception("W ustawienaich zdefiniowano wartości dla ubezpieczenia, które przestały być obsługiwane. Wyedytuj plik ustawień aby je usunąć: " + NAZWA_PLIKU);
            }
        }
    }

}
