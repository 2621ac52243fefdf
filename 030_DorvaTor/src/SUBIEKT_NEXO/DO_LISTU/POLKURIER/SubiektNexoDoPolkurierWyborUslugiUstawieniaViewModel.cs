/*
 * Edits the settings that pick a carrier service from a document. These are the text attribute
 * that holds the delivery method and the mappings from its text to carrier codes. The settings
 * come from a file and are saved back in PrzedZapisem. A third command lets the user pick one
 * mapped carrier and opens a separate settings window for it, whose settings are loaded from a
 * per-carrier file.
 */
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER
{
    public class SubiektNexoDoPolkurierWyborUslugiUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        /// <summary>
        /// This list holds the carriers that the mapping dialog offers as targets. It is required,
        /// so a null list throws.
        /// </summary>
        private readonly List<KodNazwa> _dostepniPrzewoznicy;

        private SubiektNexoDoPolkurierWyborUslugiUstawienia _Ustawienia;
        public SubiektNexoDoPolkurierWyborUslugiUstawieniaViewModel(ISubiektNexoDefinicjePolWlasnych subiekt,
            IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych,
            List<KodNazwa> dostepniPrzewoznicya)
            : base(windowService, messageService, subiekt)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            _dostepniPrzewoznicy = dostepniPrzewoznicya ?? throw new ArgumentNullException(nameof(dostepniPrzewoznicya));

            Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektNexoDoPolkurierWyborUslugiUstawienia>(SubiektNexoDoPolkurierWyborUslugiUstawienia.NAZWA_PLIKU);
        }

        public SubiektNexoDoPolkurierWyborUslugiUstawienia Ustawienia
        {
            get => _Ustawienia;
            set
            {
                if (Equals(_Ustawienia, value))
                    return;

                _Ustawienia = value;

                // The command getters return a new RelayCommand each time. Notifying them here
                // makes bindings re-read the commands after the settings object changes.
                OnPropertyChanged(nameof(UstawieniaTekst));
                OnPropertyChanged(nameof(KonfiguracjaMapowania));
                OnPropertyChanged(nameof(KonfigurujUstawieniaPrzetwarzania));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }


        public ICommand UstawieniaTekst => new RelayCommand(() =>
        {
            // SposobDostawy is restricted to text attributes, since its value is matched against
            // the text side of Mapowania.
            Ustawienia.SposobDostawy = KonfiguracjaAtrybutowDokumentut(Ustawienia.SposobDostawy, RodzajAtrybutu.Tekst);
        }
        , () => { return true; });

        public ICommand KonfiguracjaMapowania =>
            new RelayCommand(() =>
            {
                Ustawienia.Mapowania = KonfigurujMapowaniaTekstNaKodNazwa(Ustawienia.Mapowania, _dostepniPrzewoznicy,
                    "Mapowanie wyboru przewoźnika Polkurier", WindowService);
            }, () => true);

        public ICommand KonfigurujUstawieniaPrzetwarzania =>
            new RelayCommand(KonfigurujUstawieniaPrzetwarzaniaExecute, () => { return true; });

        private void KonfigurujUstawieniaPrzetwarzaniaExecute()
        {

            // This list takes the carrier (Wartosc) of each mapping. Several mappings to the same
            // carrier give repeated entries, because no de-duplication is done before the choice
            // dialog.
            var mapowane =
                Ustawienia.Mapowania.Select(x => x.Wartosc).ToList();

            if (!mapowane.Any())
            {
                MessageService.ShowError("Nie wskazano w mapowaniach żadnego przewoźnika Polkurier. Dodaj najpierw mapowania.");
                return;
            }

            var wybranyPrzewoznik = new WyborKodNazwaPrzezUzytkownika(WindowService).Wybierz(mapowane);
            // A null result means the user cancelled the choice, so nothing is opened.
            if (wybranyPrzewoznik == null)
                return;

            // Each carrier has its own settings file, named from its Kod. Choosing carrier X loads
            // the file built from X's code.
            var nazwaPliku = NazwaPlikuUstawienPolkurierSubiektNexo.Get(wybranyPrzewoznik.Kod);
            var ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektNexoDoPolkurierUstawienia>(nazwaPliku);
            // The file name is stored on the loaded settings object before it is passed to the
            // child view model.
            ustawienia.NazwaPliku = nazwaPliku;

            var ustawieniaViewModel = new SubiektNexoDoPolkurierUstawieniaViewModel(
                PolaWlasne, WindowService, MessageService, _bazaUstawienPlikowych, ustawienia);

            // The window title is the chosen carrier's Nazwa. The per-carrier settings are not
            // saved by this class.
            WindowService.ShowWindow(ustawieniaViewModel, wybranyPrzewoznik.Nazwa);
        }


        /// <summary>
        /// Only the service-choice settings are written here. Per-carrier settings loaded in
        /// KonfigurujUstawieniaPrzetwarzaniaExecute are not touched.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(_Ustawienia);
            return true;
        }
    }
}
