/*
 * Edits the InPost accounts stored in the current profile's settings. The constructor loads the
 * settings and copies their account list into an observable collection that the form edits.
 * Commands select a default account, add an account, or remove one after confirmation.
 * PrzedZapisem writes the collection back into the settings object and saves it serialized as a
 * string.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL
{
    public class UstawieniaInPostViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Source and target of the settings. It is set only by the parameterized constructor;
        /// PrzedZapisem needs it there.
        /// </summary>
        private IBazaUstawien _bazaUstawien;

        public UstawieniaInPostViewModel()
        {
            Inicjalizacja();
        }

        public UstawieniaInPostViewModel(IBazaUstawien bazaUstawien)
        {
            Inicjalizacja();
            _bazaUstawien = bazaUstawien;
            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaInPost>(RodzajUstawienia.InPostKonta);
            // The new collection holds the same account objects, so property edits reach
            // Ustawienia.Konta at once. Adding or removing accounts only takes effect in
            // PrzedZapisem.
            Konta = new ObservableCollection<KontoInPsot>(Ustawienia.Konta);
        }

        private void Inicjalizacja()
        {
            Konta = new ObservableCollection<KontoInPsot>();
        }

        #region POLA I WŁAŚCIWOŚCI

        private UstawieniaInPost _ustawienia;

        public UstawieniaInPost Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if(Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                OnPropertyChanged(NazwyWlasciwosci.Ustawienia);
            }
        }

        private ObservableCollection<KontoInPsot> _konta;

        public ObservableCollection<KontoInPsot> Konta
        {
            get { return _konta; }
            set
            {
                if(Equals(_konta, value))
                {
                    return;
                }

                // Each command property returns a new RelayCommand on every read. Raising their
                // names makes bindings fetch fresh commands and re-evaluate whether they can run.
                _konta = value;
                OnPropertyChanged(NazwyWlasciwosci.UstawDomyslne);
                OnPropertyChanged(NazwyWlasciwosci.DodajNoweKonto);
                OnPropertyChanged(NazwyWlasciwosci.UsunKonto);
                OnPropertyChanged(NazwyWlasciwosci.Konta);
            }
        }

        private KontoInPsot _wybraneKonto;

        public KontoInPsot WybraneKonto
        {
            get { return _wybraneKonto; }
            set
            {
                if(Equals(_wybraneKonto, value))
                {
                    return;
                }

                _wybraneKonto = value;
                // The same refresh is done for the commands whose availability depends on having a
                // selection.
                OnPropertyChanged(NazwyWlasciwosci.CzyWybraneKonto);
                OnPropertyChanged(NazwyWlasciwosci.UstawDomyslne);
                OnPropertyChanged(NazwyWlasciwosci.UsunKonto);
                OnPropertyChanged(NazwyWlasciwosci.WybraneKonto);
            }
        }

        public bool CzyWybraneKonto => WybraneKonto != null;
        #endregion
        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            // Every account whose Id equals the selected one's is marked default and all others
            // are cleared. If several accounts share that Id, all of them become default.
            for(int i = 0; i<Konta.Count; i++)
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
            // The new account is selected right away, so the form shows it for editing.
            var nowyKonto = new KontoInPsot();
            Konta.Add(nowyKonto);
            WybraneKonto = nowyKonto;
        }

        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);
        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }
        public void UsunKontoExecute()
        {
            var  wynik = DXMessageBox.Show($"Czy na pewno chcesz usunać konto:{Environment.NewLine}" +
                                           $"ID: {WybraneKonto.Id}{Environment.NewLine}" +
                                           $"Nazwa: {WybraneKonto.Nazwa}{Environment.NewLine}" +
                                           $"Login: {WybraneKonto.Login}{Environment.NewLine}" +
                                           $"Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.", "Usuwanie konta",
                MessageBoxButton.YesNo, MessageBoxImage.Question);
            // On Yes, only the first account with the selected Id is removed. Answering No leaves
            // the collection unchanged.
            if (wynik == MessageBoxResult.Yes)
            {
                for(int i = 0; i<Konta.Count; i++)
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
            // The edited collection must be copied back before serialization, or added and removed
            // accounts would not be saved.
            Ustawienia.Konta = Konta.ToList();

            // Returns the storage result, so a failed update is reported to the caller.
            return _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.InPostKonta, Serializacja.SerializeObjectToString(Ustawienia));
        }
    }
}
