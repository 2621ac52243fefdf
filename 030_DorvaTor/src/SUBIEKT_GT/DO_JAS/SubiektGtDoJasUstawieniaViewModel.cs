/*
 * WPF view model for the JAS export settings. The constructor loads the settings from their file
 * and takes the available package types from the current profile. It then swaps the stored package
 * type for the matching entry in that list. Four commands open attribute configuration for the
 * notes, goods type, package count and weight fields. PrzedZapisem writes the settings back to the
 * same file.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View;
using DorvaTor.View.COMMON;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.DO_JAS
{
    public class SubiektGtDoJasUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        public SubiektGtDoJasUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService, IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych) : base(subiekt, windowService, messageService)
        {
            _bazaUstawien = bazaUstawien;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // Ustawienia must be loaded before the package-type lookup below, which reads
            // Ustawienia.TypPaczki.
            Ustawienia = bazaUstawienPlikowych.ZPliku<SubiektGtDoJasUstawienia>(SubiektGtDoJasUstawienia.NAZWA_PLIKU);

            var typy = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<TypyPaczekJasContainer>(RodzajUstawienia.JasFbgTypyPaczek);
            DostepneTypyPaczek = typy.DostepneTypy.ToObservableCollection();

            //nadpisanie wybranego tresciami z typy
            if (Ustawienia.TypPaczki != null)
            {
                Ustawienia.TypPaczki = DostepneTypyPaczek.FirstOrDefault(x => x.Id == Ustawienia.TypPaczki.Id);
            }
        }

        private SubiektGtDoJasUstawienia _ustawienia;
        public SubiektGtDoJasUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning the same instance raises no notifications.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // The command properties are re-announced together with Ustawienia, so bindings
                // fetch fresh command objects after the settings object is replaced.
                OnPropertyChanged(nameof(UstawieniaUwagi));
                OnPropertyChanged(nameof(UstawieniaRodzajeTowarow));
                OnPropertyChanged(nameof(UstawieniaLiczbaOpakowan));
                OnPropertyChanged(nameof(UstawieniaWaga));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<TypPaczkiJas> _dostepneTypyPaczek;
        public ObservableCollection<TypPaczkiJas> DostepneTypyPaczek
        {
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                {
                    return;
                }

                _dostepneTypyPaczek = value;
                OnPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }


        public ICommand UstawieniaUwagi
        {
            get
            {
                // Each get returns a new, always-executable command. The lambda reads Ustawienia
                // when it runs, and the configured result replaces Uwagi.
                return new RelayCommand(
                    () =>
                    {
                        Ustawienia.Uwagi = KonfiguracjaAtrybutowDokumentow(Ustawienia.Uwagi, RodzajAtrybutu.Tekst);
                    }, () => true
                );
            }
        }

        public ICommand UstawieniaRodzajeTowarow
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        Ustawienia.RodzajTowarow = KonfiguracjaAtrybutowDokumentow(Ustawienia.RodzajTowarow, RodzajAtrybutu.Tekst);
                    }, () => true
                );
            }
        }

        public ICommand UstawieniaLiczbaOpakowan
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        // The package count is configured as an integer attribute, while the
                        // weight below uses a real-number attribute.
                        Ustawienia.LiczbaOpakowan = KonfiguracjaAtrybutowDokumentow(Ustawienia.LiczbaOpakowan, RodzajAtrybutu.LiczbaCalkowita);
                    }, () => true
                );
            }
        }

        public ICommand UstawieniaWaga
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        Ustawienia.Waga = KonfiguracjaAtrybutowDokumentow(Ustawienia.Waga, RodzajAtrybutu.LiczbaRzeczywista);
                    }, () => true
                );
            }
        }

        public override bool PrzedZapisem()
        {
            // Saves to the file the settings were read from and returns true without any
            // validation.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
