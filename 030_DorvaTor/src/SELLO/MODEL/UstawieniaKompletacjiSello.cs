/*
 * Collects the kompletacja settings. These are flags, enum choices, text codes and nested settings
 * objects, each behind a property that raises PropertyChanged only on a real change, so an editor
 * bound to it stays in step. The constructor seeds defaults for a few members and leaves the rest
 * at false or null, so consumers must allow for null codes and null nested settings. GetKodyAkcji
 * copies the eight text codes into a separate UstawieniaKodowAkcjiKompletacji, a snapshot that
 * later edits here do not reach. The class is serializable, and its event field is excluded so
 * listeners are not written out with the data.
 */
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.USTAWIENIA;

namespace DorvaTor.SELLO.MODEL
{
    [System.Serializable]
    public class UstawieniaKompletacjiSello : INotifyPropertyChanged
    {

        /// <summary>
        /// The booleans default to false. Only KompletujPaczke is switched on by the constructor.
        /// </summary>
        private bool uruchamiajPrzedEksportem;
        private bool zamkniecieOknaPoKompletacji;
        private AkcjaPoZakonczeniuKompletacji domyslnaAkcjaPoKompletacji;
        private PoleKoduSello poleZKodem;
        /// <summary>
        /// The eight Kod strings stay null until assigned, and GetKodyAkcji copies them as they
        /// are, nulls included.
        /// </summary>
        private string kodZakonczenia;
        private string kodPrzygotowaniaListu;
        private string kodPrzygotowaniaListuZEdycja;
        private string kodAnulowania;
        private string kodDodawania;
        private string kodUsuwania;
        private string kodZmianyIlosci;
        private string kodKompeltacjiWszystkiego;
        private UstawieniaWprowadzaniaIlosci ustawieniaPytaniaOLiczbeJednostek;
        private UstawieniaSkanowaniaDrobnicy ustawieniaDrobnicy;
        private UstawieniaWyswietlaniaNotatekSelloWKompletacji ustawieniaWyswietlaniaNotatek;
        private bool wyswietlajNotatkiJakoPopup;
        private UstawieniaOknaOstrzezenia _notatkiJakoPopupUstawieniaOkna;
        private WidocznoscDanychKompletowanegoDokumentu widocznoscSekcji;
        private bool kompletujPaczke;
        private bool kompletujDokumentKoncowy;
        private bool kompletujDokumentKoncowySubiektaNexo;
        private bool pokazujLokalizacjeZPolaZewnetrznego;
        /// <summary>
        /// The constructor does not set this, and nothing here ties it to
        /// PokazujLokalizacjeZPolaZewnetrznego. Readers may therefore see that flag true while this
        /// definition is null.
        /// </summary>
        private DefinicjapPolaZewnetrznegoTowaruSello poleZewnetrzneZLokalizacja;
        public UstawieniaKompletacjiSello()
        {
            // Defaults are assigned through the properties, so each one raises PropertyChanged. No
            // one receives these events, because nothing can subscribe before the constructor
            // returns.
            KompletujPaczke = true;
            // The explicit default makes a fresh instance start at WykonajAkcjeDomyslna rather
            // than at whatever the enum's zero value is.
            DomyslnaAkcjaPoKompletacji = AkcjaPoZakonczeniuKompletacji.WykonajAkcjeDomyslna;
            PoleZKodem = PoleKoduSello.Symbol;
            // These three nested objects are created so a fresh instance never has them null.
            // UstawieniaPytaniaOLiczbeJednostek, UstawieniaDrobnicy and PoleZewnetrzneZLokalizacja
            // are not created and start as null.
            UstawieniaWyswietlaniaNotatek = new UstawieniaWyswietlaniaNotatekSelloWKompletacji();
            NotatkiJakoPopupUstawieniaOkna = new UstawieniaOknaOstrzezenia();
            WidocznoscSekcji = new WidocznoscDanychKompletowanegoDokumentu();
        }

        public bool UruchamiajPrzedEksportem
        {
            get => uruchamiajPrzedEksportem;
            set
            {
                // Assigning the value already held returns before the field write, so no event
                // fires. The bool and enum setters compare with ==.
                if (uruchamiajPrzedEksportem == value)
                {
                    return;
                }
                uruchamiajPrzedEksportem = value;
                OnPropertyChanged(nameof(UruchamiajPrzedEksportem));
            }
        }


        public bool ZamkniecieOknaPoKompletacji
        {
            get => zamkniecieOknaPoKompletacji;
            set
            {
                if (zamkniecieOknaPoKompletacji == value)
                {
                    return;
                }
                zamkniecieOknaPoKompletacji = value;
                OnPropertyChanged(nameof(ZamkniecieOknaPoKompletacji));
            }
        }


