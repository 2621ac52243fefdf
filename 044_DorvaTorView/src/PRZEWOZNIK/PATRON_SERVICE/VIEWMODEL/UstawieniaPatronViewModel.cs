/*
 * Edits the list of Patron Service accounts stored in the current settings profile. The
 * constructor that takes a settings store loads KontaPatron and copies its accounts into the
 * observable Konta collection the view binds to. The commands add accounts, remove them and mark
 * one as default, and they change only that collection. Nothing reaches the store until
 * PrzedZapisem copies Konta back into the settings object and saves it serialized.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEWMODEL
{
    public class UstawieniaPatronViewModel : UstawieniaZBazyViewModelBase
    {
        /// <summary>
        /// Creates only an empty account collection and loads no settings from a store.
        /// </summary>
        public UstawieniaPatronViewModel()
        {
            Konta = new ObservableCollection<KontoPatron>();
        }

        public UstawieniaPatronViewModel(IBazaUstawien bazaUstawien)
        {
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaPatron>(RodzajUstawienia.PatronServiceKonta);
            // Konta is a separate collection filled from the loaded accounts, so adding or
            // removing items does not change Ustawienia.Konta until save.
            Konta = new ObservableCollection<KontoPatron>(Ustawienia.Konta.ToArray());
        }

        private KontaPatron _ustawienia;

        public KontaPatron Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<KontoPatron> _konta;

        public ObservableCollection<KontoPatron> Konta
        {
            get { return _konta; }
            set
            {
                if (Equals(_konta, value))
                    return;
                _konta = value;
                // The command properties create a new RelayCommand on each read. Raising their
                // change notifications makes bindings fetch fresh commands whose can-execute
                // checks see the new collection or selection.
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(DodajNoweKonto));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(Konta));
            }
        }

        private KontoPatron _wybraneKonto;

        public KontoPatron WybraneKonto
        {
            get { return _wybraneKonto; }
            set
            {
                if (Equals(_wybraneKonto, value))
                    return;
                _wybraneKonto = value;
                RaisePropertyChanged(nameof(CzyWybraneKonto));
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(WybraneKonto));
            }
        }

        public bool CzyWybraneKonto
        {
            get { return WybraneKonto != null; }
        }

        #region Komendy

        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Marks the selected account as default and clears the flag on every account with a
        /// different Id. Example: with accounts A, B and C and B selected, only B ends up default.
        /// </summary>
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            for (var i = 0; i < Konta.Count; i++)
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
        /// The new account is added and selected at once, so the remove and default commands become
        /// available for it.
        /// </summary>
        public void DodajNoweKontoExecute()
        {
            var noweKonto = new KontoPatron();
            Konta.Add(noweKonto);
            WybraneKonto = noweKonto;
        }

        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// After a Yes it removes the first account whose Id equals the selected one's and stops;
        /// any other answer leaves the collection unchanged.
        /// </summary>
        public void UsunKontoExecute()
        {
            var wynik = DXMessageBox.Show($"Czy na pewno chcesz usunać konto:{Environment.NewLine}ID: {WybraneKonto.Id}{Environment.NewLine}Nazwa: {WybraneKonto.Nazwa}{Environment.NewLine}Login: {WybraneKonto.Login}{Environment.NewLine}Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.", "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (wynik == MessageBoxResult.Yes)
            {
                for (var i = 0; i < Konta.Count; i++)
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
        /// Copies the edited collection into the settings object, serializes the whole object and
        /// returns the store's result for the current profile update.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.PatronServiceKonta, Serializacja.SerializeObjectToString(Ustawienia));
        }
    }
}
