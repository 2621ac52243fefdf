/*
 * Edits the UPS account settings of the current profile. The constructor that takes a settings
 * store loads KontaUps from it, puts the accounts into an observable collection and selects the
 * first one. The commands add an account, remove one, or mark one as default, all within that
 * collection. PrzedZapisem copies the collection back into the settings object, serializes it into
 * the store and returns the store's result. The parameterless constructor only creates an empty
 * collection, so Baza and Ustawien stay unset.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL
{
    public class KontaUpsViewModel : UstawieniaZBazyViewModelBase
    {

        #region PROPERTIES
        private KontaUps _ustawienia;
        public KontaUps Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }


        private ObservableCollection<KontoUps> _konta;
        public ObservableCollection<KontoUps> Konta
        {
            get { return _konta; }
            set
            {
                if (Equals(_konta, value)) return;
                _konta = value;
                // The command properties are re-announced so that bound controls fetch fresh
                // commands and re-check whether they can run.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(Konta));
            }
        }

        private KontoUps _wybraneKonto;
        public KontoUps WybraneKonto
        {
            get { return _wybraneKonto; }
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

        /// <summary>
        /// Re-raised by the WybraneKonto setter, so bindings update when the selection changes.
        /// </summary>
        public Boolean CzyWybraneKonto
        {
            get
            {
                return WybraneKonto != null;
            }
        }
        #endregion




        public KontaUpsViewModel()
        {
            Konta = new ObservableCollection<KontoUps>();
        }


        public KontaUpsViewModel(DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien)
        {
            Baza = bazaUstawien;

            // Ustawienia must not be null, because its Konta list is read right away.
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaUps>(RodzajUstawienia.UpsKonta);

            Konta = Ustawienia.Konta.ToObservableCollection();
            // Null when there are no accounts, which disables UstawDomyslne and UsunKonto.
            WybraneKonto = Konta.FirstOrDefault();
        }



        #region ICOMMANDS




        public ICommand UstawDomyslne
        {
            get
            {
                return new RelayCommand(UstawDomyslneExecute,
                    CanUstawDomyslneExecute);
            }
        }

        public Boolean CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            // Sets the flag only on accounts whose Id equals the selected account's Id. For
            // example, with accounts A, B and C and B selected, only B ends up true. Accounts that
            // share an Id would all be marked.
            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id ? true : false;
            }
        }


        public ICommand DodajNoweKonto
        {
            get
            {
                return new RelayCommand(DodajNoweKontoExecute,
                    CanDodajNoweKontoExecute);
            }
        }

        public Boolean CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            var nowe = new KontoUps();
            nowe.Nazwa = "nowe konto...";
            // Format "N" gives 32 hex digits without hyphens.
            nowe.Id = Guid.NewGuid().ToString("N");
            Konta.Add(nowe);
            // Selects the new account so it can be edited at once.
            WybraneKonto = nowe;
        }


        public ICommand UsunKonto
        {
            get
            {
                return new RelayCommand(UsunKontoExecute,
                    CanUsunKontoExecute);
            }
        }

        public Boolean CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            // Removes only when the user answers Yes, and then only the first account whose Id
            // matches the selection.
            if ((System.Windows.MessageBoxResult.Yes == DevExpress.Xpf.Core.DXMessageBox.Show($"Czy na pewno chcesz usunać konto:{Environment.NewLine}ID: {WybraneKonto.Id}{Environment.NewLine}Nazwa: {WybraneKonto.Nazwa}{Environment.NewLine}Login: {WybraneKonto.Login}{Environment.NewLine}Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                "Usuwanie konta", System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Question)))
            {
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

        /// <summary>
        /// Returns the store's result of the update; the accounts are copied into Ustawienia first
        /// so the serialized settings include every edit.
        /// </summary>
        public override Boolean PrzedZapisem()
        {
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.UpsKonta, Serializacja.SerializeObjectToString(Ustawienia));
        }
    }

}
