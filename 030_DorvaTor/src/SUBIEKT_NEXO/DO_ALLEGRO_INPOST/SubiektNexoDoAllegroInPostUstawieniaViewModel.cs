/*
 * Settings view model that loads its SubiektNexoDoAllegroInPostUstawienia from a file when
 * constructed. It exposes two enum value collections for selection lists and six commands, each
 * enabled by a boolean flag on Ustawienia. Each command opens a field configuration window through
 * _windowService and writes the chosen fields back into Ustawienia. Three commands use the local
 * UruchomKonfiguracje and three delegate to KonfiguracjaPolSubiektNexo2. PrzedZapisem persists the
 * edited Ustawienia to the same store.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System;
using System.Linq;
using DorvaTor.View.COMMON;
using System.Windows.Input;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System.Windows;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.DO_ALLEGRO_INPOST
{
    public class SubiektNexoDoAllegroInPostUstawieniaViewModel : UstawieniaViewModelBase
    {
        private ISubiektNexoDefinicjePolWlasnych _subiekt;
        private IBazaUstawienPlikowych _bazaUstawien;
        private IWindowService _windowService;

        public SubiektNexoDoAllegroInPostUstawieniaViewModel(ISubiektNexoDefinicjePolWlasnych subiekt, IBazaUstawienPlikowych bazaUstawien, IWindowService windowService)
        {
            _subiekt = subiekt;
            _bazaUstawien = bazaUstawien;
            _windowService = windowService;

            // Settings are read once, at construction, from the store under the file name
            // constant. Every later edit goes to this object until PrzedZapisem writes it back.
            Ustawienia = _bazaUstawien.ZPliku<SubiektNexoDoAllegroInPostUstawienia>(SubiektNexoDoAllegroInPostUstawienia.NAZWA_PLIKU);
            DostepneTypyPaczekPaczkomaty = EnumExtension.GetObservableCollection<TypPaczkiPaczkomat>();
            DostepneSposobyNadaniaPrzesylki = EnumExtension.GetObservableCollection<SposobNadaniaPrzesylki>();
        }

        #region Właściwosci

        #region Ustawienia
        private SubiektNexoDoAllegroInPostUstawienia ustawienia;
        public SubiektNexoDoAllegroInPostUstawienia Ustawienia
        {
            get => ustawienia;
            set
            {
                // Assigning the same instance again sends no notifications.
                if (Equals(ustawienia, value)) return;
                ustawienia = value;
                // Every command's CanExecute reads flags from Ustawienia, so bindings are told to
                // re-read all six command properties. Without this, buttons would keep the enabled
                // state computed from the replaced settings object.
                RaisePropertyChanged(nameof(KonfiguracjaPolZSymbolemPaczkomaty));
                RaisePropertyChanged(nameof(KonfiguracjaPol2ZSymbolemPaczkomaty));
                RaisePropertyChanged(nameof(KonfiguracjaPolZIdUzytkownika));
                RaisePropertyChanged(nameof(KonfiguracjaPol2ZIdUzytkownika));
                RaisePropertyChanged(nameof(KonfiguracjaPolZNrKartyPlatnosci));
                RaisePropertyChanged(nameof(KonfiguracjaPol2ZNrKartyPlatnosci));
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }
        #endregion

        #region DostepneTypyPaczekPaczkomaty
        private ObservableCollection<TypPaczkiPaczkomat> dostepneTypyPaczekPaczkomaty;
        public ObservableCollection<TypPaczkiPaczkomat> DostepneTypyPaczekPaczkomaty
        {
            get => dostepneTypyPaczekPaczkomaty;
            set
            {
                if (Equals(dostepneTypyPaczekPaczkomaty, value)) return;
                dostepneTypyPaczekPaczkomaty = value;
                RaisePropertyChanged(nameof(DostepneTypyPaczekPaczkomaty));
            }
        }
        #endregion

        #region DostepneSposobyNadaniaPrzesylki
        private ObservableCollection<SposobNadaniaPrzesylki> dostepneSposobyNadaniaPrzesylki;
        public ObservableCollection<SposobNadaniaPrzesylki> DostepneSposobyNadaniaPrzesylki
        {
            get => dostepneSposobyNadaniaPrzesylki;
            set
            {
                if (Equals(dostepneSposobyNadaniaPrzesylki, value)) return;
                dostepneSposobyNadaniaPrzesylki = value;
                RaisePropertyChanged(nameof(DostepneSposobyNadaniaPrzesylki));
            }
        }
        #endregion
        #endregion

        #region KonfiguracjaPolZSymbolemPaczkomaty
        /// <summary>
        /// Each read builds a new RelayCommand. The notifications in the Ustawienia setter
        /// therefore make bindings pick up a fresh command.
        /// </summary>
        public ICommand KonfiguracjaPolZSymbolemPaczkomaty => new RelayCommand(KonfiguracjaPolZSymbolemPaczkomatyExecute, CanKonfiguracjaPolZSymbolemPaczkomatyExecute);

        public bool CanKonfiguracjaPolZSymbolemPaczkomatyExecute()
        {
            // When Ustawienia is null the result is false, so the command is enabled only when the
            // settings exist and the flag is true.
            return Ustawienia?.SymbolPaczkomatuZPolaWlasnego ?? false;
        }

        public void KonfiguracjaPolZSymbolemPaczkomatyExecute()
        {
            // This dereferences Ustawienia without a null check and relies on CanExecute having
            // returned true. The stored list is replaced by whatever UruchomKonfiguracje returns,
            // which is the same instance if the dialog was not saved.
            Ustawienia.PolaWlasneDoSymboluPaczkomatu = UruchomKonfiguracje(Ustawienia.PolaWlasneDoSymboluPaczkomatu);
        }
        #endregion

        #region KonfiguracjaPol2ZSymbolemPaczkomaty
        public ICommand KonfiguracjaPol2ZSymbolemPaczkomaty => new RelayCommand(KonfiguracjaPol2ZSymbolemPaczkomatyExecute, CanKonfiguracjaPol2ZSymbolemPaczkomatyExecute);

        public bool CanKonfiguracjaPol2ZSymbolemPaczkomatyExecute()
        {
            return Ustawienia?.SymbolPaczkomatuZPolaWlasnego2 ?? false;

        }

        public void KonfiguracjaPol2ZSymbolemPaczkomatyExecute()
        {
            // The helper receives the current selection, the field source and the window service.
            // The allowed field types are limited to Tekst, and the returned value overwrites the
            // stored selection.
            Ustawienia.SymbolPaczkomatuZPolaWlasnego2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(
                Ustawienia.SymbolPaczkomatuZPolaWlasnego2Pola, 
                _subiekt, 
                _windowService, 
                new List<TypPola2NexoEnum>() { TypPola2NexoEnum.Tekst });
        }

        #endregion

        #region KonfiguracjaPolZIdUzytkownika
        public ICommand KonfiguracjaPolZIdUzytkownika => new RelayCommand(KonfiguracjaPolZIdUzytkownikaExecute, CanKonfiguracjaPolZIdUzytkownikaExecute);

        public bool CanKonfiguracjaPolZIdUzytkownikaExecute()
        {
            return Ustawienia?.IdUzytkownikaZPolaWlasnego ?? false;
        }

        public void KonfiguracjaPolZIdUzytkownikaExecute()
        {
            Ustawienia.PolaWlasneDoIdUzytkownika = UruchomKonfiguracje(Ustawienia.PolaWlasneDoIdUzytkownika);
        }
        #endregion

        #region KonfiguracjaPol2ZIdUzytkownika
        public ICommand KonfiguracjaPol2ZIdUzytkownika => new RelayCommand(KonfiguracjaPol2ZIdUzytkownikaExecute, CanKonfiguracjaPol2ZIdUzytkownikaExecute);

        public bool CanKonfiguracjaPol2ZIdUzytkownikaExecute()
        {
            return Ustawienia?.IdUzytkownikaZPolaWlasnego2 ?? false;
        }

        public void KonfiguracjaPol2ZIdUzytkownikaExecute()
        {
            // Same pattern as the parcel-locker symbol command, with its own flag and storage
            // property. The allowed-type list given to the helper contains only Tekst entries.
            Ustawienia.IdUzytkownikaZPolaWlasnego2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(
                Ustawienia.IdUzytkownikaZPolaWlasnego2Pola,
                _subiekt,
                _windowService,
                new List<TypPola2NexoEnum>() { TypPola2NexoEnum.Tekst, TypPola2NexoEnum.Tekst });
        }

        #endregion

        #region KonfiguracjaPolZNrKartyPlatnosci
        public ICommand KonfiguracjaPolZNrKartyPlatnosci => new RelayCommand(KonfiguracjaPolZNrKartyPlatnosciExecute, CanKonfiguracjaPolZNrKartyPlatnosciExecute);

        public bool CanKonfiguracjaPolZNrKartyPlatnosciExecute()
        {
            return Ustawienia?.NumerKartyPlatnosciZPolaWlasnego ?? false;
        }

        public void KonfiguracjaPolZNrKartyPlatnosciExecute()
        {
            // Same flow as the parcel-locker symbol command, applied to the payment-card list.
            Ustawienia.PolaWlasneDoNumerKartyPlatnosci = UruchomKonfiguracje(Ustawienia.PolaWlasneDoNumerKartyPlatnosci);
        }
        #endregion

        #region KonfiguracjaPol2ZNrKartyPlatnosci
        public ICommand KonfiguracjaPol2ZNrKartyPlatnosci => new RelayCommand(KonfiguracjaPol2ZNrKartyPlatnosciExecute, CanKonfiguracjaPol2ZNrKartyPlatnosciExecute);

        public bool CanKonfiguracjaPol2ZNrKartyPlatnosciExecute()
        {
            return Ustawienia?.NumerKartyPlatnosciZPolaWlasnego2 ?? false;
        }

        public void KonfiguracjaPol2ZNrKartyPlatnosciExecute()
        {
            // Delegates to the shared helper with only Tekst allowed and stores the returned
            // selection.
            Ustawienia.NumerKartyPlatnosciZPolaWlasnego2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(
                Ustawienia.NumerKartyPlatnosciZPolaWlasnego2Pola,
                _subiekt,
                _windowService,
                new List<TypPola2NexoEnum>() { TypPola2NexoEnum.Tekst });
        }

        #endregion

        [Obsolete("Użyj dedykowanej klasy KonfiguracjaPolSubiektNexo")]
        private List<PoleWlasneSubiektNexo> UruchomKonfiguracje(List<PoleWlasneSubiektNexo> obecnePola)
        {
            // GetRange(0, Count) makes a shallow copy, so the dialog edits a separate list while
            // the elements stay shared. A null obecnePola throws NullReferenceException here.
            List<PoleWlasneSubiektNexo> poczatkowePolaWlasnych = obecnePola.GetRange(0, obecnePola.Count);
            // The dialog receives every field definition from _subiekt together with the copied
            // current selection.
            KonfiguracjaPolWlasnychSUbiektNexoViewModel viewModel = new KonfiguracjaPolWlasnychSUbiektNexoViewModel(_subiekt.PobierzPolaWlasne(), poczatkowePolaWlasnych);
            _windowService.ShowWindow(viewModel, "Subiekt nexo - pola własne");
            // CzyZapisany is read once ShowWindow returns. For example, if the current list holds
            // two fields and the window is closed without saving, the same two-field instance
            // comes back.
            if (viewModel.CzyZapisany)
            {
                // On save, a new list is built from ZapisanePola, so the caller never holds the
                // dialog's own collection.
                return viewModel.ZapisanePola.ToList();
            }
            else
            {
                return obecnePola;
            }
        }

        /// <summary>
        /// Writes the whole Ustawienia object to the store and always returns true, so saving is
        /// never blocked here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