        public AkcjaPoZakonczeniuKompletacji DomyslnaAkcjaPoKompletacji
        {
            get => domyslnaAkcjaPoKompletacji;
            set
            {
                if (domyslnaAkcjaPoKompletacji == value)
                {
                    return;
                }
                domyslnaAkcjaPoKompletacji = value;
                OnPropertyChanged(nameof(DomyslnaAkcjaPoKompletacji));
            }
        }
        public PoleKoduSello PoleZKodem
        {
            get => poleZKodem;
            set
            {
                if (poleZKodem == value)
                {
                    return;
                }
                poleZKodem = value;
                OnPropertyChanged(nameof(PoleZKodem));
            }
        }

        public string KodZakonczenia
        {
            get => kodZakonczenia;
            set
            {
                // string.Equals compares ordinally with no culture or case folding. Changing only
                // letter case, for example "end" to "END", counts as a change and raises the
                // event.
                if (string.Equals(kodZakonczenia, value))
                {
                    return;
                }
                kodZakonczenia = value;
                OnPropertyChanged(nameof(KodZakonczenia));
            }
        }


        public string KodPrzygotowaniaListu
        {
            get => kodPrzygotowaniaListu;
            set
            {
                if (string.Equals(kodPrzygotowaniaListu, value))
                {
                    return;
                }
                kodPrzygotowaniaListu = value;
                OnPropertyChanged(nameof(KodPrzygotowaniaListu));
            }
        }

        public string KodPrzygotowaniaListuZEdycja
        {
            get => kodPrzygotowaniaListuZEdycja;
            set
            {
                if (string.Equals(kodPrzygotowaniaListuZEdycja, value))
                {
                    return;
                }
                kodPrzygotowaniaListuZEdycja = value;
                OnPropertyChanged(nameof(KodPrzygotowaniaListuZEdycja));
            }
        }
        public string KodAnulowania
        {
            get => kodAnulowania;
            set
            {
                if (string.Equals(kodAnulowania, value))
                {
                    return;
                }
                kodAnulowania = value;
                OnPropertyChanged(nameof(KodAnulowania));
            }
        }


        public string KodDodawania
        {
            get => kodDodawania;
            set
            {
                if (string.Equals(kodDodawania, value))
                {
                    return;
                }
                kodDodawania = value;
                OnPropertyChanged(nameof(KodDodawania));
            }
        }

        public string KodUsuwania
        {
            get => kodUsuwania;
            set
            {
                if (string.Equals(kodUsuwania, value))
                {
                    return;
                }
                kodUsuwania = value;
                OnPropertyChanged(nameof(KodUsuwania));
            }
        }

        public string KodZmianyIlosci
        {
            get => kodZmianyIlosci;
            set
            {
                if (string.Equals(kodZmianyIlosci, value))
                {
                    return;
                }
                kodZmianyIlosci = value;
                OnPropertyChanged(nameof(KodZmianyIlosci));
            }
        }


        /// <summary>
        /// GetKodyAkcji copies this value into the target's KompletacjaWszystkiego member, whose
        /// name differs from this property's.
        /// </summary>
        public string KodKompeltacjiWszystkiego
        {
            get => kodKompeltacjiWszystkiego;
            set
            {
                if (string.Equals(kodKompeltacjiWszystkiego, value))
                {
                    return;
                }
                kodKompeltacjiWszystkiego = value;
                OnPropertyChanged(nameof(KodKompeltacjiWszystkiego));
            }
        }


        public UstawieniaWprowadzaniaIlosci UstawieniaPytaniaOLiczbeJednostek
        {
            get => ustawieniaPytaniaOLiczbeJednostek;
            set
            {
                // Static object.Equals returns true for two nulls and otherwise calls the stored
                // object's Equals. Whether replacing it with an equal-looking copy raises the
                // event therefore depends on that type's Equals.
                if (Equals(ustawieniaPytaniaOLiczbeJednostek, value))
                {
                    return;
                }
                // The reference is stored as given. Changes made later inside the nested object
                // raise nothing from this class; only replacing the whole object does.
                ustawieniaPytaniaOLiczbeJednostek = value;
                OnPropertyChanged(nameof(UstawieniaPytaniaOLiczbeJednostek));
            }
        }

        public UstawieniaSkanowaniaDrobnicy UstawieniaDrobnicy
        {
            get => ustawieniaDrobnicy;
            set
            {
                if (Equals(ustawieniaDrobnicy, value))
                {
                    return;
                }
                ustawieniaDrobnicy = value;
                OnPropertyChanged(nameof(UstawieniaDrobnicy));
            }
        }

        public UstawieniaWyswietlaniaNotatekSelloWKompletacji UstawieniaWyswietlaniaNotatek
        {
            get => ustawieniaWyswietlaniaNotatek;
            set
            {
                if (Equals(ustawieniaWyswietlaniaNotatek, value))
                {
                    return;
                }
                ustawieniaWyswietlaniaNotatek = value;
                OnPropertyChanged(nameof(UstawieniaWyswietlaniaNotatek));
            }
        }

