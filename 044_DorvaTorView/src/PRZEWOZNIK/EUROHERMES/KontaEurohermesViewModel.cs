/*
 * Edits the Eurohermes accounts stored in the current settings profile. The constructor loads the
 * KontaEurohermes settings and copies their accounts into WyswietloneKonta, which the add, remove
 * and set-default commands change. Nothing reaches the database until PrzedZapisem copies that
 * collection back into Ustawienia and saves it serialized. Selecting an account enables the
 * account commands and the sender download, which queries the API with that account's login and
 * password. The property setters also announce the command properties, so bindings fetch a fresh
 * RelayCommand and re-check whether it can run.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.EUROHERMES
{
    public class KontaEurohermesViewModel : View.COMMON.BASE.UstawieniaZBazyViewModelBase
    {
        #region Pola
        private IMessageBoxService _messageService = default(IMessageBoxService);
        private ObservableCollection<KontoEurohermes> _wyswietloneKonta;
        private KontoEurohermes _wybraneKonto;
        private KontaEurohermes _ustawienia;
        private ObservableCollection<NadawcaEurohermes> _dostepniNadawcy;
        #endregion
       
        
        #region Konstruktory
        public KontaEurohermesViewModel(IBazaUstawien bazaUstawien , IMessageBoxService messageService)
        {
          this.Baza = bazaUstawien;
            _messageService = messageService;
          
          // Loaded for the active profile only. PrzedZapisem writes back to the same profile and
          // the same setting kind.
          this.Ustawienia = this.Baza.PobierzUstawienieAktualnegoProfilu<KontaEurohermes>(RodzajUstawienia.EurohermesKonta);
          // The ObservableCollection constructor copies the account references into a new list.
          // Adding or removing accounts here does not touch Ustawienia.Konta until PrzedZapisem
          // runs, but edits to an account's fields change the shared objects.
          this.WyswietloneKonta = new ObservableCollection<KontoEurohermes>((IEnumerable<KontoEurohermes>) this.Ustawienia.Konta);
        }
        #endregion
   
        #region Właściwosci
        public ObservableCollection<KontoEurohermes> WyswietloneKonta
        {
            get
            {
                return this._wyswietloneKonta;
            }
            set
            {
                KontaEurohermesViewModel eurohermesViewModel = this;
                if (object.Equals(this._wyswietloneKonta, value))
                    return;
                this._wyswietloneKonta = value;
                // The commands are announced because each get returns a new RelayCommand, and its
                // CanExecute depends on the current state.
                eurohermesViewModel.OnPropertyChanged(nameof(UstawDomyslne));
                eurohermesViewModel.OnPropertyChanged(nameof(DodajNoweKonto));
                eurohermesViewModel.OnPropertyChanged(nameof(UsunKonto));
                eurohermesViewModel.OnPropertyChanged(nameof(WyswietloneKonta));
            }
        }

        public KontoEurohermes WybraneKonto
        {
            get
            {
                return this._wybraneKonto;
            }
            set
            {
                KontaEurohermesViewModel eurohermesViewModel = this;
                if (object.Equals(this._wybraneKonto, value))
                    return;
                this._wybraneKonto = value;
                // Every command whose availability depends on the selection is re-announced,
                // including PobierzNadawcow.
                eurohermesViewModel.OnPropertyChanged(nameof(UstawDomyslne));
                eurohermesViewModel.OnPropertyChanged(nameof(UsunKonto));
                eurohermesViewModel.OnPropertyChanged(nameof(PobierzNadawcow));
                eurohermesViewModel.OnPropertyChanged(nameof(WybraneKonto));
            }
        }
        public KontaEurohermes Ustawienia
        {
            get
            {
                return this._ustawienia;
            }
            set
            {
                KontaEurohermesViewModel eurohermesViewModel = this;
                if (object.Equals(this._ustawienia, value))
                    return;
                this._ustawienia = value;
                eurohermesViewModel.OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<NadawcaEurohermes> DostepniNadawcy
        {
            get
            {
                return this._dostepniNadawcy;
            }
            set
            {
                KontaEurohermesViewModel eurohermesViewModel = this;
                if (object.Equals(this._dostepniNadawcy, value))
                    return;
                this._dostepniNadawcy = value;
                eurohermesViewModel.OnPropertyChanged(nameof(DostepniNadawcy));
            }
        }
        #endregion
    
        #region Komendy
        public ICommand UstawDomyslne
        {
            get
            {
                return new View.COMMON.RelayCommand(new Action(this.UstawDomyslneExecute), new Func<bool>(this.CanUstawDomyslneExecute));
            }
        }

        public bool CanUstawDomyslneExecute()
        {
            return this.WybraneKonto != null;
        }

        public void UstawDomyslneExecute()
        {
            // The loop sets the flag from Id equality. With accounts A, B and C and B selected, it
            // gives A false, B true and C false. Any account sharing B's Id would also become
            // default.
            this.WybraneKonto.CzyDomyslne = true;
            for (int index = 0; index < this.WyswietloneKonta.Count; ++index)
                this.WyswietloneKonta[index].CzyDomyslne = this.WyswietloneKonta[index].Id == this.WybraneKonto.Id;
        }

        public ICommand DodajNoweKonto
        {
            get
            {
                return new View.COMMON.RelayCommand(new Action(this.DodajNoweKontoExecute), new Func<bool>(this.CanDodajNoweKontoExecute));
            }
        }


     
        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            KontoEurohermes noweKonto = new KontoEurohermes();
            // The Id is a fresh GUID in "N" format (32 hex digits without hyphens). Setting the
            // default and removing an account both match on this Id.
            noweKonto.Id = Guid.NewGuid().ToString("N");
            WyswietloneKonta.Add(noweKonto);
            // Selecting the new account makes its commands available straight away.
            WybraneKonto = noweKonto;
        }

        public ICommand UsunKonto
        {
            get
            {
                return new View.COMMON.RelayCommand(new Action(this.UsunKontoExecute), new Func<bool>(this.CanUsunKontoExecute));
            }
        }

        public bool CanUsunKontoExecute()
        {
            return this.WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            // The account is removed only if the user answers Yes. The message warns that
            // shipments prepared with this account can no longer be printed.
            if (MessageBoxResult.Yes == this._messageService.Show("Czy na pewno chcesz usunać konto:" + Environment.NewLine + "ID: " + this.WybraneKonto.Id + Environment.NewLine + "Nazwa: " + this.WybraneKonto.Nazwa + Environment.NewLine + "Login: " + this.WybraneKonto.Login + Environment.NewLine + "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.", "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // Removes the first account whose Id matches the selected one and then stops.
                // WybraneKonto itself is not cleared.
                for (int index = 0; index < this.WyswietloneKonta.Count; ++index)
                {
                    if (this.WyswietloneKonta[index].Id == this.WybraneKonto.Id)
                    {
                        this.WyswietloneKonta.RemoveAt(index);
                        break;
                    }
                }
            }
        }

        public ICommand PobierzNadawcow
        {
            get
            {
                return new View.COMMON.RelayCommand(new Action(this.PobierzNadawcowExecute), new Func<bool>(this.CanPobierzNadawcowExecute));
            }
        }

        public bool CanPobierzNadawcowExecute()
        {
            // Downloading senders needs a selected account with a non-blank Login and Haslo.
            return this.WybraneKonto != null && !string.IsNullOrWhiteSpace(this.WybraneKonto.Login) && !string.IsNullOrWhiteSpace(this.WybraneKonto.Haslo);
        }

        public void PobierzNadawcowExecute()
        {
            // Each run replaces DostepniNadawcy with a new collection built from GetAdresy, called
            // for the selected account.
            this.DostepniNadawcy = new ObservableCollection<NadawcaEurohermes>((IEnumerable<NadawcaEurohermes>)new External.Eurohermes.EurohermesApiService(this.WybraneKonto).GetAdresy());
        }

        public override bool PrzedZapisem()
        {
            // Writes the displayed accounts, including any added or removed, back into Ustawienia
            // before serializing. The returned bool is the result of the database update.
            this.Ustawienia.Konta = this.WyswietloneKonta.ToList<KontoEurohermes>();
            return this.Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.EurohermesKonta, Serializacja.SerializeObjectToString<KontaEurohermes>(this.Ustawienia));
        }
        #endregion
    }
}
