/*
 * Lets the user pick values from a fixed list of available strings into a list of chosen ones.
 * DodajWartosc copies the selected available value across, rejecting duplicates with a message
 * box. UsunZapisanaWartosc removes the selected chosen value. Each command getter returns a new
 * RelayCommand, so the setters of the related properties raise notifications for the commands as
 * well. This makes bindings take a fresh command and re-check its CanExecute. The available list
 * is never changed here.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.KONFIGURACJA
{
    public class ZarzadzanieWartosciamiZListyViewModel : UstawieniaViewModelBase
    {
        private IMessageBoxService _messageService;
        private ObservableCollection<string> _dostepneWartosci;
        private string _wybranaDostepnaWartosc;
        private ObservableCollection<string> _wybraneWartosci;
        private string _wybranaZapisanaWartosc;

        public ZarzadzanieWartosciamiZListyViewModel(List<string> dostepneWartosci, List<string> wybraneWartosci, IMessageBoxService messageService)
        {
            _messageService = messageService;
            // A null list on either side becomes an empty collection, so the commands never meet a
            // null collection.
            DostepneWartosci = dostepneWartosci?.ToObservableCollection() ?? new ObservableCollection<string>();
            WybraneWartosci = wybraneWartosci?.ToObservableCollection() ?? new ObservableCollection<string>();
        }

        public ObservableCollection<string> DostepneWartosci
        {
            get
            {
                return _dostepneWartosci;
            }
            set
            {
                if (Equals(_dostepneWartosci, value))
                {
                    return;
                }
                _dostepneWartosci = value;
                RaisePropertyChanged(nameof(DostepneWartosci));
            }
        }

        public string WybranaDostepnaWartosc
        {
            get
            {
                return _wybranaDostepnaWartosc;
            }
            set
            {
                if (_wybranaDostepnaWartosc == value)
                {
                    return;
                }
                _wybranaDostepnaWartosc = value;
                // Selecting an available value changes whether DodajWartosc can run, so its
                // binding is told to re-query.
                RaisePropertyChanged(nameof(DodajWartosc));
                RaisePropertyChanged(nameof(WybranaDostepnaWartosc));
            }
        }

        public ObservableCollection<string> WybraneWartosci
        {
            get
            {
                return _wybraneWartosci;
            }
            set
            {
                if (Equals(_wybraneWartosci, value))
                {
                    return;
                }
                _wybraneWartosci = value;
                RaisePropertyChanged(nameof(DodajWartosc));
                RaisePropertyChanged(nameof(UsunZapisanaWartosc));
                RaisePropertyChanged(nameof(WybraneWartosci));
            }
        }

        public string WybranaZapisanaWartosc
        {
            get
            {
                return _wybranaZapisanaWartosc;
            }
            set
            {
                if (_wybranaZapisanaWartosc == value)
                {
                    return;
                }
                _wybranaZapisanaWartosc = value;
                RaisePropertyChanged(nameof(UsunZapisanaWartosc));
                RaisePropertyChanged(nameof(WybranaZapisanaWartosc));
            }
        }

        public ICommand DodajWartosc
        {
            get { return new RelayCommand(DodajWartoscExecute, CanDodajWartoscExecute); }
        }

        public bool CanDodajWartoscExecute()
        {
            // Blocks the command when nothing is selected or the selection is blank.
            return string.IsNullOrWhiteSpace(WybranaDostepnaWartosc) == false;
        }

        public void DodajWartoscExecute()
        {
            // The check runs against the chosen list only. For example, with "A" already chosen,
            // picking "A" again shows the warning and leaves the list unchanged.
            if (WybraneWartosci.Contains(WybranaDostepnaWartosc))
            {
                _messageService.Show("Wybrana wartość już istnieje na liście", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The value stays in DostepneWartosci, so it can still be selected, but further adds
            // are refused by the check above.
            WybraneWartosci.Add(WybranaDostepnaWartosc);
        }

        public ICommand UsunZapisanaWartosc
        {
            get { return new RelayCommand(UsunZapisanaWartoscExecute, CanUsunZapisanaWartoscExecute); }
        }

        public bool CanUsunZapisanaWartoscExecute()
        {
            return string.IsNullOrWhiteSpace(WybranaZapisanaWartosc) == false;
        }

        public void UsunZapisanaWartoscExecute()
        {
            // This removes only the first matching entry; duplicates cannot arise through
            // DodajWartoscExecute, but they can be passed in through the constructor.
            WybraneWartosci.Remove(WybranaZapisanaWartosc);
        }
        /// <summary>
        /// There is no validation before saving; any selection is accepted.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
