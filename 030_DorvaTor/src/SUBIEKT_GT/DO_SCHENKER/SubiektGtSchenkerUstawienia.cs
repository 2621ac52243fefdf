/*
 * Holds the DB Schenker export settings for Subiekt GT and a view model that edits them. Two
 * serializable subclasses of SubiektGtDoSchenkerUstawienia differ only in the XML file name they
 * report, so the System and Parcel methods are stored in separate files. The view model's
 * constructor picks one subclass from the export method and loads it through
 * IBazaUstawienPlikowych. Commands then rewrite single fields through base-class helpers, and
 * PrzedZapisem writes the object back through the same store. Replacing Ustawienia raises change
 * notifications for every command so that bindings pick them up.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;

namespace DorvaTor.SUBIEKT_GT.DO_SCHENKER
{
    [System.Serializable]
    public class SubiektGtDoSchenkerUstawieniaSystem : SubiektGtDoSchenkerUstawienia, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "subiekt_gt_db_schenker_system_ustawienia.xml";

        public SubiektGtDoSchenkerUstawieniaSystem() : base() { }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }


    /// <summary>
    /// Identical to the System variant except for its file name, which keeps Parcel settings apart
    /// from System settings.
    /// </summary>
    [System.Serializable]
    public class SubiektGtDoSchenkerUstawieniaParcel : SubiektGtDoSchenkerUstawienia, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "subiekt_gt_db_schenker_parcel_ustawienia.xml";

        public SubiektGtDoSchenkerUstawieniaParcel() : base() { }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }


    public class SubiektGtDoSchenkerUstawieniaViewModel :
        UstawieniaSubiektGtViewModelBase
    {
        /// <summary>
        /// The same store both loads the settings in the constructor and saves them in
        /// PrzedZapisem.
        /// </summary>
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private ObservableCollection<OpakowanieSchenker> _dostepneOpakowania;
        private SubiektGtDoSchenkerUstawienia _ustawienia;


        /// <summary>
        /// Construction fails for any method other than SchenkerParcel or SchenkerSystem, so a live
        /// instance always holds one of the two file-backed subclasses.
        /// </summary>
        public SubiektGtDoSchenkerUstawieniaViewModel(
            IDefinicjePolWlasnychSubiektGt polaWlasne,
            Model.INTERFEJSY.IWindowService windowService,
            Model.INTERFEJSY.IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            List<OpakowanieSchenker> opakowania,
            MetodaEksportuEnum metoda) : base(polaWlasne, windowService, messageService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;

            // For example, SchenkerParcel loads subiekt_gt_db_schenker_parcel_ustawienia.xml as a
            // SubiektGtDoSchenkerUstawieniaParcel; assigning through the property setter also
            // raises the notifications.
            if (metoda == MetodaEksportuEnum.SchenkerParcel)
                Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoSchenkerUstawieniaParcel>(SubiektGtDoSchenkerUstawieniaParcel.NAZWA_PLIKU);
            else if (metoda == MetodaEksportuEnum.SchenkerSystem)
                Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoSchenkerUstawieniaSystem>(SubiektGtDoSchenkerUstawieniaSystem.NAZWA_PLIKU);
            else
                throw new System.InvalidOperationException($"Brak możliwości edycji ustawień DB Schenker dla metody: {metoda}");

            // Wraps the packaging list in an observable collection for binding.
            DostepneOpakowania = opakowania.ToObservableCollection();
        }

        public ObservableCollection<OpakowanieSchenker> DostepneOpakowania
        {
            get { return _dostepneOpakowania; }
            set
            {
                // Skips the assignment and notification when the value is unchanged.
                if (Equals(_dostepneOpakowania, value))
                    return;

                _dostepneOpakowania = value;
                RaisePropertyChanged(() => DostepneOpakowania);
            }
        }

        public SubiektGtDoSchenkerUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;

                // Each command getter builds a new RelayCommand, so raising these names makes
                // bound controls fetch fresh instances once the settings object changes.
                RaisePropertyChanged(() => UstawieniaKomentarz);
                RaisePropertyChanged(() => UstawieniaInstrukcje);
                RaisePropertyChanged(() => UstawieniaNazwaPaczki);
                RaisePropertyChanged(() => UstawieniaTypZabezpieczenia);
                RaisePropertyChanged(() => UstawieniaLiczbaPaczek);
                RaisePropertyChanged(() => UstawieniaWaga);
                RaisePropertyChanged(() => UstawieniaDatyOdbioru);
                RaisePropertyChanged(() => Ustawienia);
            }
        }


        /// <summary>
        /// Each command passes the current field value to a base-class helper and stores the
        /// returned value back; its can-execute check always returns true.
        /// </summary>
        public System.Windows.Input.ICommand UstawieniaKomentarz
        {
            get
            {
                return new View.COMMON.RelayCommand(
                    () => { Ustawienia.Komentarz = KonfiguracjaAtrybutowTekst(Ustawienia.Komentarz); },
                    () => { return true; });
            }
        }

        public System.Windows.Input.ICommand UstawieniaInstrukcje
        {
            get
            {
                return new View.COMMON.RelayCommand(
                    () => { Ustawienia.InstrukcjeDoreczenia = KonfiguracjaAtrybutowTekst(Ustawienia.InstrukcjeDoreczenia); },
                    () => { return true; });
            }
        }

        public System.Windows.Input.ICommand UstawieniaNazwaPaczki
        {
            get
            {
                return new View.COMMON.RelayCommand(
                    () => { Ustawienia.NazwaPaczki = KonfiguracjaAtrybutowTekst(Ustawienia.NazwaPaczki); },
                    () => { return true; });
            }
        }

        public System.Windows.Input.ICommand UstawieniaTypZabezpieczenia
        {
            get
            {
                return new View.COMMON.RelayCommand(
                    () => { Ustawienia.TypZabezpieczeniaPaczki = KonfiguracjaAtrybutowTekst(Ustawienia.TypZabezpieczeniaPaczki); },
                    () => { return true; });
            }
        }

        /// <summary>
        /// The package count uses the integer helper, Waga uses the real-number helper and
        /// DataOdbioru uses the date helper, each matching its field's type.
        /// </summary>
        public System.Windows.Input.ICommand UstawieniaLiczbaPaczek
        {
            get
            {
                return new View.COMMON.RelayCommand(
                    () => { Ustawienia.LiczbaOpakowan = KonfiguracjaAtrybutowLiczbaCalkowita(Ustawienia.LiczbaOpakowan); },
                    () => { return true; });
            }
        }

        public System.Windows.Input.ICommand UstawieniaWaga
        {
            get
            {
                return new View.COMMON.RelayCommand(
                    () => { Ustawienia.Waga = KonfiguracjaAtrybutowLiczbaRzeczywista(Ustawienia.Waga); },
                    () => { return true; });
            }
        }

        public System.Windows.Input.ICommand UstawieniaDatyOdbioru
        {
            get
            {
                return new View.COMMON.RelayCommand(
                    () => { Ustawienia.DataOdbioru = KonfiguracjaWyznaczaniaDaty(Ustawienia.DataOdbioru); },
                    () => { return true; });
            }
        }

        /// <summary>
        /// The cast holds for objects set by the constructor, since both subclasses implement
        /// IUstawienieZapisywalneDoPliku. A plain SubiektGtDoSchenkerUstawienia assigned through
        /// the public setter would throw InvalidCastException here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku((IUstawienieZapisywalneDoPliku)Ustawienia);
            // The method always reports success once the write call returns.
            return true;
        }
    }
}
