/*
 * Lets the user edit the list of Raben accounts stored in the Raben settings. The constructor
 * reads the settings once and copies their account list into an observable collection. The add,
 * remove and set-default commands change only that copy and the `CzyDomyslne` flags on the
 * accounts. `PrzedZapisem` writes the collection back into the settings and saves them, so a
 * change in the list's membership reaches storage only through that call.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL
{
    class KontaRabenViewModel : UstawieniaViewModelBase
    {
        private UstawieniaRaben _ustawienia            = null;
        /// <summary>
        /// A separate collection from `Ustawienia.Konta`: adding or removing here leaves the
        /// settings' list untouched until `PrzedZapisem` copies it back.
        /// </summary>
        private ObservableCollection<KontoRaben> _konta = null;
        private KontoRaben _wybraneKonto               = null;

        public UstawieniaRaben Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                if (object.Equals(_ustawienia, value)) { return; }
                _ustawienia = value;
                RaisePropertyChanged(() => Ustawienia);
            }
        }

        public ObservableCollection<KontoRaben> Konta
        {
            get
            {
                return _konta;
            }
            set
            {
                if (object.Equals(_konta, value)) { return; }
                _konta = value;
                // A new collection changes what the commands work on, so change notifications for
                // the command properties are raised too, and bindings read them again.
                RaisePropertyChanged(() => UstawDomyslne);
                RaisePropertyChanged(() => DodajNoweKonto);
                RaisePropertyChanged(() => UsunKonto);
                RaisePropertyChanged(() => Konta);
            }
        }

        public KontoRaben WybraneKonto
        {
            get
            {
                return _wybraneKonto;
            }
            set
            {
                if (object.Equals(_wybraneKonto, value)) { return; }
                _wybraneKonto = value;
                // Raising these together lets the set-default and remove buttons update their
                // enabled state as soon as the selection changes.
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



        public KontaRabenViewModel()
        {
            Ustawienia = UstawieniaRaben.Odczytaj();
            // Reads `Ustawienia.Konta` right after `Odczytaj`, so the settings and their list must
            // be non-null here.
            Konta = new ObservableCollection<KontoRaben>(Ustawienia.Konta);
        }



        #region Commands
        public ICommand UstawDomyslne
        {
            get
            {
                // Each read of the property builds a new command, which is why the setters raise a
                // change for it to make bindings fetch a fresh instance.
                return new RelayCommand(
                    UstawDomyslneExecute,
                    CanUstawDomyslneExecute
                    );
            }
        }

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            // Compares by `Id`, not by reference. With accounts A, B and C and B selected, only B
            // ends up true and A and C become false. Accounts that share B's `Id` would all be
            // marked true.
            for (int a = 0; a < Konta.Count; a++)
            {
                Konta[a].CzyDomyslne = Konta[a].Id == WybraneKonto.Id;
            }
        }

        public ICommand DodajNoweKonto
        {
            get
            {
                return new RelayCommand(
                    DodajNoweKontoExecute,
                    CanDodajNoweKontoExecute
                    );
            }
        }

        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            // The `N` format gives a 32-character hexadecimal `Id` with no hyphens. The new
            // account is then selected so the user can fill it in right away.
            var konto = new KontoRaben()
            {
                Id = Guid.NewGuid().ToString("N")
            };
            Konta.Add(konto);
            WybraneKonto = konto;
        }


        public ICommand UsunKonto
        {
            get
            {
                return new RelayCommand(
                    UsunKontoExecute,
                    CanUsunKontoExecute
                    );
            }
        }

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            // Nothing is removed unless the user answers Yes. The prompt shows the account's `Id`,
            // `Nazwa` and `Login`.
            if (MessageBoxResult.Yes == DXMessageBox.Show(
                    "Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                    "ID: " + WybraneKonto.Id + Environment.NewLine +
                    "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine +
                    "Login: " + WybraneKonto.Login + Environment.NewLine +
                    "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                    "Usuwanie konta",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question
                ))
            {
                // Removes only the first account whose `Id` matches and then stops; `WybraneKonto`
                // is not changed here.
                for (int a = 0; a < Konta.Count; a++)
                {
                    if (Konta[a].Id == WybraneKonto.Id)
                    {
                        Konta.RemoveAt(a);
                        return;
                    }
                }
            }
        }
        #endregion


        public override bool PrzedZapisem()
        {
            // Copies the edited list into the settings before `Zapisz`, so additions and removals
            // are saved. Always returns true.
            Ustawienia.Konta = Konta.ToList();
            Ustawienia.Zapisz();
            return true;
        }
    }
}
