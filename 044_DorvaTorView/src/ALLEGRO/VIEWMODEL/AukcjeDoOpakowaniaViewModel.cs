/*
 * Lets the user map auction ids to lists of simple packaging definitions, and stores those
 * mappings in the current profile's settings. The constructor rebuilds the editable list from the
 * saved settings, matching each saved id against the available packages. The commands then change
 * that in-memory list, and PrzedZapisem turns it back into ids and writes it. Each command
 * property builds a new RelayCommand on every read. So when a selection or text setter raises a
 * change for a command property, the binding fetches a fresh command, and that command's
 * CanExecute reflects the new state.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.ALLEGRO.VIEWMODEL
{
    public class AukcjeDoOpakowaniaViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawien _bazaUstawien;
        private IBazaOpakowania _bazaOpakowan;
        private IMessageBoxService _messageService;
        private ObservableCollection<AukcjaDoOpakowania> _WyswietloneMapowania;
        private AukcjaDoOpakowania _WybraneMapowanie;
        private string _WpisaneIdAukcji;
        private Opakowanie _WybraneOpakowanieZAukcji;
        private ObservableCollection<Opakowanie> _DostepneOpakowania;
        private Opakowanie _WybraneOpakowanie;

        public AukcjeDoOpakowaniaViewModel(IBazaUstawien bazaUstawien, IBazaOpakowania bazaOpakowan, IMessageBoxService messageService)
        {
            _bazaUstawien = bazaUstawien;
            _bazaOpakowan = bazaOpakowan;
            _messageService = messageService;

            // The saved mappings come from the current profile, and the choice of packages is
            // limited to the Proste kind. Every mapping shown below is rebuilt against this list.
            var ustawieniaZapisane = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<AukcjaDoOpakowaniaZapisUstawienia>(RodzajUstawienia.AllegroAukcjaDoOpakowania);
            DostepneOpakowania = _bazaOpakowan.GetOpakowania(new List<RodzajOpakowaniaEnum>() { RodzajOpakowaniaEnum.Proste }).ToObservableCollection();
            WyswietloneMapowania = new ObservableCollection<AukcjaDoOpakowania>();

            foreach (var mapowani in ustawieniaZapisane.Mapowania)
            {
                AukcjaDoOpakowania mapowanie = new AukcjaDoOpakowania();
                mapowanie.IdAukcji = mapowani.IdAukcji;
                foreach (var idZapisanegoOpakowania in mapowani.IdOpakowan)
                {
                    // Saved data holds only IdDefinicji values, so each one is looked up among the
                    // packages offered now.
                    var pobranePisaneOpakowanie = DostepneOpakowania.FirstOrDefault(x => x.IdDefinicji == idZapisanegoOpakowania);
                    if (pobranePisaneOpakowanie != null)
                        mapowanie.Opakowania.Add(pobranePisaneOpakowanie);
                    else
                        mapowanie.Opakowania.Add(new Opakowanie() { IdDefinicji = idZapisanegoOpakowania });
                }
                WyswietloneMapowania.Add(mapowanie);
            }
        }

        public ObservableCollection<AukcjaDoOpakowania> WyswietloneMapowania
        {
            get => _WyswietloneMapowania;
            set
            {
                if (Equals(_WyswietloneMapowania, value))
                {
                    return;
                }
                _WyswietloneMapowania = value;
                // Replacing the list also refreshes the add and remove commands, because both act
                // on this collection.
                OnPropertyChanged(nameof(DodajIdAukcji));
                OnPropertyChanged(nameof(UsunIdAukcji));
                OnPropertyChanged(nameof(WyswietloneMapowania));
            }
        }

        public AukcjaDoOpakowania WybraneMapowanie
        {
            get => _WybraneMapowanie;
            set
            {
                if (Equals(_WybraneMapowanie, value))
                {
                    return;
                }
                // The selected mapping is the target of the packaging commands, so all three
                // commands that depend on it are refreshed.
                _WybraneMapowanie = value;
                OnPropertyChanged(nameof(UsunIdAukcji));
                OnPropertyChanged(nameof(DodajOpakowanieDoAukcji));
                OnPropertyChanged(nameof(UsunOpakowanieZAukcji));
                OnPropertyChanged(nameof(WybraneMapowanie));
            }
        }

        public string WpisaneIdAukcji
        {
            get => _WpisaneIdAukcji;
            set
            {
                // The comparison is ordinal, so a change in letter case alone still counts as a
                // change and updates the add command.
                if (string.Equals(_WpisaneIdAukcji, value, StringComparison.Ordinal))
                {
                    return;
                }
                _WpisaneIdAukcji = value;
                OnPropertyChanged(nameof(DodajIdAukcji));
                OnPropertyChanged(nameof(WpisaneIdAukcji));
            }
        }

        public Opakowanie WybraneOpakowanieZAukcji
        {
            get => _WybraneOpakowanieZAukcji;
            set
            {
                if (Equals(_WybraneOpakowanieZAukcji, value))
                {
                    return;
                }
                _WybraneOpakowanieZAukcji = value;
                OnPropertyChanged(nameof(UsunOpakowanieZAukcji));
                OnPropertyChanged(nameof(WybraneOpakowanieZAukcji));
            }
        }

        public ObservableCollection<Opakowanie> DostepneOpakowania
        {
            get => _DostepneOpakowania;
            set
            {
                if (Equals(_DostepneOpakowania, value))
                {
                    return;
                }
                _DostepneOpakowania = value;
                OnPropertyChanged(nameof(DostepneOpakowania));
            }
        }

        public Opakowanie WybraneOpakowanie
        {
            get => _WybraneOpakowanie;
            set
            {
                if (Equals(_WybraneOpakowanie, value))
                {
                    return;
                }
                _WybraneOpakowanie = value;
                OnPropertyChanged(nameof(DodajOpakowanieDoAukcji));
                OnPropertyChanged(nameof(WybraneOpakowanie));
            }
        }

        #region Polecenia

        public ICommand DodajIdAukcji => new RelayCommand(DodajIdAukcjiExecute, CanDodajIdAukcjiExecute);

        public bool CanDodajIdAukcjiExecute()
        {
            // An id made only of whitespace keeps the add command disabled.
            return !string.IsNullOrWhiteSpace(_WpisaneIdAukcji);
        }

        public void DodajIdAukcjiExecute()
        {
            // No check is made against ids already in the list, so typing the same id twice gives
            // two separate mappings, and both are saved.
            _WyswietloneMapowania.Add(new AukcjaDoOpakowania() { IdAukcji = _WpisaneIdAukcji });
            // Clearing the text goes through the property, so the add command is refreshed and
            // turns disabled until a new id is typed.
            WpisaneIdAukcji = string.Empty;
        }

        public ICommand UsunIdAukcji => new RelayCommand(UsunIdAukcjiExecute, CanUsunIdAukcjiExecute);

        public bool CanUsunIdAukcjiExecute()
        {
            return _WybraneMapowanie != null;
        }

        public void UsunIdAukcjiExecute()
        {
            // The mapping is removed only when the user answers Yes. Any other answer leaves the
            // list unchanged.
            if(_messageService.Show($"Czy na pewno chcesz usunąć mapowanie dla aukcji: { _WybraneMapowanie.IdAukcji }?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                _WyswietloneMapowania.Remove(_WybraneMapowanie);
            }
        }

        public ICommand DodajOpakowanieDoAukcji => new RelayCommand(DodajOpakowanieDoAukcjiExecute, CanDodajOpakowanieDoAukcjiExecute);

        public bool CanDodajOpakowanieDoAukcjiExecute()
        {
            return _WybraneMapowanie != null && _WybraneOpakowanie != null;
        }

        public void DodajOpakowanieDoAukcjiExecute()
        {
            // The chosen package object itself is added, not a copy. Adding the same package twice
            // lists it twice and saves its id twice.
            _WybraneMapowanie.Opakowania.Add(_WybraneOpakowanie);
        }

        public ICommand UsunOpakowanieZAukcji => new RelayCommand(UsunOpakowanieZAukcjiExecute, CanUsunOpakowanieZAukcjiExecute);

        public bool CanUsunOpakowanieZAukcjiExecute()
        {
            return _WybraneMapowanie != null && _WybraneOpakowanieZAukcji != null;
        }

        public void UsunOpakowanieZAukcjiExecute()
        {
            _WybraneMapowanie.Opakowania.Remove(_WybraneOpakowanieZAukcji);
        }

        #endregion

        public override bool PrzedZapisem()
        {
            // A fresh settings object is built from the list on screen, so mappings removed in the
            // view disappear from the saved data.
            AukcjaDoOpakowaniaZapisUstawienia ustawieniaDoZapisania = new AukcjaDoOpakowaniaZapisUstawienia();
            foreach (var mapowanieDoZapisu in _WyswietloneMapowania)
            {
                var ustawieniaZapisane = new AukcjaDoOpakowaniaZapis();
                ustawieniaZapisane.IdAukcji = mapowanieDoZapisu.IdAukcji;
                // Only the package ids are stored. Stub packages from the constructor pass their
                // kept id straight through.
                ustawieniaZapisane.IdOpakowan = mapowanieDoZapisu.Opakowania.Select(x => x.IdDefinicji).ToList();
                ustawieniaDoZapisania.Mapowania.Add(ustawieniaZapisane);
            }
            // The whole set is serialized to a string and written to the current profile under the
            // same setting kind the constructor reads. The method then returns true in every case.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.AllegroAukcjaDoOpakowania, Serializacja.SerializeObjectToString(ustawieniaDoZapisania));
            return true;
        }

    }
}
