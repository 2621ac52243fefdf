/*
 * View model for editing the list of Swiat Przesylek accounts stored in the current profile's
 * settings. The constructor that takes the settings store loads the settings object and copies its
 * accounts into an observable collection that the view edits. The add, remove and set-default
 * commands change only that collection and the selected account. PrzedZapisem writes the
 * collection back into the settings object and saves it to the store in serialized form.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
namespace DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL
{
    public class KontaSwiatPrzesylekViewModel : UstawieniaZBazyViewModelBase
    {
        private KontaSwiatPrzesylek _ustawienia;
        /// <summary>
        /// Working copy of the accounts that the view binds to. Its changes reach Ustawienia only
        /// when PrzedZapisem runs.
        /// </summary>
        private ObservableCollection<KontoSwiatPrzesylek> _konta;
        private KontoSwiatPrzesylek _wybraneKonto;
        /// <summary>
        /// Leaves Baza, Ustawienia and Konta unset, so the commands and PrzedZapisem depend on the
        /// constructor that takes the settings store.
        /// </summary>
        public KontaSwiatPrzesylekViewModel()
            : base()
        {
        }
        public KontaSwiatPrzesylekViewModel(IBazaUstawien bazaUstawien)
            : base()
        {
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaSwiatPrzesylek>(RodzajUstawienia.SwiatPrzesylekKonta);
            // The ObservableCollection constructor copies the items into a new collection, so
            // adding or removing accounts does not change Ustawienia.Konta.
            Konta = new ObservableCollection<KontoSwiatPrzesylek>(Ustawienia.Konta);
        }
        public KontaSwiatPrzesylek Ustawienia
        {
            get
            {
                return _ustawienia;
            }

            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                RaisePropertyChanged(() => Ustawienia);
            }
        }
        public ObservableCollection<KontoSwiatPrzesylek> Konta
        {
            get
            {
                return _konta;
            }

            set
            {
                if (Equals(_konta, value))
                {
                    return;
                }

                _konta = value;
                // Each command getter builds a new RelayCommand, so raising these notifications
                // makes bound controls read fresh command objects.
                RaisePropertyChanged(() => UstawDomyslne);
                RaisePropertyChanged(() => DodajNoweKonto);
                RaisePropertyChanged(() => UsunKonto);
                RaisePropertyChanged(() => Konta);
            }
        }
        public KontoSwiatPrzesylek WybraneKonto
        {
            get
            {
                return _wybraneKonto;
            }

            set
            {
                if (Equals(_wybraneKonto, value))
                {
                    return;
                }

                _wybraneKonto = value;
                // Notifies the selection flag and both selection-dependent commands so that their
                // enabled state follows the new selection.
                RaisePropertyChanged(() => CzyWybraneKonto);
                RaisePropertyChanged(() => UstawDomyslne);
                RaisePropertyChanged(() => UsunKonto);
                RaisePropertyChanged(() => WybraneKonto);
            }
        }
        public bool CzyWybraneKonto
        {
            get
            {
                return WybraneKonto != null;
            }
        }
        #region UstawDomyslne
        public ICommand UstawDomyslne
        {
            get
            {
                // Enabled only while an account is selected.
                return new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);
            }
        }
        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            for (Int32 i = 0; i < Konta.Count; i++)
            {
                // Sets the flag by Id, so exactly the accounts matching the selection end up
                // default. For example, with ids a, b and c and b selected, a gets false, b true
                // and c false.
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }
        }
        #endregion
        #region DodajNoweKonto
        public ICommand DodajNoweKonto
        {
            get
            {
                return new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);
            }
        }
        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }
        public void DodajNoweKontoExecute()
        {
            KontoSwiatPrzesylek nowe = new KontoSwiatPrzesylek();
            // The "N" format gives 32 hex digits with no hyphens. The new account gets this Id and
            // has its other fields unset.
            nowe.Id = Guid.NewGuid().ToString("N");
            Konta.Add(nowe);
            // Selecting the new account raises the selection notifications, which enables the
            // set-default and remove commands.
            WybraneKonto = nowe;
        }
        #endregion
        #region UsunKonto
        public ICommand UsunKonto
        {
            get
            {
                return new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);
            }
        }
        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }
        public void UsunKontoExecute()
        {
            // Removes the account only if the user answers Yes in the confirmation dialog, which
            // shows the account's Id, name and login.
            if (MessageBoxResult.Yes == DevExpress.Xpf.Core.DXMessageBox.Show(
                    "Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                    "ID: " + WybraneKonto.Id + Environment.NewLine +
                    "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine +
                    "Login: " + WybraneKonto.Login + Environment.NewLine +
                    "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                    "Usuwanie konta",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question))
            {
                for (Int32 i = 0; i < Konta.Count; i++)
                {
                    // Matches by Id and removes only the first matching account.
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
            // Replaces the settings' account list with a snapshot of the edited collection before
            // serializing.
            Ustawienia.Konta = Konta.ToList();
            // Returns the store's result, so the save outcome is whatever
            // AktualizujUstawieniaAktualnegoProfilu reports.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SwiatPrzesylekKonta, Serializacja.SerializeObjectToString(Ustawienia));
        }
    }
}
