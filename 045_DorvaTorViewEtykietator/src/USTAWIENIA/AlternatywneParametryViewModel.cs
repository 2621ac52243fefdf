/*
 * View model for the labeler's alternative parameters, kept in a ParametryAlternatywneEtykietatora
 * object. The constructor loads that object from its own file, and every command edits it in
 * place. One command picks the label save folder. One opens the carrier mapping editor on a
 * serialized copy of the mappings. One writes the mappings into the source database. None of these
 * edits reaches disk until the settings base calls PrzedZapisem, which writes the object back to
 * the same file.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.ZRODLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    public class AlternatywneParametryViewModel : UstawieniaViewModelBase
    {
        IBazaUstawienPlikowych _bazaUstawienPlikowych;
        readonly IBazaUstawien _bazaUstawien;
        IOknoWyboruFolderu _wyborFolderu;

        private List<MetodaEksportu> _dostepneMetody;
        readonly IWstawianieMapowanDoZrodla _wstawianieMapowanDoZrodla;
        readonly IMessageBoxService _messageService;
        readonly IWindowService _windowService;

        /// <summary>
        /// bazaUstawien is the file-based store used to load and save Ustawienia. bbazaUstawien is
        /// the settings store handed to SposobyDostawyFactory when the mapping window opens.
        /// windowService and dostepneMetody are stored as given.
        /// </summary>
        public AlternatywneParametryViewModel(IBazaUstawienPlikowych bazaUstawien, 
                                              IOknoWyboruFolderu wyborFolderu, 
                                              List<DorvaTor.ModelSTD.COMON.MetodaEksportu> dostepneMetody, 
                                              IWstawianieMapowanDoZrodla wstawianieMapowanDoZrodla, 
                                              IMessageBoxService messageService,
                                              IWindowService windowService,
                                              IBazaUstawien bbazaUstawien)
        {
            _bazaUstawienPlikowych = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));

            // Runs right after _bazaUstawienPlikowych is assigned, because ZPliku needs it. Going
            // through the property setter also raises the change notifications for the three
            // commands.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<ParametryAlternatywneEtykietatora>(ParametryAlternatywneEtykietatora.NAZWA_PLIKU);

            _wyborFolderu = wyborFolderu ?? throw new ArgumentNullException(nameof(wyborFolderu));
            _dostepneMetody = dostepneMetody;
            _wstawianieMapowanDoZrodla = wstawianieMapowanDoZrodla ?? throw new ArgumentNullException(nameof(wstawianieMapowanDoZrodla));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService;
            _bazaUstawien = bbazaUstawien ?? throw new ArgumentNullException(nameof(bbazaUstawien));
        }

        ParametryAlternatywneEtykietatora ustawienia;

        /// <summary>
        /// Skips equal values. Otherwise it raises change notifications for the three command
        /// properties, so bindings fetch fresh RelayCommand instances and re-check
        /// CanOtworzMapowaniePrzewoznikowExecute against the new object, then for Ustawienia
        /// itself.
        /// </summary>
        public ParametryAlternatywneEtykietatora Ustawienia
        {
            get { return ustawienia; }
            set
            {
                if (object.Equals(ustawienia, value))
                    return;

                ustawienia = value;

                OnPropertyChanged(nameof(WybierzSciezkeZapisuEtykiet));
                OnPropertyChanged(nameof(OtworzMapowaniePrzewoznikow));
                OnPropertyChanged(nameof(WstawMapowaniaPrzewoznikaDoZrodla));

                OnPropertyChanged(nameof(Ustawienia));
            }
        }


        /// <summary>
        /// Each read builds a new RelayCommand, and this command can always run.
        /// </summary>
        public ICommand WybierzSciezkeZapisuEtykiet
        {
            get
            {
                return new RelayCommand(
                    delegate { WybierzSciezkeZapisuEtykietExecute(); },
                    delegate { return true; });
            }
        }

        /// <summary>
        /// Opens the folder dialog with an empty starting path. The chosen folder is copied into
        /// the settings only on OK, so Cancel leaves the current path unchanged until the next
        /// save.
        /// </summary>
        public void WybierzSciezkeZapisuEtykietExecute()
        {
            var wynik = _wyborFolderu.Pokaz(string.Empty);

            if (wynik == System.Windows.Forms.DialogResult.OK)
            {
                Ustawienia.SciezkaZapisuEtykiet = _wyborFolderu.Wybrany;
            }
        }

        public ICommand OtworzMapowaniePrzewoznikow
        {
            get
            {
                return new RelayCommand(
                    delegate { OtworzMapowaniePrzewoznikowExecute(); },
                    CanOtworzMapowaniePrzewoznikowExecute);
            }
        }

        /// <summary>
        /// Enabled only when MapowaniaPrzewoznikow exists and its Wlacz flag is true. A null
        /// mappings object gives false instead of throwing.
        /// </summary>
        public bool CanOtworzMapowaniePrzewoznikowExecute()
        {
            return Ustawienia.MapowaniaPrzewoznikow?.Wlacz ?? false;
        }

        public void OtworzMapowaniePrzewoznikowExecute()
        {
            // Migration, when accepted, changes the live settings object before the copy is taken.
            // It therefore stays in effect even if the mapping window is later closed without
            // saving. Declining leaves the old-format entries as they are.
            if (Ustawienia.MapowaniaPrzewoznikow.CzySaDoZmigrowania())
            {
                var wynik = _messageService.ShowQuestion("Znaleziono mapowania w starym formacie, czy chcesz je zmigrować na nowy format?");

                if (wynik == MessageBoxResult.Yes)
                { Ustawienia.MapowaniaPrzewoznikow.ZmigrujDoNowych(); }
            }

            // The window edits a serialization-based clone, so changes made there leave
            // MapowaniaV2 untouched unless the window reports a save.
            var kopiaMapowan = Ustawienia.MapowaniaPrzewoznikow.MapowaniaV2.KlonujSerializujac();
            var sposobyDostawyFactory = new SposobyDostawyFactory(_bazaUstawien);

            var mapowaniaVm = new MapowaniaPrzewoznikaViewModel(kopiaMapowan, _dostepneMetody, _messageService, sposobyDostawyFactory, _windowService);

            _windowService.ShowWindow(mapowaniaVm, "Mapowania");

            // Read right after ShowWindow returns. The edited mappings replace MapowaniaV2 only
            // when the mapping view model has CzyZapisany set.
            if (mapowaniaVm.CzyZapisany)
            {
                Ustawienia.MapowaniaPrzewoznikow.MapowaniaV2 = mapowaniaVm.Mapowania;
            }
        }

        public ICommand WstawMapowaniaPrzewoznikaDoZrodla
        {
            get
            {
                return new RelayCommand(
                    delegate { WstawMapowaniaPrzewoznikaDoZrodlaExecute(); },
                    delegate { return true; });
            }
        }

        /// <summary>
        /// Converts the mappings to the text-to-method-enum form and passes them to the source
        /// inserter. Any exception from either step is shown through WyswietlenieBleduService, and
        /// then no success message appears.
        /// </summary>
        private void WstawMapowaniaPrzewoznikaDoZrodlaExecute()
        {
            try
            {
                var mapowania = Ustawienia.MapowaniaPrzewoznikow.GetTekstNaMetodeEnum();
                _wstawianieMapowanDoZrodla.Wstaw(mapowania);
                _messageService.ShowInformation("Zapisano mapowania w bazie źródłowej");
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        /// <summary>
        /// Writes the whole settings object, including the folder and mapping edits made by the
        /// commands, to its file. It always reports true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
