/*
 * Holds the settings for converting Subiekt GT documents into shipment lists, and the view model
 * that edits them. SubiektGtDoPwrUstawienia is serializable and reports a fixed XML file name. The
 * view model keeps the result of KlonujSerializujac, not the passed settings object, and offers
 * enum lists for return-address and parcel-type pickers. It also has a command that opens a dialog
 * for choosing custom fields. PrzedZapisem writes the edited settings to the file store.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_PWR
{
    [Serializable]
    public class SubiektGtDoPwrUstawienia : SubiektGtDoPwrUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// The file name that GetNazwaPliku returns to the file store.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_paczkawruch_ustawienia.xml";


        public SubiektGtDoPwrUstawienia()
        {
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }

    public class SubiektGtDoPwrUstawieniaViewModel : UstawieniaViewModelBase
    {
        private IDefinicjePolWlasnychSubiektGt _subiekt;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private SubiektGtDoPwrUstawieniaBase _ustawienia;

        private System.Collections.ObjectModel.ObservableCollection<AdresDoZwrotuPWR> _rodzajeAdresuZwrotu;

        private System.Collections.ObjectModel.ObservableCollection<TypPaczkiPWR> _typyPaczek;

        /// <summary>
        /// Ustawienia receives the result of KlonujSerializujac instead of the caller's object, and
        /// PrzedZapisem later writes that object.
        /// </summary>
        public SubiektGtDoPwrUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt,
            SubiektGtDoPwrUstawieniaBase ustawienia, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            Inicjalizacja();
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _subiekt = subiekt;
            Ustawienia = ustawienia.KlonujSerializujac<SubiektGtDoPwrUstawieniaBase>();
            // Enum.GetValues lists the members sorted by their underlying values, and that is the
            // order the pickers show.
            DostepneRodzajeAdresuZwrotu =
                Enum.GetValues(typeof(AdresDoZwrotuPWR)).Cast<AdresDoZwrotuPWR>().ToList().ToObservableCollection();
            DostepneTypyPaczek = Enum.GetValues(typeof(TypPaczkiPWR)).Cast<TypPaczkiPWR>().ToList().ToObservableCollection();
        }

        private void Inicjalizacja()
        {
            DostepneRodzajeAdresuZwrotu = new System.Collections.ObjectModel.ObservableCollection<AdresDoZwrotuPWR>();
            DostepneTypyPaczek = new System.Collections.ObjectModel.ObservableCollection<TypPaczkiPWR>();
        }

        public SubiektGtDoPwrUstawieniaBase Ustawienia
        {
            get => _ustawienia;
            set
            {
                // When the same value is assigned again, the method returns early and raises no
                // notification.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // The command property is notified too, so bindings fetch a fresh command whose
                // CanExecute reads the new settings.
                OnPropertyChanged(nameof(KonfiguracjaPolZKodemPopwer));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<AdresDoZwrotuPWR> DostepneRodzajeAdresuZwrotu
        {
            get => _rodzajeAdresuZwrotu;
            set
            {
                if (Equals(_rodzajeAdresuZwrotu, value))
                {
                    return;
                }

                _rodzajeAdresuZwrotu = value;
                OnPropertyChanged(nameof(DostepneRodzajeAdresuZwrotu));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<TypPaczkiPWR> DostepneTypyPaczek
        {
            get => _typyPaczek;
            set
            {
                if (Equals(_typyPaczek, value))
                {
                    return;
                }

                _typyPaczek = value;
                OnPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }

        public ICommand KonfiguracjaPolZKodemPopwer
        {
            // Every read creates a new RelayCommand, so it has no state of its own between reads.
            get { return new RelayCommand(KonfiguracjaPolZKodemPopwerExecute, CanKonfiguracjaPolZKodemPopwerExecute); }
        }

        public bool CanKonfiguracjaPolZKodemPopwerExecute()
        {
            // Null settings disable the command. So does having the custom-field source switched
            // off.
            return Ustawienia?.KodPoperZPolaWlasnego ?? false;
        }

        public void KonfiguracjaPolZKodemPopwerExecute()
        {
            // GetRange over the full count gives a separate list with the same items. The dialog
            // works on that list, and the settings only change if the dialog is saved.
            var zaznaczonePola = Ustawienia.PolaWlasneDoKoduPoper.GetRange(0, Ustawienia.PolaWlasneDoKoduPoper.Count);
            var vm = new KonfiguracjaPolWlasnychSubiektGtViewModel(
                _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe),
                zaznaczonePola);
            // ShowDialog blocks until the dialog is closed. After that, CzyZapisany tells whether
            // its selection should be applied.
            new KonfiguracjaPolWlasnychSubiektGtView(vm).ShowDialog();
            if (vm.CzyZapisany)
            {
                Ustawienia.PolaWlasneDoKoduPoper = vm.WybranePola.ToList();
            }
        }

        public override bool PrzedZapisem()
        {
            // The cast throws InvalidCastException if the runtime settings type does not implement
            // IUstawienieZapisywalneDoPliku. The method then returns true without further checks.
            _bazaUstawienPlikowych.DoPliku((IUstawienieZapisywalneDoPliku) Ustawienia);
            return true;
        }
    }
}
