/*
 * Edits the list of FedEx accounts kept in the current profile's settings database. The database
 * constructor loads the FedEx account settings, copies their accounts into an observable list
 * bound to the view, selects the first one and fills the payer-kind choices. The add, remove and
 * set-default commands change only that list. PrzedZapisem then copies the list back into the
 * settings object and writes it serialized under the same setting kind. The commands rely on the
 * database constructor having run, since the parameterless one leaves the settings and account
 * list null.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEW;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL
{
    public class KontaFedExViewModel : UstawieniaZBazyViewModelBase
    {
        #region Fields
        private UstawieniaFedEx _ustawienia;
        private ObservableCollection<KontoFedEx> _dostepneKonta;
        private KontoFedEx _wybraneKonto;
        private ObservableCollection<RodzajPlatnika> _dostepneRodzajePlatnika;

        #endregion
        #region Kons

        /// <summary>
        /// Leaves the settings, account list and selection unset, so the add command would throw on
        /// the null list.
        /// </summary>
        public KontaFedExViewModel()
        {
        }

        public KontaFedExViewModel(IBazaUstawien baza)
        {
            Baza = baza;
            Ustawienia = baza.PobierzUstawienieAktualnegoProfilu<UstawieniaFedEx>(RodzajUstawienia.FedExKonta);
            DostepneKonta = Ustawienia.Konta.ToObservableCollection();
            // With no stored accounts this is null, which disables the set-default and remove
            // commands through their Can methods.
            WybraneKonto = DostepneKonta.FirstOrDefault();
            DostepneRodzajePlatnika = EnumExtension.GetObservableCollection<RodzajPlatnika>();
        }

        #endregion

        #region Propertis

        public UstawieniaFedEx Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<KontoFedEx> DostepneKonta
        {
            get { return _dostepneKonta; }
            set
            {
                if (Equals(_dostepneKonta, value)) return;
                _dostepneKonta = value;
                // Each command getter builds a new RelayCommand, so raising change for them makes
                // bound controls fetch fresh commands whose CanExecute is checked against the new
                // list.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }


        public KontoFedEx WybraneKonto
        {
            get { return _wybraneKonto; }
            set
            {
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                // Only the commands whose availability depends on the selection are re-raised;
                // adding needs no selection.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        public ObservableCollection<RodzajPlatnika> DostepneRodzajePlatnika
        {
            get { return _dostepneRodzajePlatnika; }
            set
            {
                if (Equals(_dostepneRodzajePlatnika, value)) return;
                _dostepneRodzajePlatnika = value;
                OnPropertyChanged(nameof(DostepneRodzajePlatnika));
            }
        }

        #endregion

        #region Komendy
        /// <summary>
        /// A new command object is returned on every read, which is why property changes above
        /// re-raise these names.
        /// </summary>
        public ICommand UstawDomyslne
        {
            get
            {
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

            // Matching is by Id, not by reference: with accounts A, B, C and B selected, B is set
            // true and A and C false, so the list keeps a single default as long as Ids differ.
            for (int i = 0; i < DostepneKonta.Count; i++)
                DostepneKonta[i].CzyDomyslne = DostepneKonta[i].Id == WybraneKonto.Id;
        }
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
            var noweKonto = new KontoFedEx
            {
                Nazwa = "nowe konto...",
                Id = Guid.NewGuid().ToString("N"),
            };

            DostepneKonta.Add(noweKonto);
            // Selecting the new account raises the change notifications that re-enable set-default
            // and remove.
            WybraneKonto = noweKonto;
        }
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
            // The prompt shows the account's Id, name and KluczApi labelled as the login; only a
            // Yes answer removes anything.
            if (DXMessageBox.Show("Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                                  "ID: " + WybraneKonto.Id + Environment.NewLine +
                                  "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine +
                                  "Login: " + WybraneKonto.KluczApi + Environment.NewLine +
                                  "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą."
                    , "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                for (int i = 0; i < DostepneKonta.Count; i++)
                {
                    // The match is by Id, and the return stops after the first account found with
                    // it.
                    if (DostepneKonta[i].Id == WybraneKonto.Id)
                    {
                        DostepneKonta.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        #endregion

        #region Methods

        public override bool PrzedZapisem()
        {
            // Edits made through the commands reach the saved settings only here; the returned
            // flag is the database update's result.
            Ustawienia.Konta = DostepneKonta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.FedExKonta, Serializacja.SerializeObjectToString(Ustawienia));
        } 
        #endregion
    }
}
