/*
 * Settings view model for the WF-MAG to JAS FBG export. The constructor loads the settings object
 * from its file, then reads the current profile's package types from the settings store and
 * exposes them as DostepneTypyPaczek. It then replaces the saved TypPaczki with the list item that
 * has the same Id, so the selection refers to an object from the bound list, or becomes null if
 * that type is no longer available. Four commands let the user pick the document attributes used
 * for remarks, goods type, package count and weight through the base class's attribute
 * configuration. PrzedZapisem writes the whole settings object back to its file.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.WFMAG.DO_JAS_FBG
{
    public class WfMagDoJasUstawieniaViewModel : DorvaTor.WFMAG.VIEW.UstawieniaWfMagViewModelBase
    {
        #region "SERWISY"

        /// <summary>
        /// Profile-based settings store, used here only to read the available package types.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien;
        /// <summary>
        /// File-based store that both loads and saves the settings object.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        #endregion

        #region "USTAWIENIA"

        private WfMagDoJasUstawienia ustawienia;
        /// <summary>
        /// Ustawienia
        /// </summary>
        public WfMagDoJasUstawienia Ustawienia
        {
            get => ustawienia;
            // Assigning the same instance does nothing. Assigning a new object also raises
            // notifications for the four command properties, so views bound to them read them
            // again.
            set
            {
                if (Equals(ustawienia, value))
                    return;

                ustawienia = value;
                OnPropertyChanged(nameof(UstawieniaUwagi));
                OnPropertyChanged(nameof(UstawieniaRodzajeTowarow));
                OnPropertyChanged(nameof(UstawieniaLiczbaOpakowan));
                OnPropertyChanged(nameof(UstawieniaWaga));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        #endregion

        #region "Dostepne typy paczek"

        private ObservableCollection<TypPaczkiJas> dostepneTypyPaczek;
        /// <summary>
        /// Dostępne typy paczek
        /// </summary>
        public ObservableCollection<TypPaczkiJas> DostepneTypyPaczek
        {
            get => dostepneTypyPaczek;
            set
            {
                if (Equals(dostepneTypyPaczek, value))
                    return;

                dostepneTypyPaczek = value;
                OnPropertyChanged();
            }
        }

        #endregion

        public WfMagDoJasUstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService, IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych) : base(windowService, messageService)
        {
            // Both stores are required; a null argument throws ArgumentNullException before any
            // loading takes place.
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));

            // This must come before the package-type matching below, which reads
            // Ustawienia.TypPaczki.
            Ustawienia = bazaUstawienPlikowych.ZPliku<WfMagDoJasUstawienia>(WfMagDoJasUstawienia.NAZWA_PLIKU);

            var container = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<TypyPaczekJasContainer>(RodzajUstawienia.JasFbgTypyPaczek);

            DostepneTypyPaczek = container.DostepneTypy.ToObservableCollection();

            // Matching uses only Id. A saved type with Id 3 becomes the list instance with Id 3;
            // if no item has Id 3, TypPaczki becomes null.
            if (Ustawienia.TypPaczki != null)
                Ustawienia.TypPaczki = DostepneTypyPaczek.FirstOrDefault(x => x.Id == Ustawienia.TypPaczki.Id);
        }

        /// <summary>
        /// Konfiguruje widza w celu wybrania/przeprowadzenia konfiguracji wskazanego atrybutu
        /// </summary>
        public ICommand UstawieniaUwagi => new RelayCommand(() =>
        {
            // Each command passes in the currently chosen attribute together with the required
            // attribute kind, and stores whatever the configuration returns.
            Ustawienia.Uwagi = KonfiguracjaAtrybutowDokumentow(Ustawienia.Uwagi, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst);
        },
        () => { return true; });
        /// <summary>
        /// Konfiguruje widza w celu wybrania/przeprowadzenia konfiguracji wskazanego atrybutu
        /// </summary>
        public ICommand UstawieniaRodzajeTowarow => new RelayCommand(() =>
        {
            Ustawienia.RodzajTowarow = KonfiguracjaAtrybutowDokumentow(Ustawienia.RodzajTowarow, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst);
        },
        () => { return true; });
        /// <summary>
        /// Konfiguruje widza w celu wybrania/przeprowadzenia konfiguracji wskazanego atrybutu
        /// </summary>
        public ICommand UstawieniaLiczbaOpakowan => new RelayCommand(() =>
        {
            // Package count and weight require a numeric attribute; the converter reads both with
            // GetCalkowita.
            Ustawienia.LiczbaOpakowan = KonfiguracjaAtrybutowDokumentow(Ustawienia.LiczbaOpakowan, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.LiczbaRzeczywista);
        },
        () => { return true; });
        /// <summary>
        /// Konfiguruje widza w celu wybrania/przeprowadzenia konfiguracji wskazanego atrybutu
        /// </summary>
        public ICommand UstawieniaWaga => new RelayCommand(() =>
        {
            Ustawienia.Waga = KonfiguracjaAtrybutowDokumentow(Ustawienia.Waga, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.LiczbaRzeczywista);
        },
        () => { return true; });

        /// <summary>
        /// Always returns true after writing the settings to file; no validation takes place here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);

            return true;
        }
    }
}
