/*
 * A settings page for Delta courier accounts. The constructor that takes a settings store loads
 * the current profile's KontaDelta, exposes its accounts as an observable collection and selects
 * the first one. Commands add an account, remove one or mark one as default, all within that
 * collection. PrzedZapisem copies the collection back into Ustawienia.Konta and stores the
 * serialized settings under DeltaKurierKonta, returning the store's result. Command properties
 * create a new RelayCommand on every read, so the setters raise PropertyChanged with the command
 * names to make bindings fetch fresh instances.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEWMODEL
{
    public class KontaDeltaViewModel : UstawieniaZBazyViewModelBase
    {
        private KontaDelta _ustawienia;
        private ObservableCollection<KontoDelta> _dostepneKonta;
        private KontoDelta _wybraneKonto;

        #region Właściwości

        public KontaDelta Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<KontoDelta> DostepneKonta
        {
            get { return _dostepneKonta; }
            set
            {
                if (Equals(_dostepneKonta, value)) return;
                _dostepneKonta = value;
                // Raising change notices under the command names makes bindings re-read those
                // properties and pick up new RelayCommand instances with re-evaluated can-execute
                // state.
                OnPropertyChanged("UstawDomyslne");
                OnPropertyChanged("DodajNoweKonto");
                OnPropertyChanged("UsunKonto");
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }

        public KontoDelta WybraneKonto
        {
            get { return _wybraneKonto; }
            set
            {
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                // CzyWybraneKonto and the commands that need a selection depend on this value, so
                // they are notified together with it.
                OnPropertyChanged(nameof(CzyWybraneKonto));
                OnPropertyChanged("UstawDomyslne");
                OnPropertyChanged("UsunKonto");
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        public bool CzyWybraneKonto => WybraneKonto != null;

        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);

        public bool CanWybranoKontoExecute()
        {

            return WybranoKonto != null;
        }

        public void WybranoKontoExecute()
        {

        }

        #endregion

        #region Wywoływane komendy

        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            // Matching is by Id, so every account with the selected Id is marked default and all
            // others are cleared. For example, with accounts A, B and C and B selected, only B
            // stays default.
            for (int i = 0; i < DostepneKonta.Count; i++)
            {
                DostepneKonta[i].CzyDomyslne = DostepneKonta[i].Id == WybraneKonto.Id;
            }
        }

        public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);
        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            // The new account gets a placeholder name and a Guid in "N" format (32 hex digits
            // without hyphens) as its Id. It is then selected so it can be edited straight away.
            KontoDelta k = new KontoDelta();
            k.Nazwa = "nowe konto...";
            k.Id = Guid.NewGuid().ToString("N");
            DostepneKonta.Add(k);
            WybraneKonto = k;
        }

        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);
        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            // The account is removed only when the user answers Yes.
            if (MessageBoxResult.Yes == DXMessageBox.Show("Czy na pewno chcesz usunać konto:" +
                                                          Environment.NewLine +
                                                          "ID: " + WybraneKonto.Id + Environment.NewLine +
                                                          "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine +
                                                          "Nr klienta: " + WybraneKonto.DaneNadawcy.Numer + Environment.NewLine +
                                                          "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą." , "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // Removes the first account whose Id matches the selection and then stops
                // searching.
                for (int i = 0; i < DostepneKonta.Count; i++)
                {
                    if (DostepneKonta[i].Id == WybraneKonto.Id)
                    {
                        DostepneKonta.RemoveAt(i);
                        break;
                    }
                }
            }

        }

        #endregion

        #region metody współdzielone

        public override bool PrzedZapisem()
        {
            // Overwrites the stored account list with the current contents of the collection
            // before serializing.
            Ustawienia.Konta = DostepneKonta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.DeltaKurierKonta, Serializacja.SerializeObjectToString(Ustawienia));
        }
        #endregion

        /// <summary>
        /// Creates only an empty account list, and Baza and Ustawienia stay unset.
        /// </summary>
        public KontaDeltaViewModel()
        {
            DostepneKonta = new ObservableCollection<KontoDelta>();
        }

        public KontaDeltaViewModel(IBazaUstawien bazaUstawien)
        {
            Baza = bazaUstawien;

            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaDelta>(RodzajUstawienia.DeltaKurierKonta);
            DostepneKonta = Ustawienia.Konta.ToObservableCollection();
            // If the profile has no accounts, nothing is selected, so the remove and set-default
            // commands stay disabled.
            WybraneKonto = DostepneKonta.FirstOrDefault();
        }
    }
}
