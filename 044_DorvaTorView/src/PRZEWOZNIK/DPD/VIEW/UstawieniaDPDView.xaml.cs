/*
 * A window and view model edit the DPD accounts stored in the settings database for the current
 * profile. The constructor reads the KontaDPD settings and copies their accounts into an
 * observable collection. The commands set the default account, add accounts or remove them, and
 * they change only that collection. PrzedZapisem copies the collection back, serializes the
 * settings and writes them. It returns the database result, so nothing is saved before it runs.
 */
using DorvaTor.Model.COMON;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.DPD.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaDPDView.xaml
    /// </summary>
    public partial class UstawieniaDPDView : DXWindow
    {
        public UstawieniaDPDView(IBazaUstawien baza)
        {
            InitializeComponent();
            // The window builds its own view model around the given settings store.
            DataContext = new UstawieniaDPDViewModel(baza);
        }
    }

    public class UstawieniaDPDViewModel : UstawieniaZBazyViewModelBase
    {

        private KontaDPD ustawienia;
        private ObservableCollection<KontoDPD> _konta;
        private KontoDPD wybraneKonto;
        #region constructors
        /// <summary>
        /// This constructor leaves Baza and Ustawienia unset, while PrzedZapisem needs both.
        /// </summary>
        public UstawieniaDPDViewModel()
        {
            Konta = new ObservableCollection<KontoDPD>();
        }

        public UstawieniaDPDViewModel(IBazaUstawien baza)
        {
            Baza = baza;
            Ustawienia = baza.PobierzUstawienieAktualnegoProfilu<KontaDPD>(RodzajUstawienia.DpdKonta);

            // The accounts are copied into a new collection, so edits reach Ustawienia.Konta only
            // in PrzedZapisem.
            Konta = new ObservableCollection<KontoDPD>(Ustawienia.Konta);
        }
        #endregion

        public KontaDPD Ustawienia
        {
            get { return ustawienia; }
            set
            {
                if (Equals(ustawienia, value))
                    return;
                ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<KontoDPD> Konta
        {
            get { return _konta; }
            set
            {
                if (Equals(_konta, value))
                    return;
                _konta = value;
                // The command properties create a new RelayCommand on each read, so raising them
                // makes bindings pick up fresh commands and check CanExecute again.
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(DodajNoweKonto));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(Konta));
            }
        }

        public KontoDPD WybraneKonto
        {
            get { return wybraneKonto; }
            set
            {
                if (Equals(wybraneKonto, value))
                    return;
                wybraneKonto = value;
                // Changing the selection can enable or disable the set-default and remove
                // commands, so their bindings are refreshed here.
                RaisePropertyChanged(nameof(CzyWybraneKonto));
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(WybraneKonto));
            }
        }

        public bool CzyWybraneKonto => WybraneKonto != null;

        #region ustaw domyślne
        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Exactly the accounts whose Id matches the selection are flagged default. For example,
        /// with accounts A, B and C and B selected, only B ends with CzyDomyslne true.
        /// </summary>
        public void UstawDomyslneExecute()
        {
            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }
        }
        #endregion ustaw domyślne

        #region dodaj nowe konto
        public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);

        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            // The new account gets a 32-digit hex Guid without hyphens, which makes its Id unique
            // for the default and removal lookups.
            KontoDPD konto = new KontoDPD
            {
                Nazwa = "nowe konto...",
                Id = Guid.NewGuid().ToString("N")
            };
            Konta.Add(konto);
            // Selecting the new account at once enables the set-default and remove commands for
            // it.
            WybraneKonto = konto;
        }
        #endregion dodaj nowe konto

        #region Usuń konto
        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            // The fields are read before the dialog, so the prompt shows the account being
            // removed.
            string id = WybraneKonto.Id;
            string nazwa = WybraneKonto.Nazwa;
            string login = WybraneKonto.Login;
            string mess = "Czy na pewno chcesz usunać konto:" + Environment.NewLine
                + "ID: " + id + Environment.NewLine
                + "Nazwa: " + nazwa + Environment.NewLine
                + "Login: " + login + Environment.NewLine
                    + "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.";
            var res = DXMessageBox.Show(
                mess,
                "Usuwanie konta",
                System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);

            if (res == System.Windows.MessageBoxResult.Yes)
            {
                // Only the first account whose Id matches is removed; the loop stops right after
                // RemoveAt.
                for (int i = 0; i < Konta.Count; i++)
                {
                    if (Konta[i].Id == id)
                    {
                        Konta.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        #endregion Usuń konto

        #region zapisz
        /// <summary>
        /// Runs before saving: the edited list replaces the settings' accounts, and the serialized
        /// settings are written for the current profile.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.DpdKonta, Ustawienia.SerializeObjectToString());
        }
        #endregion zapisz
    }
}
