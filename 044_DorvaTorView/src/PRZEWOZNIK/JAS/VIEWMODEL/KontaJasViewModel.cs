/*
 * Edits the JAS account list stored in the current profile's settings. The constructor reads the
 * KontaJas setting and copies its accounts into an observable collection. Commands add and delete
 * accounts and mark one as the default. PrzedZapisem writes the collection back and saves the
 * serialized setting, so added and removed accounts stay in memory until it runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.JAS.VIEWMODEL
{
    [Serializable]
    public class KontaJasViewModel : UstawieniaViewModelBase
    {

        #region Konstruktory

        public KontaJasViewModel(IBazaUstawien bazaUstawien)
        {
            _bazaUstawien = bazaUstawien;

            // The setting must come back non-null, since its Konta is read next. The new
            // collection is a copy, so additions and removals do not reach Ustawienia.Konta until
            // PrzedZapisem.
            Ustawienia = bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaJas>(RodzajUstawienia.JasFbgKonta);
            Konta = new ObservableCollection<KontoJas>(Ustawienia.Konta);
        }

        #endregion

        #region Właściwości

        public KontaJas Ustawienia
        {
            get { return _Ustawienia; }
            set
            {
                if (Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged("Ustawienia");
            }
        }

        public ObservableCollection<KontoJas> Konta
        {
            get { return _Konta; }
            set
            {
                if (Equals(_Konta, value)) return;
                _Konta = value;
                // The command properties are announced too, so bindings fetch new commands for the
                // replaced collection.
                OnPropertyChanged("UstawDomyslne");
                OnPropertyChanged("DodajNoweKonto");
                OnPropertyChanged("UsunKonto");
                OnPropertyChanged("Konta");
            }
        }

        public KontoJas WybraneKonto
        {
            get { return _WybraneKonto; }
            set
            {
                if (Equals(_WybraneKonto, value)) return;
                _WybraneKonto = value;
                // CzyWybraneKonto has no setter and is derived from the selection, so its change
                // is raised here. The two commands whose CanExecute checks the selection are
                // announced as well.
                OnPropertyChanged("CzyWybraneKonto");
                OnPropertyChanged("UstawDomyslne");
                OnPropertyChanged("UsunKonto");
                OnPropertyChanged("WybraneKonto");
            }
        }

        public bool CzyWybraneKonto
        {
            get { return WybraneKonto != null; }
        }
        #endregion

        #region Commands

        public ICommand UstawDomyslne
        {
            get { return new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute); }
        }

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        public void UstawDomyslneExecute()
        {
            // Sets the flag on the selection even if it is not in Konta. The loop then marks an
            // account as default exactly when its Id matches: with A, B and C and B selected, only
            // B ends up true. Accounts that share that Id would all become default.
            WybraneKonto.CzyDomyslne = true;
            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }
        }

        public ICommand DodajNoweKonto {
            get { return new RelayCommand(DodajNoweKontoExecute, () => true); }
        }

        public void DodajNoweKontoExecute()
        {
            KontoJas kontoJas = new KontoJas();
            // The N format gives 32 hex digits with no hyphens. The default and delete commands
            // match accounts by this Id.
            kontoJas.Id = Guid.NewGuid().ToString("N");
            kontoJas.Nazwa = "nowe...";
            Konta.Add(kontoJas);
            // Selecting the new account raises the selection notifications, which enables the
            // default and delete commands for it.
            WybraneKonto = kontoJas;
        }


        public ICommand UsunKonto {
            get { return new RelayCommand(UsunKontoExecute, CanUsunKontoExecute); }
        }

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }
        public void UsunKontoExecute()
        {
            // The account is removed only after a Yes answer. The loop removes the first account
            // whose Id matches and then stops.
            if (MessageBoxResult.Yes == DevExpress.Xpf.Core.DXMessageBox.Show("Czy na pewno chcesz usunać konto:" + Environment.NewLine + "ID: " + WybraneKonto.Id + Environment.NewLine + "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine + "Login: " + WybraneKonto.Login + Environment.NewLine + "Uwaga: Po usunięciu konta nie będzie możliwości drukowania  przesyłek przygotowanych za jego pomocą.", "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question))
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

        #region Metody

        public override bool PrzedZapisem()
        {
            // The edited collection must be copied into Ustawienia before serializing, or the save
            // would store the accounts read at construction. The method returns whatever
            // AktualizujUstawieniaAktualnegoProfilu returns.
            Ustawienia.Konta = Konta.ToList();
            return _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.JasFbgKonta, Serializacja.SerializeObjectToString(Ustawienia));
        }
        #endregion

        #region Pola
        /// <summary>
        /// Kept from the constructor so that PrzedZapisem writes to the same settings store.
        /// </summary>
        private IBazaUstawien _bazaUstawien;
        private KontaJas _Ustawienia;
        private ObservableCollection<KontoJas> _Konta;
        private KontoJas _WybraneKonto;
        #endregion
    }
}
