/*
 * Edits the DHL24 accounts stored in the current profile's settings. The constructor taking
 * IBazaUstawien loads UstawieniaDhl24 and copies its Konta into an observable list. The commands
 * add accounts to that list, remove them and mark one as default. PrzedZapisem then writes the
 * list back into the settings and saves them serialized, so edits stay only in Konta until it
 * runs.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL
{
    public class KontaDhlViewModel : UstawieniaZBazyViewModelBase
    {               
        /// <summary>
        /// Creates only an empty account list; Baza and Ustawienia stay unset.
        /// </summary>
        public KontaDhlViewModel()
        {
            Konta = new ObservableCollection<KontoDhl24>();
        }

        public KontaDhlViewModel(IBazaUstawien bazaUstawien)
        {
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaDhl24>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.Dhl24Konta);
            // Konta is a separate collection holding the loaded accounts; Ustawienia.Konta is
            // replaced only in PrzedZapisem.
            Konta = new ObservableCollection<KontoDhl24>(Ustawienia.Konta);            
        }

        #region BIND

        public UstawieniaDhl24 Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value)) return;
                ustawienia = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<KontoDhl24> Konta
        {
            get => konta;
            set
            {
                if (Equals(konta, value)) return;
                konta = value;
                // The command properties build a new RelayCommand on each read, so raising them
                // makes bindings pick up commands for the current list and selection.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged();
            }
        }

        public KontoDhl24 WybraneKonto
        {
            get => wybraneKonto;
            set
            {
                if (Equals(wybraneKonto, value)) return;
                wybraneKonto = value;
                OnPropertyChanged(nameof(CzyWybraneKonto));
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Has no setter, so its change is raised from the WybraneKonto setter.
        /// </summary>
        public bool CzyWybraneKonto => WybraneKonto != null;

        #endregion

        #region COMMAND

        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);
        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            // Sets every account's flag to whether its Id matches the selection, which leaves
            // exactly one default when Ids are unique. For example, accounts A, B and C with B
            // selected end as false, true, false.
            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }
        }
                
        public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);
        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }
        public void DodajNoweKontoExecute()
        {
            // The "N" format gives 32 hexadecimal digits without hyphens. The new account becomes
            // the selection so it can be filled in at once.
            var nowe = new KontoDhl24 {Id = System.Guid.NewGuid().ToString("N")};
            Konta.Add(nowe);

            WybraneKonto = nowe;
        }

        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);
        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }
        public void UsunKontoExecute()
        {
            // Nothing is removed unless the user answers Yes in the confirmation dialog.
            if (MessageBoxResult.Yes == DevExpress.Xpf.Core.DXMessageBox.Show("Czy na pewno chcesz usunać konto:" +
                                                                              System.Environment.NewLine + "ID: " + WybraneKonto.Id +
                                                                              System.Environment.NewLine + "Nazwa: " + WybraneKonto.Nazwa +
                                                                              System.Environment.NewLine + "Login: " + WybraneKonto.Login +
                                                                              System.Environment.NewLine + "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                                                                              "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // Matches by Id rather than by reference, and stops after the first match.
                for (int i = 0; i < Konta.Count; i++)
                {
                    if (Konta[i].Id == WybraneKonto.Id)
                    {
                        Konta.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        #endregion

        public override bool PrzedZapisem()
        {
            // Copies the edited list into the settings, serializes the whole UstawieniaDhl24 and
            // returns the result of the profile update.
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.Dhl24Konta, Serializacja.SerializeObjectToString(Ustawienia));
        }    
        
        private UstawieniaDhl24 ustawienia;
        private ObservableCollection<KontoDhl24> konta;
        private KontoDhl24 wybraneKonto;
    }
}
