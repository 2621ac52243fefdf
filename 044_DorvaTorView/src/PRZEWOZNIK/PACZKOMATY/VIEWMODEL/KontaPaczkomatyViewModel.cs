/*
 * Settings view model for InPost locker accounts. The constructor that takes a settings store
 * loads the current profile's KontaPaczkomaty and copies its accounts into an observable
 * collection that the UI edits. Commands add an account, remove the selected one after a yes/no
 * prompt, and mark the selected one as default. Changes stay in Konta until PrzedZapisem writes
 * the collection back into Ustawienia, serializes it, and returns the store's update result.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEWMODEL
{
    public class KontaPaczkomatyViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Only the store-taking constructor sets this field and Ustawienia, and PrzedZapisem needs
        /// both.
        /// </summary>
        private IBazaUstawien _baza;

        private KontaPaczkomaty _ustawienia;
        private ObservableCollection<KontoPaczkomaty> _konta;
        private KontoPaczkomaty _wybraneKonto;


        public KontaPaczkomatyViewModel()
        {
            Konta = new ObservableCollection<KontoPaczkomaty>();
        }
        public KontaPaczkomatyViewModel(IBazaUstawien bazaUstawien)
        {
            _baza = bazaUstawien;
            Ustawienia = bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaPaczkomaty>(RodzajUstawienia.InPostPaczkomaty);
            // Konta is a new collection, so adding or removing accounts does not touch
            // Ustawienia.Konta before saving. The account objects themselves are shared, though.
            Konta = new ObservableCollection<KontoPaczkomaty>(Ustawienia.Konta);
        }

        public KontaPaczkomaty Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }
        /// <summary>
        /// The three commands are raised here because each getter builds a new RelayCommand that
        /// reads the current state.
        /// </summary>
        public ObservableCollection<KontoPaczkomaty> Konta
        {
            get => _konta;
            set
            {
                if (Equals(_konta, value)) return;
                _konta = value;
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(Konta));
            }
        }
        public KontoPaczkomaty WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                OnPropertyChanged(nameof(CzyWybraneKonto));
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }
        public bool CzyWybraneKonto => WybraneKonto != null;

        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);
        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }
        /// <summary>
        /// Matching is by Id. For example, with accounts of Id 1, 2 and 3 and 2 selected, only
        /// account 2 ends up default. Any other account with the same Id would be marked default
        /// too.
        /// </summary>
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            for (int i = 0; i < Konta.Count; i++)
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
        }

        public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);
        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }
        public void DodajNoweKontoExecute()
        {
            // The new account goes at the end of the list and becomes selected, so it can be
            // edited straight away.
            var noweKonto = new KontoPaczkomaty();
            Konta.Add(noweKonto);
            WybraneKonto = noweKonto;
        }

        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);
        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }
        public void UsunKontoExecute()
        {
            // Id, name and email are shown in the confirmation so the user can identify the
            // account.
            string opis =
                "ID: " + WybraneKonto.Id + System.Environment.NewLine +
                "Nazwa: " + WybraneKonto.Nazwa + System.Environment.NewLine +
                "Login: " + WybraneKonto.Email;


            var potwierdzenie = DXMessageBox.Show("Czy na pewno chcesz usunać konto:" + System.Environment.NewLine + opis +
                 System.Environment.NewLine + "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.", "Usuwanie konta",
                 System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
            if (MessageBoxResult.Yes == potwierdzenie)
            {
                // Only the first account with the selected Id is removed. WybraneKonto is not
                // cleared afterwards.
                for (var i = 0; i < Konta.Count; i++)
                {
                    if (Konta[i].Id == WybraneKonto.Id)
                    {
                        Konta.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        public override bool PrzedZapisem()
        {
            // The stored list is replaced with a snapshot of Konta. The whole settings object is
            // then serialized to a string, and the store's success flag is returned.
            Ustawienia.Konta = Konta.ToList();
            return _baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.InPostPaczkomaty, Serializacja.SerializeObjectToString(Ustawienia));
        }

    }
}
