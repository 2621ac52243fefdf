/*
 * Edits the list of Poczta Polska accounts stored in the settings of the current profile. The
 * constructor reads the KontaPocztyPolskiej setting from the settings database and copies its
 * accounts into the Konta collection. The add, remove and set-default commands change only Konta
 * and the account objects in it. PrzedZapisem writes Konta back into Ustawienia, serializes the
 * whole setting to a string and stores it, returning the database call's result. Adding or
 * removing accounts therefore reaches the database only through PrzedZapisem. Property changes on
 * existing accounts affect the same objects that Ustawienia holds.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.Model;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    public  class UstawieniaPocztyPolskiejViewModel : UstawieniaZBazyViewModelBase
    {
        public UstawieniaPocztyPolskiejViewModel(IBazaUstawien bazaUstawien)
        {
            this.Baza = bazaUstawien;
            this.Ustawienia =
                this.Baza.PobierzUstawienieAktualnegoProfilu<KontaPocztyPolskiej>(RodzajUstawienia.PocztaPolskaKonta);
            // The collection gets its own list of the same account objects. Adds and removes stay
            // out of Ustawienia.Konta until PrzedZapisem copies them back.
            this.Konta = new ObservableCollection<KontoPocztyPolskiej>(Ustawienia.Konta);
        }


        #region MyRegion

        private KontaPocztyPolskiej _ustawienia;
        private ObservableCollection<KontoPocztyPolskiej> _konta;


        private KontoPocztyPolskiej _wybraneKonto;

        #endregion
        public KontaPocztyPolskiej Ustawienia
        {
            get => _ustawienia; set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        public ObservableCollection<KontoPocztyPolskiej> Konta
        {
            get => _konta;
            set
            {
                if (Equals(_konta, value))
                    return;
                _konta = value;
                // These notifications make bindings re-read the command properties, each of which
                // builds a new RelayCommand that checks the current selection again.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawDomyslne)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNoweKonto)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsunKonto)));

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
            }
        }

        public KontoPocztyPolskiej WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value))
                    return;
                _wybraneKonto = value;
                // CzyWybraneKonto is computed from WybraneKonto, so it must be notified here or
                // the view would keep its old value.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyWybraneKonto)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawDomyslne)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsunKonto)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybraneKonto)));
            }
        }

        public bool CzyWybraneKonto => this.WybraneKonto!=null;

        #region  Komendy

        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);
        public bool CanUstawDomyslneExecute()
        {
            return this.WybraneKonto != null;
        }
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            // Leaves exactly one default unless Ids repeat, because matching is by Id rather than
            // by reference. For example, if two accounts share the selected account's Id, both
            // become default.
            for (int i = 0; i < this.Konta.Count; i++)
            {
                this.Konta[i].CzyDomyslne = this.Konta[i].Id == this.WybraneKonto.Id;
            }
        }

        public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);
        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }
        public void DodajNoweKontoExecute()
        {
            var noweKonto=new KontoPocztyPolskiej();
            // Selecting the new account raises the WybraneKonto notifications, which enables
            // UsunKonto and UstawDomyslne for it.
            Konta.Add(noweKonto);
            WybraneKonto = noweKonto;
        }

        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);
        public bool CanUsunKontoExecute()
        {
            return this.WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {

            if (DXMessageBox.Show(
                            "Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                            "ID: " + WybraneKonto.Id + Environment.NewLine +
                            "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine +
                            "Login: " + WybraneKonto.Login + Environment.NewLine +
                            "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą."
                            , "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // Removes only the first account with the selected Id and then stops. Answering No
                // leaves Konta unchanged.
                for (int i = 0; i < Konta.Count; i++)
                {
                    if (Konta[i].Id == this.WybraneKonto.Id)
                    {
                        Konta.RemoveAt(i);
                        return;
                    }

                }

            }
        }

        #endregion

        #region Metody ogólnego przeznaczenia
        public override bool PrzedZapisem()
        {
            // ToList takes a snapshot of the current collection, including added accounts and
            // excluding removed ones, before the setting is serialized.
            this.Ustawienia.Konta = this.Konta.ToList();
            return this.Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.PocztaPolskaKonta,
               Serializacja.SerializeObjectToString(this.Ustawienia));

        }
        #endregion
    }
}
