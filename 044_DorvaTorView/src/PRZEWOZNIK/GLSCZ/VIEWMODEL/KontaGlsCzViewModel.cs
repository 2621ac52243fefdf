/*
 * Edits the GLS CZ account list stored in the current profile's settings. The constructor that
 * takes a settings store loads UstawieniaGlsCz for RodzajUstawienia.GlsCzechKonta and copies its
 * Konta into an observable collection that the view edits. Commands add an account with a new GUID
 * id, mark the selected account as the default, or remove it after the user confirms. Additions
 * and removals stay in that collection until PrzedZapisem copies it back into Ustawienia and
 * writes the serialized settings to the store. PrzedZapisem therefore relies on Baza and
 * Ustawienia, which only the second constructor sets.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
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

namespace DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEWMODEL
{
    public class KontaGlsCzViewModel : UstawieniaZBazyViewModelBase
    {
        #region Konstruktor

        /// <summary>
        /// Gives only an empty account list. Baza and Ustawienia stay unset, so this instance
        /// cannot save.
        /// </summary>
        public KontaGlsCzViewModel()
        {
            Konta = new ObservableCollection<KontoGlsCz>();
        }

        public KontaGlsCzViewModel(IBazaUstawien bazaUstawien)
        {
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaGlsCz>(RodzajUstawienia.GlsCzechKonta);
            // The collection is a new list built from Ustawienia.Konta, so adding or removing
            // accounts leaves Ustawienia.Konta unchanged until PrzedZapisem copies it back.
            Konta = new ObservableCollection<KontoGlsCz>(Ustawienia.Konta);
        }

        #endregion

        #region Wlasciwosci

        private UstawieniaGlsCz _Ustawienia;
        public UstawieniaGlsCz Ustawienia
        {
            get => _Ustawienia;

            set
            {
                if (Equals(_Ustawienia, value))
                {
                    return;
                }

                _Ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<KontoGlsCz> _Konta;
        public ObservableCollection<KontoGlsCz> Konta
        {
            get => _Konta;
            set
            {
                if (Equals(_Konta, value))
                {
                    return;
                }

                // Replacing the whole collection re-raises the commands that work on it, so bound
                // controls fetch fresh commands.
                _Konta = value;
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(DodajNoweKonto));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(Konta));
            }
        }

        private KontoGlsCz _WybraneKonto;
        public KontoGlsCz WybraneKonto
        {
            get => _WybraneKonto;
            set
            {
                if (Equals(_WybraneKonto, value))
                {
                    return;
                }

                // The selection decides whether setting a default or removing an account is
                // possible, so both commands and CzyWybraneKonto are re-raised before the property
                // itself.
                _WybraneKonto = value;
                RaisePropertyChanged(nameof(CzyWybraneKonto));
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(WybraneKonto));
            }
        }
        public bool CzyWybraneKonto => WybraneKonto != null;

        #endregion

        #region Komendy

        /// <summary>
        /// Each read builds a new RelayCommand. Raising PropertyChanged for this name therefore
        /// hands the view a fresh command, which re-queries CanUstawDomyslneExecute.
        /// </summary>
        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// The loop clears the flag on every account whose Id differs and sets it on every match,
        /// so with unique Ids exactly one default remains. Example: for Ids a, b, c with b
        /// selected, the flags become false, true, false.
        /// </summary>
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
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

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens. The new account is selected at once
        /// so it can be edited and so the selection-dependent commands become enabled.
        /// </summary>
        public void DodajNoweKontoExecute()
        {
            var nowe = new KontoGlsCz
            {
                Id = Guid.NewGuid().ToString(format: "N"),
            };
            Konta.Add(nowe);
            WybraneKonto = nowe;
        }


        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            // Asks Yes/No, showing the account's Id, Nazwa and Login and a warning that shipments
            // prepared with this account cannot be printed after removal.
            var wynik = DXMessageBox.Show("Czy na pewno chcesz usunać konto:" +
                $"{Environment.NewLine}ID: {WybraneKonto.Id}" +
                $"{Environment.NewLine}Nazwa: {WybraneKonto.Nazwa}" +
                $"{Environment.NewLine}Login: {WybraneKonto.Login}" +
                $"{Environment.NewLine}Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.", "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (MessageBoxResult.Yes == wynik)
            {
                // Matches by Id rather than by reference and removes only the first match before
                // returning. If the user answers No, the list is untouched.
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


        #endregion

        /// <summary>
        /// Writes the edited collection back into the settings object, serializes the whole object
        /// to a string and stores it under GlsCzechKonta for the active profile. The store's result
        /// is returned as the save outcome.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.GlsCzechKonta, Serializacja.SerializeObjectToString(Ustawienia));
        }
    }
}
