/*
 * Edits the order-picking settings of the current profile and writes them back. The constructor
 * loads the stored settings object and fills the lists that the drop-downs offer. Several commands
 * open sub-dialogs that change parts of that object in place. The dialogs read Ustawienia when
 * they run, so they always act on the current settings. PrzedZapisem checks how some options
 * depend on others, then serialises the object to a string and stores it under the same setting
 * kind it was loaded from. Saving is refused when one of those option pairs conflicts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.KOMPLETACJA;
using DorvaTor.View.COMMON;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class UstawieniaKompletacjiSubiektGtViewModel : UstawieniaSubiektGtViewModelBase
    {
        /// <summary>
        /// Store that this view model reads the settings from in the constructor and writes them to
        /// in PrzedZapisem.
        /// </summary>
        private IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Connection used to read custom-field definitions. It can be null, and
        /// KonfiguracjaPolWlasnychExecute checks for that before using it.
        /// </summary>
        private IDefinicjePolWlasnychSubiektGt _subiekt;
        private IBazaUstawien Baza;
        /// <summary>
        /// Source of the flags that are offered in both flag-mapping dialogs.
        /// </summary>
        private IFlagiSubiektGt _pobieranieFlag;

        public UstawieniaKompletacjiSubiektGtViewModel(IBazaUstawien bazaUstawien, IDefinicjePolWlasnychSubiektGt subiekt, List<string> cechyTowarow, IWindowService windowService, IMessageBoxService messageService, IFlagiSubiektGt pobieranieFlag) : base(subiekt, windowService, messageService)
        {
            _bazaUstawien = bazaUstawien;
            _subiekt = subiekt;
            _pobieranieFlag = pobieranieFlag;
            // Ustawienia is set before the lists are filled, so the setter raises its
            // notifications while the object is still being built.
            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiSubiektGt>(RodzajUstawienia.SubiektGtKompletacja);

            // Fixed choice of three actions to run after picking ends, no matter what the stored
            // settings hold.
            DomyslneAkcjePoKompletacji =
                new ObservableCollection<AkcjaPoZakonczeniuKompletacji>()
                {
                    AkcjaPoZakonczeniuKompletacji.NieNieRob,
                    AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy,
                    AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja
                };

            // Offers every value of the enum, in the order Enum.GetValues gives, which sorts by
            // the underlying number.
            IEnumerable<RodzajTowaruSubiektGt> values = Enum.GetValues(typeof(RodzajTowaruSubiektGt)).Cast<RodzajTowaruSubiektGt>();

            DostepneRodzajeTowarow = new ObservableCollection<RodzajTowaruSubiektGt>(values);
            DostepnePolaKoduSkanowania = EnumExtension.GetObservableCollection<PoleKoduSkanowaniaSubiektGt>();
            // The caller's feature names are copied into a new observable collection, so later
            // changes to the caller's list do not show up in the view.
            DostepneCechyTowarow = cechyTowarow.ToObservableCollection();
        }

        private UstawieniaKompletacjiSubiektGt _mUstawieniaKompletacji;

        public UstawieniaKompletacjiSubiektGt Ustawienia
        {
            get => _mUstawieniaKompletacji;
            set
            {

                // Assigning the same reference again does nothing, so no notifications are raised.
                if (Equals(_mUstawieniaKompletacji, value))
                    return;

                _mUstawieniaKompletacji = value;

                // The command properties are announced as changed so that bindings fetch them
                // again after the settings object is replaced.
                RaisePropertyChanged(nameof(KonfiguracjaPolWlasnych));
                RaisePropertyChanged(nameof(UstawieniaPrzelicznikDlaKodowDodatkowych));
                RaisePropertyChanged(nameof(UstawieniaAtrybutowLokalizacji));
                RaisePropertyChanged(nameof(UstawieniaFlagPoPoprawnym));
                RaisePropertyChanged(nameof(UstawieniaFlagPoBlednym));

                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<PoleKoduSkanowaniaSubiektGt> _mDostepnePolaKoduSkanowania;
        public ObservableCollection<PoleKoduSkanowaniaSubiektGt> DostepnePolaKoduSkanowania
        {
            get => _mDostepnePolaKoduSkanowania;
            set
            {
                if (Equals(_mDostepnePolaKoduSkanowania, value))
                    return;

                _mDostepnePolaKoduSkanowania = value;
                RaisePropertyChanged(nameof(DostepnePolaKoduSkanowania));
            }
        }

        private ObservableCollection<AkcjaPoZakonczeniuKompletacji> _mDomyslneAkcjePoKompletacji;

        public ObservableCollection<AkcjaPoZakonczeniuKompletacji> DomyslneAkcjePoKompletacji
        {
            get => _mDomyslneAkcjePoKompletacji;
            set
            {
                if (Equals(_mDomyslneAkcjePoKompletacji, value))
                    return;

                _mDomyslneAkcjePoKompletacji = value;
                RaisePropertyChanged(nameof(DomyslneAkcjePoKompletacji));
            }
        }

        private ObservableCollection<RodzajTowaruSubiektGt> _mDostepneRodzajeTowarow;

        public ObservableCollection<RodzajTowaruSubiektGt> DostepneRodzajeTowarow
        {
            get => _mDostepneRodzajeTowarow;
            set
            {
                if (Equals(_mDostepneRodzajeTowarow, value))
                    return;

                _mDostepneRodzajeTowarow = value;
                RaisePropertyChanged(nameof(DostepneRodzajeTowarow));
            }
        }

        private ObservableCollection<string> _mDostepneCechyTowarow;

        public ObservableCollection<string> DostepneCechyTowarow
        {
            get => _mDostepneCechyTowarow;
            set
            {
                if (Equals(_mDostepneCechyTowarow, value))
                    return;

                _mDostepneCechyTowarow = value;
                RaisePropertyChanged(nameof(DostepneCechyTowarow));
            }
        }

        /// <summary>
        /// Each read of this getter builds a new RelayCommand. Execution is always enabled.
        /// </summary>
        public ICommand KonfiguracjaPolWlasnych =>
            new RelayCommand(KonfiguracjaPolWlasnychExecute, CanKonfiguracjaPolWlasnychExecute);

        public bool CanKonfiguracjaPolWlasnychExecute()
        {
            return true;
        }

        /// <summary>
        /// Lists only text-type custom fields for the document type Other. A missing connection or
        /// an empty or null list of definitions stops the command with a KomunikatException and
        /// shows that message to the user.
        /// </summary>
        public void KonfiguracjaPolWlasnychExecute()
        {
            if (_subiekt == null)
                throw new KomunikatException("Brak połączenia do Subiekta GT. Upewnij się że konfiguracja została zapisana i sprawdź ponownie");
            var definicjePol = _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);

            if (definicjePol == null || !definicjePol.Any())
                throw new KomunikatException("Nie istnieją żadne pola własne (tekstowe) - dodaj definicję pola w Subiekcie GT");

            // GetRange(0, Count) hands the dialog a shallow copy of the selected fields. If the
            // dialog is cancelled, the stored list stays as it was.
            var vm = new KonfiguracjaPolWlasnychSubiektGtViewModel(definicjePol, Ustawienia.PolaWlasneDoZapisuStanu.GetRange(0, Ustawienia.PolaWlasneDoZapisuStanu.Count));
            new KonfiguracjaPolWlasnychSubiektGtView(vm).ShowDialog();

            // The selection is written back only when the dialog reports that it was saved. ToList
            // makes a new list from what was picked.
            if (vm.CzyZapisany)
                Ustawienia.PolaWlasneDoZapisuStanu = vm.WybranePola.ToList();
        }

        public ICommand UstawieniaPrzelicznikDlaKodowDodatkowych =>
            new RelayCommand(() =>
            {
                // The current attribute setting goes into the base-class editor, and whatever it
                // returns replaces the stored value.
                Ustawienia.KodyDodatkoweJakoOpakowaniaZbiorczeAtrybuty = KonfiguracjaAtrybutowTowaruTekst(Ustawienia.KodyDodatkoweJakoOpakowaniaZbiorczeAtrybuty);
            }, () => true);

        public ICommand UstawieniaAtrybutowLokalizacji =>
            new RelayCommand(() => { Ustawienia.AtrybutyLokalizacji = KonfiguracjaAtrybutowTowaruTekst(Ustawienia.AtrybutyLokalizacji); }, () => true);

        public ICommand UstawieniaFlagPoPoprawnym =>
            new RelayCommand(UstawieniaFlagPoPoprawnymExecute, () => true);

        /// <summary>
        /// The flags are fetched again each time the command runs, so the dialog shows the current
        /// set from the flag source.
        /// </summary>
        public void UstawieniaFlagPoPoprawnymExecute()
        {
            var flagi = _pobieranieFlag.GetFlagi();

            Ustawienia.ZmienFlagePoPoprawnymFlagi = KonfiguracjaMapowaniaDokumentuNaTekst(Ustawienia.ZmienFlagePoPoprawnymFlagi, flagi);
        }

        public ICommand UstawieniaFlagPoBlednym =>
            new RelayCommand(UstawieniaFlagPoBlednymExecute, () => true);

        /// <summary>
        /// Works like the success-flag command, but fills the separate mapping used after a failed
        /// picking.
        /// </summary>
        public void UstawieniaFlagPoBlednymExecute()
        {
            var flagi = _pobieranieFlag.GetFlagi();

            Ustawienia.ZmienFlagePoBlednymFlagi = KonfiguracjaMapowaniaDokumentuNaTekst(Ustawienia.ZmienFlagePoBlednymFlagi, flagi);
        }

        /// <summary>
        /// Both checks need PrzeliczNaJednostkiMagazynowe. If BladZapiszBraki is on and conversion
        /// is off, the user only gets a warning and saving goes on. If
        /// KodyDodatkoweJakoOpakowaniaZbiorcze is on and conversion is off, the method returns
        /// false and nothing is stored. Example: both options on with conversion off shows the
        /// warning, then the error, then returns false.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (Ustawienia.BladZapiszBraki && !Ustawienia.PrzeliczNaJednostkiMagazynowe)
            {
                MessageService.Show("Aby opcja zapisywania braków po przerwaniu kompletacji działała poprawnie zalecane jest włączenie opcji przeliczania ilości na jednostki magazynowe",
                                    "Braki przy przerwaniu",
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }

            if (Ustawienia.KodyDodatkoweJakoOpakowaniaZbiorcze && !Ustawienia.PrzeliczNaJednostkiMagazynowe)
            {
                MessageService.Show("Do poprawnego działania funkcji traktowania przeliczników jako opakowania zbiorcze wymagane jest włączenie funkcji wyświetlania pozycji w jednostkach magazynowych",
                                    "Walidacja",
                                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }


            // The result is whatever the store reports for updating the current profile's entry of
            // this setting kind.
            return _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtKompletacja, Ustawienia.SerializeObjectToString());
        }
    }
}
