/*
 * Edits the list of carrier accounts that is kept as a settings entry of the current profile. The
 * constructor that takes a settings store loads the KontaPWR entry and copies its accounts into
 * the observable Konta collection. The commands then change that collection in place: they add a
 * blank account, remove the selected one after confirmation, or mark one as the default. Nothing
 * is written back until PrzedZapisem copies Konta into the settings object and stores it
 * serialized.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;



using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL
{
    public class KontaPWRViewModel : UstawieniaZBazyViewModelBase
    {
        private ObservableCollection<KontoPWR> _konta;
        private KontoPWR wybraneKonto;
        private KontaPWR _ustawienia;


        /// <summary>
        /// Leaves Baza and Ustawienia unset and gives only an empty account list.
        /// </summary>
        public KontaPWRViewModel()
        {
            this.Konta = new ObservableCollection<KontoPWR>();
        }
        public KontaPWRViewModel(IBazaUstawien bazaUstawien)
        {
            this.Baza = bazaUstawien;
            // Ustawienia must come back non-null here, because the next line reads its Konta.
            this.Ustawienia = this.Baza.PobierzUstawienieAktualnegoProfilu<KontaPWR>(RodzajUstawienia.PaczkaWRuchKonta);
            // Builds a separate collection from the stored list, so adding or removing accounts
            // here leaves Ustawienia.Konta unchanged until PrzedZapisem copies the list back.
            this.Konta = new ObservableCollection<KontoPWR>(this.Ustawienia.Konta);
        }


        public ObservableCollection<KontoPWR> Konta
        {
            get
            {
                return this._konta;
            }
            set
            {
                if (Equals(this._konta, value))
                {
                    return;
                }

                this._konta = value;
                // The command properties are announced again so that bound controls read a fresh
                // RelayCommand and check again whether it can run.
                this.RaisePropertyChanged(nameof(this.UstawDomyslne));
                this.RaisePropertyChanged(nameof(this.DodajNoweKonto));
                this.RaisePropertyChanged(nameof(this.UsunKonto));
                this.RaisePropertyChanged(nameof(this.Konta));
            }
        }
        public KontoPWR WybraneKonto
        {
            get
            {
                return this.wybraneKonto;
            }
            set
            {
                if (Equals(this.wybraneKonto, value))
                {
                    return;
                }

                this.wybraneKonto = value;
                // Selection drives CzyWybraneKonto and whether the default and delete commands can
                // run, so all of them are announced again with it.
                this.RaisePropertyChanged(nameof(this.CzyWybraneKonto));
                this.RaisePropertyChanged(nameof(this.UstawDomyslne));
                this.RaisePropertyChanged(nameof(this.UsunKonto));
                this.RaisePropertyChanged(nameof(this.WybraneKonto));
            }
        }
        public KontaPWR Ustawienia
        {
            get
            {
                return this._ustawienia;
            }
            set
            {
                if (Equals(this._ustawienia, value))
                {
                    return;
                }

                this._ustawienia = value;
                this.RaisePropertyChanged(nameof(this.Ustawienia));
            }
        }

        //zmienne okno
        public bool CzyWybraneKonto
        {
            get
            {
                return this.WybraneKonto != null;
            }
        }

        //komendy
        public ICommand UstawDomyslne
        {
            get
            {
                // A new command object is built on each read, so announcing this property again is
                // what refreshes its availability in the view.
                return new RelayCommand(this.UstawDomyslneExecute, this.CanUstawDomyslneExecute);
            }
        }
        public bool CanUstawDomyslneExecute()
        {
            return this.WybraneKonto != null;
        }
        /// <summary>
        /// The default is decided by Id: every account whose Id equals the selected one's gets
        /// CzyDomyslne true, and all others get false. For example, with Ids 1, 2, 2 and the second
        /// account selected, both accounts with Id 2 end up as default.
        /// </summary>
        public void UstawDomyslneExecute()
        {
            //zmiana domyslnego 
            this.WybraneKonto.CzyDomyslne = true;
            for (int i = 0; i < this.Konta.Count; i++)
            {
                this.Konta[i].CzyDomyslne = (this.Konta[i].Id == this.WybraneKonto.Id);
            }
        }

        public ICommand DodajNoweKonto
        {
            get
            {
                return new RelayCommand(this.DodajNoweKontoExecute, this.CanDodajNoweKontoExecute);
            }
        }
        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }
        public void DodajNoweKontoExecute()
        {
            // The blank account is appended and becomes the selection, which enables the default
            // and delete commands for it.
            KontoPWR nowe = new KontoPWR();
            this.Konta.Add(nowe);
            this.WybraneKonto = nowe;
        }

        public ICommand UsunKonto
        {
            get
            {
                return new RelayCommand(this.UsunKontoExecute, this.CanUsunKontoExecute);
            }
        }
        public bool CanUsunKontoExecute()
        {
            return this.WybraneKonto != null;
        }
        public void UsunKontoExecute()
        {
            // The dialog lists the selected account's Id, name and partner ID; any answer other
            // than Yes leaves the list unchanged.
            var result = DXMessageBox.Show(
                "Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                "ID: " + this.WybraneKonto.Id + Environment.NewLine +
                "Nazwa: " + this.WybraneKonto.Nazwa + Environment.NewLine +
                "Login: " + this.WybraneKonto.IDPartnera + Environment.NewLine +
                "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                for (int i = 0; i < this.Konta.Count; i++)
                {
                    // The comparison is by reference, so the entry found is the same object held
                    // in WybraneKonto.
                    if (ReferenceEquals(this.Konta[i], this.WybraneKonto))
                    {
                        this.Konta.RemoveAt(i);
                        // Only the selected entry is removed; other entries with the same Id
                        // stay.
                        break;
                    }
                }
            }
        }


        public override bool PrzedZapisem()
        {
            // Konta must be copied into the settings object before serialization; otherwise the
            // stored entry would still hold the list loaded in the constructor.
            this.Ustawienia.Konta = this.Konta.ToList();
            // The outcome of the store update becomes the result of this pre-save step.
            return this.Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.PaczkaWRuchKonta, Serializacja.SerializeObjectToString(this.Ustawienia));
        }
    }
}
