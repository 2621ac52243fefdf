/*
 * Shows the Allegro accounts from the account history, and lets the user add, edit or delete them.
 * Adding and editing open a KontoAllegroViewModel through the window service and read its
 * CzyZapisany flag once ShowWindow returns. If it is set, the whole list is reloaded from the
 * history. Deleting asks for confirmation and calls the history with the account id and the user
 * id. Changes go straight to the history, so PrzedZapisem has nothing to write.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.ALLEGRO.VIEWMODEL
{
    public class KontaAllegroViewModel : UstawieniaViewModelBase
    {
        private IHIstoriaAllegroZarzadzanieKontami _historia;
        private IWindowService _windowServcie;
        private IMessageBoxService _messageService;
        int _idUzytkownika;
        private IHisotoriaAllegroZapiszToken _historiaZapisTokenu;
        private ObservableCollection<KontoAllegro> _WyswietloneKonta;
        private KontoAllegro _WybraneKonto;

        public KontaAllegroViewModel(IHIstoriaAllegroZarzadzanieKontami historia, int idUzytkownika, IWindowService windowServcie, IMessageBoxService messageService, IHisotoriaAllegroZapiszToken historiaZapisTokenu)
        {
            _historia = historia;
            _idUzytkownika = idUzytkownika;
            _windowServcie = windowServcie;
            _messageService = messageService;
            _historiaZapisTokenu = historiaZapisTokenu;
            // The account list is filled as soon as the view model is created.
            PobierzKontaExecute();
        }

        public ObservableCollection<KontoAllegro> WyswietloneKonta
        {
            get => _WyswietloneKonta;
            set
            {
                if (Equals(_WyswietloneKonta, value))
                {
                    return;
                }
                // Replacing the collection refreshes the delete command, because that command
                // removes items from it.
                _WyswietloneKonta = value;
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WyswietloneKonta));
            }
        }

        public KontoAllegro WybraneKonto
        {
            get => _WybraneKonto;
            set
            {
                if (Equals(_WybraneKonto, value))
                {
                    return;
                }
                _WybraneKonto = value;
                OnPropertyChanged(nameof(EdytujKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        #region Polecenia

        public ICommand PobierzKonta => new RelayCommand(PobierzKontaExecute, () => { return true; });

        public void PobierzKontaExecute()
        {
            var kontaHistoria = _historia.PobierzKonta();
            // The displayed collection is swapped for a new one instead of being updated in place.
            // The setter's change notification makes the view rebind to it.
            WyswietloneKonta = kontaHistoria.ToObservableCollection();
        }

        public ICommand DodajKonto => new RelayCommand(DodajKontoExecute, () => { return true; });

        public void DodajKontoExecute()
        {
            // A new account starts with a placeholder name, IdKraju 1 and the LoginKlucz
            // authorization type. It exists only in this dialog until it is saved there.
            KontoAllegroViewModel viewModelKonto = new KontoAllegroViewModel(new KontoAllegro() {Nazwa = "Nowe konto...", IdKraju = 1, TypAutoryzacji =TypAutoryzacjiAllegro.LoginKlucz }, _historia, _idUzytkownika, _messageService, _historiaZapisTokenu);
            _windowServcie.ShowWindow(viewModelKonto, $"Allegro - nowe konto ");
            if (viewModelKonto.CzyZapisany)
            {
                // The list is reloaded only after a successful save. A dialog closed without
                // saving leaves the list unchanged.
                PobierzKontaExecute();
            }
        }

        public ICommand EdytujKonto => new RelayCommand(EdytujKontoExecute, CanEdytujKontoExecute);

        public bool CanEdytujKontoExecute()
        {
            return _WybraneKonto != null;
        }

        public void EdytujKontoExecute()
        {
            // The account to edit is fetched again from the history by the selected ID, not taken
            // from the row shown. FirstOrDefault gives null if no account with that ID is
            // returned.
            KontoAllegroViewModel viewModelKonto = new KontoAllegroViewModel(_historia.PobierzKonta().FirstOrDefault(x => x.ID == _WybraneKonto.ID), _historia, _idUzytkownika, _messageService, _historiaZapisTokenu);
            _windowServcie.ShowWindow(viewModelKonto, $"Allegro - edycja konta");
            if (viewModelKonto.CzyZapisany)
            {
                PobierzKontaExecute();
            }
        }

        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);

        public bool CanUsunKontoExecute()
        {
            return _WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            if(_messageService.Show($"Czy na pewno chcesz usunąć konto Allegro: {_WybraneKonto.Login}?", "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // The row leaves the list only when the history reports the deletion succeeded. On
                // false the account stays visible, and no message is shown.
                if (_historia.UsunKonto(_WybraneKonto.ID, _idUzytkownika))
                {
                    _WyswietloneKonta.Remove(_WybraneKonto);
                }
            }
        }

        #endregion

        public override bool PrzedZapisem()
        {
            // Nothing is saved here, because every change has already been sent to the history by
            // the commands.
            return true;
        }
    }
}
