/*
 * Edits the SkyLogistic accounts stored as a settings entry of the current profile. The
 * constructor loads the KontaSkyLogistic settings and shows their accounts in an observable
 * collection. The add, delete and set-default commands change only that collection and the account
 * objects in it. The collection holds the same account instances as Ustawienia.Konta, so default
 * flags change there at once. PrzedZapisem copies the collection back, serializes the whole
 * settings object to a string and stores it under SkyLogisticKonta, returning the store's result.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEWMODEL
{
    public class KontaSkyLogisticViewModel : UstawieniaZBazyViewModelBase
    {
        #region Pola
        private IMessageBoxService _messageService;
        private ObservableCollection<KontoSkyLogistic> _wyswietloneKonta;
        private KontoSkyLogistic _wybraneKonto;
        private KontaSkyLogistic _ustawienia;
        #endregion
        #region Właściwości
        public ObservableCollection<KontoSkyLogistic> WyswietloneKonta
        {
            get => _wyswietloneKonta;
            set
            {
                if (Equals(_wyswietloneKonta, value))
                { return; }
                _wyswietloneKonta = value;
                // The command getters create a new RelayCommand on each read. Raising these
                // notifications makes bindings take fresh commands and re-check whether they can
                // run.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WyswietloneKonta));
            }
        }
        public KontoSkyLogistic WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value))
                { return; }
                _wybraneKonto = value;
                // Set-default and delete depend on a selected account, so their commands are
                // refreshed when the selection changes.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        public KontaSkyLogistic Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                { return; }
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        #endregion
        #region Konstruktor
        public KontaSkyLogisticViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService)
        {
            Baza = bazaUstawien;
            _messageService = messageService;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaSkyLogistic>(RodzajUstawienia.SkyLogisticKonta);
            // Ustawienia.Konta must be non-null, because the ObservableCollection constructor
            // throws on a null list.
            WyswietloneKonta = new ObservableCollection<KontoSkyLogistic>(Ustawienia.Konta);
        }           
        #endregion

        #region Metody

        public override bool PrzedZapisem()
        {
            // The account list must be copied back before serializing, or added and removed
            // accounts would not be saved.
            Ustawienia.Konta = WyswietloneKonta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SkyLogisticKonta, Serializacja.SerializeObjectToString(Ustawienia));
        }

        #endregion
        #region Commands

        #region DorvaTor.Model.PRZEWOZNIK.KURIERZY.USTAWIENIA.KONTA.UstawDomyslne
        public ICommand UstawDomyslne { get { return new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute); } }

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// The flags are recomputed by Id over all accounts, so only accounts whose Id matches the
        /// selected one stay default. For example, with accounts A, B and C and B selected, B
        /// becomes true while A and C become false.
        /// </summary>
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            for (int i = 0; i < WyswietloneKonta.Count; i++)
            {
                WyswietloneKonta[i].CzyDomyslne = WyswietloneKonta[i].Id == WybraneKonto.Id;
             
            }
        }
        #endregion
        #region DorvaTor.Model.PRZEWOZNIK.KURIERZY.USTAWIENIA.KONTA.DodajNoweKonto
        public ICommand DodajNoweKonto { get { return new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute); } }

        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            KontoSkyLogistic nowe = new KontoSkyLogistic();
            // The "N" format gives 32 hex digits with no hyphens. Set-default and delete find
            // accounts by this Id.
            nowe.Id = Guid.NewGuid().ToString("N");
            WyswietloneKonta.Add(nowe);
            // Selecting the new account lets the user edit it right away and enables the delete
            // and set-default commands.
            WybraneKonto = nowe;
        }
        #endregion
        #region DorvaTor.Model.PRZEWOZNIK.KURIERZY.USTAWIENIA.KONTA.UsunKonto
        public ICommand UsunKonto { get { return new RelayCommand(UsunKontoExecute, CanUsunKontoExecute); } }

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            // The user must confirm with Yes. The message shows the account's Id, name and login.
            var dialogResult = _messageService.Show($"Czy na pewno chcesz usunać konto:{Environment.NewLine}" +
                                                    $"ID: {WybraneKonto.Id}{Environment.NewLine}" +
                                                    $"Nazwa: {WybraneKonto.Nazwa}{Environment.NewLine}" +
                                                    $"Login: {WybraneKonto.Login}{Environment.NewLine}" +
                                                    $"Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.", "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (dialogResult == MessageBoxResult.Yes)
            {
                // Only the first account whose Id matches is removed, because the loop breaks
                // after the RemoveAt.
                for (int i = 0; i < WyswietloneKonta.Count; i++)
                {
                    if (WyswietloneKonta[i].Id == WybraneKonto.Id)
                    {
                        WyswietloneKonta.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
