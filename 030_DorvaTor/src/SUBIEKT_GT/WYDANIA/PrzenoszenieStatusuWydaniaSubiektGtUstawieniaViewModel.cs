/*
 * Edits one settings object for a process that sets a document status, flags or a custom field. It
 * offers enum-based lists of document kinds and states for the UI to choose from. Three commands
 * open base-class configuration dialogs and write what they return back into the settings.
 * PrzedZapisem checks the settings before a save. Replacing the settings object raises change
 * notifications for the three commands so that bound controls pick up commands tied to the new
 * object.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    public class PrzenoszenieStatusuWydaniaSubiektGtUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private readonly IFlagiSubiektGt _flagi;

        private PrzenoszenieStatusuWydaniaSubiektGtUstawienia _ustawienia;


        private ObservableCollection<RodzajDokumentu> _dostepneRodzaje;
        private ObservableCollection<StanDokumentu> _dostepneStatusy;


        public PrzenoszenieStatusuWydaniaSubiektGtUstawieniaViewModel(
            IDefinicjePolWlasnychSubiektGt polaWlasne,
            IFlagiSubiektGt flagi,
            Model.INTERFEJSY.IWindowService windowService,
            Model.INTERFEJSY.IMessageBoxService messageService,
            PrzenoszenieStatusuWydaniaSubiektGtUstawienia ustawienia
        ) : base(polaWlasne, windowService, messageService)
        {

            // The two flag commands call GetFlagi2 on this, so a null value is rejected here
            // rather than when a command runs.
            _flagi = flagi ?? throw new ArgumentNullException(nameof(flagi));

            // Assigning through the property rather than the field raises the change
            // notifications, including those for the three commands.
            Ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));


            // Both lists are built once, from every value of their enum, and are not rebuilt when
            // the settings change.
            DostepneStatusy = EnumExtension.GetObservableCollection<StanDokumentu>();
            DostepneRodzaje = EnumExtension.GetObservableCollection<RodzajDokumentu>();
        }

        public PrzenoszenieStatusuWydaniaSubiektGtUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                // Assigning an object equal to the current one does nothing, so no notifications
                // are raised.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;

                // Each command getter builds a new RelayCommand whose lambdas read Ustawienia, so
                // these notifications make bindings fetch commands and CanExecute results for the
                // new object.
                OnPropertyChanged(nameof(UstawieniaPol));

                OnPropertyChanged(nameof(UstawieniaWykluczenFlag));

                OnPropertyChanged(nameof(UstawieniaFlag));

                OnPropertyChanged(nameof(Ustawienia));
            }
        }


        public ObservableCollection<RodzajDokumentu> DostepneRodzaje
        {
            get
            {
                return _dostepneRodzaje;
            }
            set
            {
                if (Equals(_dostepneRodzaje, value))
                {
                    return;
                }

                _dostepneRodzaje = value;

                OnPropertyChanged(nameof(DostepneRodzaje));
            }
        }

        public ObservableCollection<StanDokumentu> DostepneStatusy
        {
            get
            {
                return _dostepneStatusy;
            }
            set
            {
                if (Equals(_dostepneStatusy, value))
                {
                    return;
                }

                _dostepneStatusy = value;

                OnPropertyChanged(nameof(DostepneStatusy));
            }
        }



        /// <summary>
        /// A new command is returned on each read. It is enabled only while ZapiszWPolu is true,
        /// and it stores the text-type custom field returned by the base dialog in ZapiszWPoluPola.
        /// </summary>
        public ICommand UstawieniaPol
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ZapiszWPoluPola = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.ZapiszWPoluPola);

                }, () => Ustawienia.ZapiszWPolu);
            }
        }

        /// <summary>
        /// Both flag commands are enabled only while UstawFlage is true. This one passes true as
        /// the third argument to the multi-flag helper and stores its result in
        /// UstawFlageWykluczenia.
        /// </summary>
        public ICommand UstawieniaWykluczenFlag
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.UstawFlageWykluczenia = KonfiguracjaWieluFlagDlaDokumentu(Ustawienia.UstawFlageWykluczenia, _flagi.GetFlagi2(), true);

                }, () => Ustawienia.UstawFlage);
            }
        }

        public ICommand UstawieniaFlag
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.UstawFlageFlagi = KonfiguracjaFlagDlaDokumentu(Ustawienia.UstawFlageFlagi, _flagi.GetFlagi2());

                }, () => Ustawienia.UstawFlage);
            }
        }


        /// <summary>
        /// The checks run in order, and the first one that fails shows its message and blocks the
        /// save. The save goes ahead only if at least one status is chosen, IdZrodla is not blank,
        /// and the flag change or the field write is turned on.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (!Ustawienia.DlaStatusu.Any())
            {
                MessageService.ShowError("Nie wybrałeś żadnego statusu");
                return false;
            }

            if (string.IsNullOrWhiteSpace(Ustawienia.IdZrodla))
            {
                MessageService.ShowError("Nie wprowadzono identyfikatora źródła");
                return false;
            }

            if (!Ustawienia.UstawFlage && !Ustawienia.ZapiszWPolu)
            {
                MessageService.ShowError("Nie wybrano zmiany flagi ani zapisu w polach");
                return false;
            }


            return true;
        }
    }
}