        /// <summary>
        /// This flag is independent of NotatkiJakoPopupUstawieniaOkna. That window settings object
        /// exists whatever this flag says, since the constructor creates it.
        /// </summary>
        public bool WyswietlajNotatkiJakoPopup
        {
            get => wyswietlajNotatkiJakoPopup;
            set
            {
                if (wyswietlajNotatkiJakoPopup == value)
                {
                    return;
                }
                wyswietlajNotatkiJakoPopup = value;
                OnPropertyChanged(nameof(WyswietlajNotatkiJakoPopup));
            }
        }
        public UstawieniaOknaOstrzezenia NotatkiJakoPopupUstawieniaOkna
        {
            get => _notatkiJakoPopupUstawieniaOkna;
            set
            {
                if (Equals(_notatkiJakoPopupUstawieniaOkna, value))
                {
                    return;
                }
                _notatkiJakoPopupUstawieniaOkna = value;
                OnPropertyChanged(nameof(NotatkiJakoPopupUstawieniaOkna));
            }
        }

        public WidocznoscDanychKompletowanegoDokumentu WidocznoscSekcji
        {
            get => widocznoscSekcji;
            set
            {
                // Assigning null is accepted and raises the event. The instance created by the
                // constructor is then gone, so readers must still allow for null.
                if (Equals(widocznoscSekcji, value))
                {
                    return;
                }
                widocznoscSekcji = value;
                OnPropertyChanged(nameof(WidocznoscSekcji));
            }
        }

        public bool KompletujPaczke
        {
            get => kompletujPaczke;
            set
            {
                if (kompletujPaczke == value)
                {
                    return;
                }
                kompletujPaczke = value;
                OnPropertyChanged(nameof(KompletujPaczke));
            }
        }

        /// <summary>
        /// This flag and KompletujDokumentKoncowySubiektaNexo have independent setters. Nothing
        /// here keeps them exclusive or in step with KompletujPaczke.
        /// </summary>
        public bool KompletujDokumentKoncowy
        {
            get => kompletujDokumentKoncowy;
            set
            {
                if (kompletujDokumentKoncowy == value)
                {
                    return;
                }
                kompletujDokumentKoncowy = value;
                OnPropertyChanged(nameof(KompletujDokumentKoncowy));
            }
        }
        public bool KompletujDokumentKoncowySubiektaNexo
        {
            get => kompletujDokumentKoncowySubiektaNexo;
            set
            {
                if (kompletujDokumentKoncowySubiektaNexo == value)
                {
                    return;
                }
                kompletujDokumentKoncowySubiektaNexo = value;
                OnPropertyChanged(nameof(KompletujDokumentKoncowySubiektaNexo));
            }
        }


        public bool PokazujLokalizacjeZPolaZewnetrznego
        {
            get => pokazujLokalizacjeZPolaZewnetrznego;
            set
            {
                if (pokazujLokalizacjeZPolaZewnetrznego == value)
                {
                    return;
                }
                pokazujLokalizacjeZPolaZewnetrznego = value;
                OnPropertyChanged(nameof(PokazujLokalizacjeZPolaZewnetrznego));
            }
        }

        public DefinicjapPolaZewnetrznegoTowaruSello PoleZewnetrzneZLokalizacja
        {
            get => poleZewnetrzneZLokalizacja;
            set
            {
                if (Equals(poleZewnetrzneZLokalizacja, value))
                {
                    return;
                }
                poleZewnetrzneZLokalizacja = value;
                OnPropertyChanged(nameof(PoleZewnetrzneZLokalizacja));
            }
        }

        #region Dodatkowe

        /// <summary>
        /// Returns a new object on every call, filled from the current code values. The copy shares
        /// the string instances, which are immutable, so changes made to either side afterwards do
        /// not affect the other.
        /// </summary>
        public UstawieniaKodowAkcjiKompletacji GetKodyAkcji()
        {
            var akcje = new UstawieniaKodowAkcjiKompletacji()
                {
                    KodAnulowania = this.KodAnulowania,
                    KodDodawania = this.KodDodawania,
                    KodUsuwania = this.KodUsuwania,
                    KodZakonczenia = this.KodZakonczenia,
                    KodZmianyIlosci = this.KodZmianyIlosci,
                    KodPrzygotowaniaListu = this.KodPrzygotowaniaListu,
                    KodPrzygotowaniaListuZEdycja = this.KodPrzygotowaniaListuZEdycja,
                    KompletacjaWszystkiego = this.KodKompeltacjiWszystkiego
                };
            return akcje;
        }
        #endregion

        #region NotyfikacjaZmian

        /// <summary>
        /// Generuje event INotifyPropertyChanged
        /// </summary>
        /// <param name="eventArgs">Obiekt uchwytu zdarzenia</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);

        /// <summary>
        /// Wraps a property name in event arguments. Every setter in this class passes nameof of
        /// itself, so the name a listener receives matches the property exactly.
        /// </summary>
        private void OnPropertyChanged(string propertyName) => OnPropertyChanged(new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Występuje w momencie zmiany właściowści w obiekcie implementującym interfejs INotifyPropertyChanged
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
