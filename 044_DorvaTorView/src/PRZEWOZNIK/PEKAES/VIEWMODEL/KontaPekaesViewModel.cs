/*
 * Edits the list of Pekaes accounts kept as a setting of the current profile. The constructor that
 * takes a settings store loads the KontaPekaes setting, copies its accounts into an observable
 * collection for the view, selects the first account and turns the given dictionary values into
 * location names. The add, delete and set-default commands work on that collection and on the
 * selected account. Nothing is written back until PrzedZapisem copies the collection into the
 * settings object and stores it serialized.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES.VIEWMODEL
{
    [Serializable]
    public class KontaPekaesViewModel : UstawieniaZBazyViewModelBase
    {
        #region Fields

        private KontaPekaes ustawienia;
        private ObservableCollection<KontoPekaes> konta;
        private KontoPekaes wybraneKonto;
        private ObservableCollection<string> dostepneLokalizacje;

        #endregion

        #region Construcotrs

        /// <summary>
        /// Only Konta is created here; Baza, Ustawienia and the location list stay unset.
        /// </summary>
        public KontaPekaesViewModel()
        {
            Konta = new ObservableCollection<KontoPekaes>();
        }

        public KontaPekaesViewModel(ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien baza, System.Collections.Generic.List<ModelSTD.SLOWNIKI.WartoscSlownika> lokalizacje)
        {
            Baza = baza;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaPekaes>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PekaesKonta);
            // The list is copied, so adding or removing accounts changes Ustawienia.Konta only
            // when PrzedZapisem writes it back, while the account objects themselves are shared.
            Konta = new ObservableCollection<KontoPekaes>(Ustawienia.Konta);
            // Null when there are no accounts, which turns off the set-default and delete
            // commands.
            WybraneKonto = Konta.FirstOrDefault();
            // A null lokalizacje gives an empty collection instead of null.
            DostepneLokalizacje = lokalizacje != null ? lokalizacje.Select(x=> x.Nazwa).ToList().ToObservableCollection() : new ObservableCollection<string>();
        }

        #endregion

        #region Properties

        public KontaPekaes Ustawienia
        {
            get { return ustawienia; }
            set
            {
                if (Equals(ustawienia, value)) return;
                ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ObservableCollection<KontoPekaes> Konta
        {
            get { return konta; }
            set
            {
                if (Equals(konta, value)) return;
                konta = value;
                // Each read of a command property builds a new RelayCommand, so announcing these
                // makes the view fetch commands bound to the new collection.
                OnPropertyChanged(() => UstawDomyslne);
                OnPropertyChanged(()=> DodajNoweKonto);
                OnPropertyChanged(() => UsunKonto);
                OnPropertyChanged(() => Konta);
            }
        }

        public KontoPekaes WybraneKonto
        {
            get { return wybraneKonto; }
            set
            {
                if (Equals(wybraneKonto, value)) return;
                wybraneKonto = value;
                // The selection decides CanUstawDomyslneExecute and CanUsunKontoExecute, so those
                // commands are announced again.
                OnPropertyChanged(() => CzyWybraneKonto);
                OnPropertyChanged(() => UstawDomyslne);
                OnPropertyChanged(() => UsunKonto);
                OnPropertyChanged(() => WybraneKonto);
            }
        }

        public ObservableCollection<string> DostepneLokalizacje
        {
            get { return dostepneLokalizacje; }
            set
            {
                if (Equals(dostepneLokalizacje, value)) return;
                dostepneLokalizacje = value;
                OnPropertyChanged(() => DostepneLokalizacje);
            }
        }

        #endregion

        #region Helpers

        public bool CzyWybraneKonto => WybraneKonto != null;

        #endregion


        #region Commands

        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            // Compares by Id, not by reference, so every other account loses the flag: with three
            // accounts and the second selected, the flags end as false, true, false. Accounts
            // sharing an Id would all be marked.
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
            KontoPekaes nowe = new KontoPekaes();
            nowe.Nazwa = "nowe konto...";
            // The "N" format gives 32 hex digits without hyphens; this Id is what the set-default
            // and delete commands match on.
            nowe.Id = Guid.NewGuid().ToString("N");
            Konta.Add(nowe);
            // Selecting the new account raises the selection notifications, so the view shows it
            // and its commands become usable.
            WybraneKonto = nowe;
        }

        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }
        public void UsunKontoExecute()
        {
            // Any answer other than Yes leaves the list unchanged.
            if (MessageBoxResult.Yes == DXMessageBox.Show("Czy na pewno chcesz usunać konto:" + Environment.NewLine + "ID: " + WybraneKonto.Id + Environment.NewLine +
                                            "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine + "Login: " + WybraneKonto.IdNadawcy + Environment.NewLine +
                                            "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                                            "Usuwanie konta",
                                            MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                for (int i = 0; i < Konta.Count; i++)
                {
                    // Removes only the first account with the selected Id, then stops.
                    if (Konta[i].Id == WybraneKonto.Id)
                    {
                        Konta.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        #endregion

        #region Save

        public override bool PrzedZapisem()
        {
            // The current collection replaces the stored list, then the whole settings object is
            // serialized and saved under PekaesKonta for the current profile; the store's result
            // is returned.
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PekaesKonta, Serializacja.SerializeObjectToString(Ustawienia));
        }

        #endregion
    }
}
