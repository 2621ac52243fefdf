/*
 * Edits the list of SUUS accounts that is stored as a profile setting. The settings object is
 * loaded from the settings database and its accounts are copied into an observable collection for
 * the view. The add, delete and set-default commands change only that collection. Nothing reaches
 * the database until PrzedZapisem copies the collection back into the settings object and writes
 * it serialized. Commands are rebuilt on every property read, so the setters raise PropertyChanged
 * for the command properties to make bindings fetch a new command and recheck whether it can run.
 */
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.UZYTKOWNICY;
using RelayCommand = DorvaTor.View.COMMON.RelayCommand;

namespace DorvaTor.View.PRZEWOZNIK.SUUS.VIEWMODEL
{
    [Serializable]
    public class KontaSuusViewModel : UstawieniaZBazyViewModelBase
    {
        /// <summary>
        /// This form does not assign Baza or Ustawienia and starts with an empty account list.
        /// </summary>
        public KontaSuusViewModel()
        {
            Konta = new ObservableCollection<KontoSuus>();
        }
        public KontaSuusViewModel(IBazaUstawien bazaUstawien)
        {
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaSuus>(RodzajUstawienia.SuusKonta);
            // The collection is a copy of the stored list, so adding or removing accounts leaves
            // Ustawienia.Konta untouched until PrzedZapisem runs.
            Konta = new ObservableCollection<KontoSuus>(Ustawienia.Konta);
        }


        //-----------------
        // FORMATKA
        //-------------------------------------
        #region FORMATKA
        private UstawieniaSuus _ustawienia;
        public UstawieniaSuus Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<KontoSuus> _konta;
        public ObservableCollection<KontoSuus> Konta
        {
            get => _konta;
            set
            {
                if (Equals(_konta, value)) return;
                _konta = value;
                // Raising the command names together with Konta lets the buttons re-evaluate
                // against the new collection.
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(DodajNoweKonto));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(Konta));
            }
        }

        private KontoSuus _wybraneKonto;
        public KontoSuus WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto,value))  return;
                _wybraneKonto = value;
                // CzyWybraneKonto is computed from this field, so it is notified here;
                // UstawDomyslne and UsunKonto need a selection in their CanExecute.
                RaisePropertyChanged(nameof(CzyWybraneKonto));
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(WybraneKonto));
            }
        }
        public bool CzyWybraneKonto => WybraneKonto != null;
        #endregion

        //-----------------
        // UstawDomyslne
        //-------------------------------------
        #region UstawDomyslne
        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);
        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }
        public void UstawDomyslneExecute()
        {
            // The flag is set directly first, so the selected account ends up marked even if it is
            // not in Konta.
            WybraneKonto.CzyDomyslne = true;
            for (var i = 0; i < Konta.Count; i++)
            {
                // Only accounts whose Id equals the selected one stay default. For example, with
                // ids a, b and c and b selected, only b keeps CzyDomyslne true.
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }
        }

        #endregion
       
        //-----------------
        // DodajNoweKonto
        //-------------------------------------
        #region DodajNoweKonto
        public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);

        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }
        public void DodajNoweKontoExecute()
        {
            // The Id is a new Guid in "N" format, 32 hex digits without hyphens. Selecting the new
            // account right away makes the form edit it.
            var nowe = new KontoSuus {Id = Guid.NewGuid().ToString("N")};
            Konta.Add(nowe);
            WybraneKonto = nowe;
        }
      
        #endregion

        //-----------------
        // UsunKonto
        //-------------------------------------
        #region UsunKonto
        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            // Deletion happens only after the user answers Yes in the confirmation dialog, which
            // shows the account's id, name and login.
            if (MessageBoxResult.Yes == DevExpress.Xpf.Core.DXMessageBox.Show("Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                                                                      $"ID: {WybraneKonto.Id}" + Environment.NewLine +
                                                                      $"Nazwa: {WybraneKonto.Nazwa}" + Environment.NewLine +
                                                                      $"Login: {WybraneKonto.Login}" + Environment.NewLine +
                                                                        "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.","Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                for (var i = 0; i < Konta.Count; i++)
                {
                    // Removes only the first entry with the selected Id and then stops;
                    // WybraneKonto itself is not reset here.
                    if (Konta[i].Id != WybraneKonto.Id) continue;
                    Konta.RemoveAt(i);
                    return;
                }
            }
        }
        #endregion

        //-----------------
        // DOMYSLNE
        //-------------------------------------
        #region DOMYSLNE
        public override bool PrzedZapisem()
        {
            // The collection must be copied back before serialization, otherwise the saved setting
            // would hold the accounts as they were loaded. The result of the database update
            // becomes the result of the save.
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SuusKonta, Serializacja.SerializeObjectToString(Ustawienia));
        }
        #endregion


       
    }
}
