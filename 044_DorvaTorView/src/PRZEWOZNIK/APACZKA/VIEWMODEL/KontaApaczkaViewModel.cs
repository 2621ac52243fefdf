/*
 * Edits the Apaczka account settings of the current profile: the constructor reads a KontaApaczka
 * object from the IBazaUstawien store, copies its accounts into the bindable Konta collection and
 * selects the first. Commands add, delete and mark the default account, working only on Konta.
 * PrzedZapisem then copies Konta back into Ustawienia, serializes it and writes it to the store,
 * returning the store's result. Sender countries are swapped for the matching instances in
 * DostepneKraje so that country selectors bound to that collection find them.
 */
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.APACZKA.VIEWMODEL
{
    [Serializable]
    public class KontaApaczkaViewModel : UstawieniaZBazyViewModelBase
    {
        /// <summary>
        /// Only Konta is set; Baza and Ustawienia stay null, so PrzedZapisem needs the other
        /// constructor.
        /// </summary>
        public KontaApaczkaViewModel()
        {
            Konta = new ObservableCollection<KontoApaczka>();
        }

        public KontaApaczkaViewModel(IBazaUstawien bazaUstawien, List<KrajApaczka> kraje)
        {
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaApaczka>(RodzajUstawienia.ApaczkaKonta);
            Konta = Ustawienia.Konta.ToObservableCollection();
            // Null when the profile has no accounts, in which case no country is remapped.
            WybraneKonto = Konta.FirstOrDefault();
            
            DostepneKraje = kraje.ToObservableCollection();
            if (WybraneKonto != null)
            {
                // Matches the country by Id so the selector finds it by reference; an unknown Id
                // leaves the country null.
                WybraneKonto.DaneNadawcy.Kraj = DostepneKraje.FirstOrDefault(x => x.Id == WybraneKonto.DaneNadawcy.Kraj.Id);
            }
        }

        KontaApaczka ustawienia;
        public KontaApaczka Ustawienia
        {
            get { return ustawienia; }
            set
            {
                if (object.Equals(ustawienia, value)) return;

                ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }        

        ObservableCollection<KontoApaczka> konta;
        public ObservableCollection<KontoApaczka> Konta
        {
            get { return konta; }
            set
            {
                if (object.Equals(konta, value)) return;

                konta = value;
                // Commands are rebuilt on every read, so raising their change lets bound controls
                // pick up commands over the new collection.
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(DodajNoweKonto));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(Konta));
            }
        }

        KontoApaczka wybraneKonto;
        public KontoApaczka WybraneKonto
        {
            get { return wybraneKonto; }
            set
            {
                if (object.Equals(wybraneKonto, value)) return;

                wybraneKonto = value;
                // CzyWybraneKonto is derived from WybraneKonto, so it is notified too, and the
                // command notifications refresh their enabled state.
                RaisePropertyChanged(nameof(CzyWybraneKonto));
                RaisePropertyChanged(nameof(WybranoKonto));
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(WybraneKonto));
            }
        }

        ObservableCollection<KrajApaczka> dostepneKraje;
        public ObservableCollection<KrajApaczka> DostepneKraje
        {
            get { return dostepneKraje; }
            set
            {
                if (object.Equals(dostepneKraje, value)) return;

                dostepneKraje = value;
                RaisePropertyChanged(nameof(WybranoKonto));
                RaisePropertyChanged(nameof(DodajNoweKonto));
                RaisePropertyChanged(nameof(DostepneKraje));
            }
        }

        public bool CzyWybraneKonto
        {
            get
            {
                return WybraneKonto != null;
            }
        }

        public ICommand WybranoKonto
        {
            get
            {
                return new RelayCommand(() => WybranoKontoExecute(), () => CanWybranoKontoExecute());
            }
        }
        public bool CanWybranoKontoExecute()
        {
            return WybranoKonto != null;
        }
        public void WybranoKontoExecute()
        {
            // Remaps the selected account's country the same way as the constructor and does
            // nothing when no account is selected.
            if (WybraneKonto != null)
            {
                WybraneKonto.DaneNadawcy.Kraj = DostepneKraje.FirstOrDefault(x => x.Id == WybraneKonto.DaneNadawcy.Kraj.Id);
            }
        }

        public ICommand UstawDomyslne
        {
            get
            {
                return new RelayCommand(() => UstawDomyslneExecute(), () => CanUstawDomyslneExecute());
            }
        }
        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }
        public void UstawDomyslneExecute()
        {
            // For accounts a, b and c with b selected, the loop sets a to false, b to true and c
            // to false; the first line also marks the selected account when it is not in Konta.
            WybraneKonto.CzyDomyslne = true;
            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }
        }

        public ICommand DodajNoweKonto
        {
            get
            {
                return new RelayCommand(() => DodajNoweKontoExecute(), () => CanDodajNoweKontoExecute());
            }
        }
        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }
        public void DodajNoweKontoExecute()
        {
            var nwoeKonto = new KontoApaczka();
            nwoeKonto.Nazwa = "nowe konto...";
            // The "N" format gives 32 hex digits without hyphens, and this Id is what
            // UstawDomyslne and UsunKonto match accounts by.
            nwoeKonto.Id = Guid.NewGuid().ToString("N");
            // Takes the country with Id 0, or null if the list has none.
            nwoeKonto.DaneNadawcy.Kraj = DostepneKraje.FirstOrDefault(x => x.Id == 0);
            Konta.Add(nwoeKonto);
            // Selecting the new account also raises the selection-dependent notifications.
            WybraneKonto = nwoeKonto;
        }

        public ICommand UsunKonto
        {
            get
            {
                return new RelayCommand(() => UsunKontoExecute(), () => CanUsunKontoExecute());
            }
        }
        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }
        public void UsunKontoExecute()
        {
            // Deletes only after Yes in a dialog that shows Id, name and login and warns that
            // shipments prepared with the account can no longer be printed.
            if (MessageBoxResult.Yes == DXMessageBox.Show("Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                "ID: " + WybraneKonto.Id + Environment.NewLine +
                "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine +
                "Login: " + WybraneKonto.Login + Environment.NewLine +
                "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // Removes the first account with a matching Id and stops; WybraneKonto still
                // refers to the removed object afterwards.
                for (int i = 0; i < Konta.Count; i++)
                {
                    if (Konta[i].Id == WybraneKonto.Id)
                    {
                        Konta.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        public override bool PrzedZapisem()
        {
            // Edits to Konta reach the settings object only here; until then Ustawienia.Konta
            // still holds the loaded list.
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.ApaczkaKonta, Serializacja.SerializeObjectToString<KontaApaczka>(Ustawienia));
        }
    }
}
