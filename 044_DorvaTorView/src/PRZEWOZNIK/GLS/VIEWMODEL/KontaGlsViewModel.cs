/*
 * View model for the GLS accounts settings window. The store-based constructor loads UstawieniaGls
 * for the current profile and copies its Konta into an observable collection. Commands then edit
 * that collection: adding an account with a new GUID id, marking the selected account as default,
 * or removing it after a Yes/No prompt. Nothing is stored until PrzedZapisem copies the collection
 * into the settings and writes them, serialized to a string, to the current profile. The
 * parameterless constructor only creates an empty collection and sets no store.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL
{
    public class KontaGlsViewModel : UstawieniaZBazyViewModelBase
    {
        #region Pola

        private UstawieniaGls _ustawienia;
        private ObservableCollection<KontoGls> _konta;
        private KontoGls _wybraneKonto;

        #endregion

        #region Widok Konstruktory

        public KontaGlsViewModel()
        {
            Konta = new ObservableCollection<KontoGls>();
        }

        public KontaGlsViewModel(IBazaUstawien bazaUstawien)
        {
            Baza = bazaUstawien;

            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaGls>(RodzajUstawienia.GlsKonta);

            Konta = new ObservableCollection<KontoGls>(Ustawienia.Konta);
        }
        #endregion

        #region Widok Właściwości

        public UstawieniaGls Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;

                Powiadom(nameof(Ustawienia));
            }
        }

        public ObservableCollection<KontoGls> Konta
        {
            get { return _konta; }
            set
            {
                if (Equals(_konta, value)) return;
                _konta = value;

                // Each command property returns a new RelayCommand on read. Notifying them makes
                // bound buttons fetch fresh commands and re-check CanExecute.
                Powiadom(nameof(UstawDomyslne));
                Powiadom(nameof(DodajNoweKonto));
                Powiadom(nameof(UsunKonto));
                Powiadom(nameof(Konta));
            }
        }

        public KontoGls WybraneKonto
        {
            get { return _wybraneKonto; }
            set
            {
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;

                // The selection drives CanUstawDomyslneExecute, CanUsunKontoExecute and
                // CzyWybraneKonto, so all of them are re-announced.
                Powiadom(nameof(CzyWybraneKonto));
                Powiadom(nameof(UstawDomyslne));
                Powiadom(nameof(UsunKonto));
                Powiadom(nameof(WybraneKonto));
            }
        }

        public bool CzyWybraneKonto { get { return WybraneKonto != null; } }

        #endregion

        #region Widok Ustaw Domyślne

        public ICommand UstawDomyslne
        {
            get { return new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute); }
        }

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;

            // Accounts are matched by Id, not by reference. Every account whose Id equals the
            // selected one's becomes default, and all others are cleared. With ids a, b, c and b
            // selected, only b ends up true.
            for (var i = 0; i < Konta.Count; i++)
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
        }

        #endregion

        #region Widok Dodaj Nowe Konto

        public ICommand DodajNoweKonto
        {
            get { return new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute); }
        }

        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            var konto = new KontoGls();
            // The "N" format gives 32 hex digits without hyphens; this Id is what
            // UstawDomyslneExecute and UsunKontoExecute match on.
            konto.Id = Guid.NewGuid().ToString("N");
            Konta.Add(konto);
            // Selecting the new account makes UstawDomyslne and UsunKonto available for it at
            // once.
            WybraneKonto = konto;
        }

        #endregion

        #region Widok Usuń Konto

        public ICommand UsunKonto
        {
            get { return new RelayCommand(UsunKontoExecute, CanUsunKontoExecute); }
        }

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {

            var result = DXMessageBox.Show("Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                                           "ID: " + WybraneKonto.Id + Environment.NewLine +
                                           "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine +
                                           "Login: " + WybraneKonto.Login + Environment.NewLine +
                                           "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek " +
                                           "przygotowanych za jego pomocą.", 
                                           "Usuwanie konta", MessageBoxButton.YesNo, 
                                           MessageBoxImage.Question);
            // A No answer leaves Konta unchanged.
            if (result == MessageBoxResult.Yes)
                for (var i = 0; i < Konta.Count; i++)
                {
                    // Only the first account with a matching Id is removed, and the method then
                    // returns.
                    if (Konta[i].Id == WybraneKonto.Id)
                    {
                        Konta.RemoveAt(i);
                        return;
                    }
                }
        }

        #endregion

        #region Overrides of UstawieniaZBazyViewModelBase

        public override bool PrzedZapisem()
        {
            // Ustawienia.Konta is refreshed only here, so accounts added or removed in Konta reach
            // the settings object just before serialization.
            Ustawienia.Konta = Konta.ToList();

            // The return value is the store's result for the update of the current profile's
            // GlsKonta setting.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.GlsKonta,
                Serializacja.SerializeObjectToString(Ustawienia));
        }

        #endregion
    }
}
