using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEWMODEL
{
    using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.View.COMMON;
    using DorvaTor.View.COMMON.BASE;

    /// <summary>
    /// Klasa implementująca ViewModel logikę kont DHL, edycja, dodawanie, usuwanie itp.
    /// </summary>
    public class KontaDhlParcelShopViewModel : UstawieniaZBazyViewModelBase
    {
        private KontaDhlParcelShop _ustawienia;
        private ObservableCollection<KontoDhlParcelShop> _konta;
        private KontoDhlParcelShop _wybraneKonto;

        /// <summary>
        /// Konstruktor klasy KontaDhlParcelShopViewModel(designer).
        /// </summary>
        public KontaDhlParcelShopViewModel()
        {
            // This constructor is for the designer. It has no settings database, so PrzedZapisem
            // cannot save from this instance.
            this.Konta = new ObservableCollection<KontoDhlParcelShop>();
        }

        /// <summary>
        /// Konstktor klasy KontaDhlParcelShopViewModel.
        /// </summary>
        public KontaDhlParcelShopViewModel(IBazaUstawien bazaUstawien)
        {
            this.Baza = bazaUstawien;
            // The accounts are loaded from the settings of the currently active profile.
            this.Ustawienia = this.Baza.PobierzUstawienieAktualnegoProfilu<KontaDhlParcelShop>(RodzajUstawienia.DhlParcelShopKonta);
            // The grid works on a copy of the accounts. They are written back to Ustawienia only
            // in PrzedZapisem.
            this.Konta = new ObservableCollection<KontoDhlParcelShop>(this.Ustawienia.Konta);
        }

        /// <summary>
        /// Property z aktualnymi ustawieniami
        /// </summary>
        public KontaDhlParcelShop Ustawienia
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
                this.NotifyPropertyChanged(nameof(this.Ustawienia));
            }
        }

        /// <summary>
        /// Property z wartościami w ustawieniach kont dhl
        /// </summary>
        public ObservableCollection<KontoDhlParcelShop> Konta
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
                // The commands act on Konta, so they are announced again whenever the collection
                // is replaced.
                this.NotifyPropertyChanged(nameof(this.UstawDomyslne));
                this.NotifyPropertyChanged(nameof(this.DodajNoweKonto));
                this.NotifyPropertyChanged(nameof(this.UsunKonto));
                this.NotifyPropertyChanged(nameof(this.Konta));
            }
        }

        /// <summary>
        /// Property z wybranym kontem
        /// </summary>
        public KontoDhlParcelShop WybraneKonto
        {
            get
            {
                return this._wybraneKonto;
            }
            set
            {
                if (Equals(this._wybraneKonto, value))
                {
                    return;
                }

                this._wybraneKonto = value;
                // A change of selection affects both the enabled state of the commands and
                // CzyWybraneKonto.
                this.NotifyPropertyChanged(nameof(this.CzyWybraneKonto));
                this.NotifyPropertyChanged(nameof(this.UstawDomyslne));
                this.NotifyPropertyChanged(nameof(this.UsunKonto));
                this.NotifyPropertyChanged(nameof(this.WybraneKonto));
            }
        }

        /// <summary>
        /// Property czy jakieś konto w tabelce jest wybrane
        /// </summary>
        public bool CzyWybraneKonto => this.WybraneKonto != null;

        /// <summary>
        /// Komenda do ustawienia konta na domyślne
        /// </summary>
        public ICommand UstawDomyslne => new RelayCommand(this.UstawDomyslneExecute, this.CanUstawDomyslneExecute);

        /// <summary>
        /// Metoda do oceny czy można wykonać komendę UstawDomyslne
        /// </summary>
        /// <returns>bool</returns>
        public bool CanUstawDomyslneExecute()
        {
            return this.WybraneKonto != null;
        }

        /// <summary>
        /// Metoda wykonywana na komendzie UstawDomyslne
        /// </summary>
        public void UstawDomyslneExecute()
        {
            this.WybraneKonto.CzyDomyslne = true;
            // The loop matches accounts by Id, so afterwards only accounts with the selected Id
            // are marked as default and all others are cleared.
            for (int i = 0; i < this.Konta.Count; i++)
            {
                this.Konta[i].CzyDomyslne = this.Konta[i].Id == this.WybraneKonto.Id;
            }
        }

        /// <summary>
        /// Komenda do dodawania nowego konta
        /// </summary>
        public ICommand DodajNoweKonto => new RelayCommand(this.DodajNoweKontoExecute, () => { return true; });

        /// <summary>
        /// Metoda wykonywana na komendzie DodajNoweKonto
        /// </summary>
        public void DodajNoweKontoExecute()
        {
            var nowe = new KontoDhlParcelShop();
            // The "N" format gives 32 hex digits with no hyphens. This Id is what the default and
            // delete logic match on.
            nowe.Id = Guid.NewGuid().ToString("N");
            nowe.Nazwa = "Nowe konto...";
            this.Konta.Add(nowe);
            // The new account is selected right away, so the user can edit it and the
            // selection-based commands become available.
            this.WybraneKonto = nowe;
        }

        /// <summary>
        /// Komenda do usuwania kont
        /// </summary>
        public ICommand UsunKonto => new RelayCommand(this.UsunKontoExecute, this.CanUsunKontoExecute);

        /// <summary>
        /// Metoda do oceny czy można wykonać komendę UsunKonto
        /// </summary>
        /// <returns>bool</returns>
        public bool CanUsunKontoExecute()
        {
            return this.WybraneKonto != null;
        }

        /// <summary>
        /// Metoda wykonywana na komendzie UsunKonto
        /// </summary>
        public void UsunKontoExecute()
        {
            // The account is removed only after the user confirms with Yes. Choosing No leaves
            // Konta unchanged.
            if (MessageBoxResult.Yes == DXMessageBox.Show(
                    $"Czy na pewno chcesz usunać konto:{System.Environment.NewLine}ID: {this.WybraneKonto.Id}{System.Environment.NewLine}Nazwa: {this.WybraneKonto.Nazwa}{System.Environment.NewLine}Login: {this.WybraneKonto.Login}{System.Environment.NewLine}Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                    "Usuwanie konta",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question))
            {
                for (int i = 0; i < this.Konta.Count; i++)
                {
                    // The loop matches by Id and removes only the first account with that Id.
                    if (this.Konta[i].Id == this.WybraneKonto.Id)
                    {
                        this.Konta.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Metoda przed zapisem do bazy
        /// </summary>
        /// <returns>Czy zapis się powiódł</returns>
        public override bool PrzedZapisem()
        {
            // The edited accounts are copied into Ustawienia before serialization. The returned
            // value is the result of the database update.
            this.Ustawienia.Konta = this.Konta.ToList();
            return this.Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.DhlParcelShopKonta, this.Ustawienia.SerializeObjectToString());
        }
    }
}
