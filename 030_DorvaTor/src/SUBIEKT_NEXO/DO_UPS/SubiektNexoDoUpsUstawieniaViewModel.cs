/*
 * View model for the UPS settings screen. The constructor loads the stored settings and moves the
 * values of the flat description and reference options into the OpisZawartosci, Referencja1 and
 * Referencja2 objects, clearing the flat flags. It also fills the lists of UPS services, package
 * codes and COD return forms. The four commands open editors that replace parts of Ustawienia, and
 * PrzedZapisem writes everything out, so the moved values persist only after a save.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.DO_UPS
{
    public class SubiektNexoDoUpsUstawieniaViewModel : UstawieniaViewModelBase
    {

        /// <summary>
        /// Initialized to null but always assigned in the constructor; the commands pass it on to
        /// the editor windows.
        /// </summary>
        private readonly IWindowService _windowService = null;
        private readonly IMessageBoxService _messageService;

        private readonly ISubiektNexoDefinicjePolWlasnych _polaWlasne;

        private SubiektNexoDoUpsUstawienia _ustawienia;

        /// <summary>
        /// Replacing the settings object also raises change notifications for the four command
        /// properties, so bindings re-read them. Assigning the same instance does nothing.
        /// </summary>
        public SubiektNexoDoUpsUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;

                OnPropertyChanged(ArgumentyZmian.KonfiguracjaReferencja1);
                OnPropertyChanged(ArgumentyZmian.KonfiguracjaReferencja2);
                OnPropertyChanged(ArgumentyZmian.KonfiguracjaOpisZawartosci);
                OnPropertyChanged(ArgumentyZmian.KonfiguracjaLiczbyPaczek);
                OnPropertyChanged(ArgumentyZmian.Ustawienia);
            }
        }

        private ObservableCollection<KodUslugiUps> _dostepneUslugiUps;

        /// <summary>
        /// Like the other list setters, assigning the same instance raises no notification.
        /// </summary>
        public ObservableCollection<KodUslugiUps> DostepneUslugiUps
        {
            get { return _dostepneUslugiUps; }
            set
            {
                if (Equals(_dostepneUslugiUps, value))
                {
                    return;
                }

                _dostepneUslugiUps = value;
                OnPropertyChanged(ArgumentyZmian.DostepneUslugiUps);
            }
        }

        private ObservableCollection<KodyOpakowaniaUps> _dostepneKodyOpakowania;

        public ObservableCollection<KodyOpakowaniaUps> DostepneKodyOpakowania
        {
            get { return _dostepneKodyOpakowania; }
            set
            {
                if (Equals(_dostepneKodyOpakowania, value))
                {
                    return;
                }

                _dostepneKodyOpakowania = value;
                OnPropertyChanged(ArgumentyZmian.DostepneKodyOpakowania);
            }
        }

        private ObservableCollection<FormaZwrotuPobraniaUps> _dostepneFormyZwrotuPobrania;
        public ObservableCollection<FormaZwrotuPobraniaUps> DostepneFormyZwrotuPobrania
        {
            get { return _dostepneFormyZwrotuPobrania; }
            set
            {
                if (Equals(_dostepneFormyZwrotuPobrania, value))
                {
                    return;
                }

                _dostepneFormyZwrotuPobrania = value;
                OnPropertyChanged(ArgumentyZmian.DostepneFormyZwrotuPobrania);
            }
        }

        /// <summary>
        /// Each read returns a new RelayCommand whose can-execute is always true.
        /// </summary>
        public ICommand KonfiguracjaReferencja1
        {
            get { return new RelayCommand(KonfiguracjaReferencja1Execute, () => true); }
        }

        public void KonfiguracjaReferencja1Execute()
        {
            // The current Referencja1 is handed to the editor, and the editor's return value
            // replaces it.
            Ustawienia.Referencja1 = OpisNexoKonfiguracja.Konfiguracja(Ustawienia.Referencja1, _windowService, _messageService, _polaWlasne);
        }

        public ICommand KonfiguracjaReferencja2
        {
            get { return new RelayCommand(KonfiguracjaReferencja2Execute, () => true); }
        }

        public void KonfiguracjaReferencja2Execute()
        {
            Ustawienia.Referencja2 = OpisNexoKonfiguracja.Konfiguracja(Ustawienia.Referencja2, _windowService, _messageService, _polaWlasne);
        }

        public ICommand KonfiguracjaOpisZawartosci
        {
            get { return new RelayCommand(KonfiguracjaOpisZawartosciExecute, () => true); }
        }

        public void KonfiguracjaOpisZawartosciExecute()
        {
            Ustawienia.OpisZawartosci = OpisNexoKonfiguracja.Konfiguracja(Ustawienia.OpisZawartosci, _windowService, _messageService, _polaWlasne);
        }

        public ICommand KonfiguracjaLiczbyPaczek
        {
            get { return new RelayCommand(KonfiguracjaLiczbyPaczekExecute, () => true); }
        }

        public void KonfiguracjaLiczbyPaczekExecute()
        {
            // The editor works on the current LiczbaPaczek. The result is copied back only when
            // CzyZapisany is true after ShowWindow returns, so an unsaved window leaves the
            // setting as it was.
            var vm = new LiczbaPaczekNexoUstawieniaViewModel(Ustawienia.LiczbaPaczek, _windowService, _polaWlasne);
            _windowService.ShowWindow(vm, "Liczba paczek");

            if (vm.CzyZapisany)
                Ustawienia.LiczbaPaczek = vm.Ustawienia;

        }

        public SubiektNexoDoUpsUstawieniaViewModel(IWindowService windowService, ISubiektNexoDefinicjePolWlasnych polaWlasne, IMessageBoxService messageService)
        {
            _windowService = windowService;
            _polaWlasne = polaWlasne;
            _messageService = messageService;

            // Ustawienia must be set before the moves below, since they all read and write it.
            Ustawienia = SubiektNexoDoUpsUstawienia.Odczytaj();

            // A non-blank StalyOpis becomes the description's fixed text and is then cleared, so
            // once saved the move is not repeated.
            if (!string.IsNullOrWhiteSpace(Ustawienia.StalyOpis))
            {
                Ustawienia.OpisZawartosci.StalyTekst = Ustawienia.StalyOpis;
                Ustawienia.StalyOpis = string.Empty;
            }

            // Each true flag from here on is copied to the matching option of its target object
            // and reset to false. False flags leave the target untouched, so a target option that
            // is already set stays set.
            if (Ustawienia.DodajNumerDokumentuDoOpisu)
            {
                Ustawienia.OpisZawartosci.NumerDokumentu = Ustawienia.DodajNumerDokumentuDoOpisu;
                Ustawienia.DodajNumerDokumentuDoOpisu = false;
            }

            if (Ustawienia.DodajNumerOryginaluDoOpisu)
            {
                Ustawienia.OpisZawartosci.NumerZewnetrzny = true;
                Ustawienia.DodajNumerOryginaluDoOpisu = false;
            }

            //referencje
            if (Ustawienia.DodajNumerDokumentuDoRef1)
            {
                Ustawienia.Referencja1.NumerDokumentu = Ustawienia.DodajNumerDokumentuDoRef1;
                Ustawienia.DodajNumerDokumentuDoRef1 = false;
            }

            if (Ustawienia.DodajNumerOryginaluDoRef1)
            {
                Ustawienia.Referencja1.NumerZewnetrzny = Ustawienia.DodajNumerOryginaluDoRef1;
                Ustawienia.DodajNumerOryginaluDoRef1 = false;
            }

            if (Ustawienia.DodajNumerDokumentuDoRef2)
            {
                Ustawienia.Referencja2.NumerDokumentu = true;
                Ustawienia.DodajNumerDokumentuDoRef2 = false;
            }

            if (Ustawienia.DodajNumerOryginaluDoRef2)
            {
                Ustawienia.Referencja2.NumerZewnetrzny = true;
                Ustawienia.DodajNumerOryginaluDoRef2 = false;
            }

            // Every value of FormaZwrotuPobraniaUps is offered; the other two lists come from each
            // type's own GetDostepneKody.
            DostepneUslugiUps = KodUslugiUps.GetDostepneKody().ToObservableCollection();
            DostepneKodyOpakowania = KodyOpakowaniaUps.GetDostepneKody().ToObservableCollection();
            DostepneFormyZwrotuPobrania = Enum.GetValues(typeof(FormaZwrotuPobraniaUps)).Cast<FormaZwrotuPobraniaUps>().ToList().ToObservableCollection();
        }

        /// <summary>
        /// Always returns true after writing the settings, which also persists the moves made in
        /// the constructor.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();

            return true;
        }

    }
}
