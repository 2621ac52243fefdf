/*
 * Edits the Czech Logistic accounts stored in the current profile's settings. The constructor
 * loads the KontaCzechLogistic settings for RodzajUstawienia.CzechLogisticKonta and copies their
 * Konta into an observable collection that the grid binds to. The add, delete and set-default
 * commands change only that collection and the selected account. Nothing reaches the store until
 * PrzedZapisem copies the collection back into the settings object, serializes it to XML and
 * writes it for the current profile, returning the store's result.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    public class KontaCzechLogisticViewModel : UstawieniaZBazyViewModelBase
    {
        #region pola prywatne

        private readonly IMessageBoxService _messageService;

        private KontaCzechLogistic _ustawienia;
        private ObservableCollection<KontoCzechLogistic> _konta;
        private KontoCzechLogistic _wybraneKonto;

        #endregion pola prywatne

        #region konstruktory

        /// <summary>
        /// Baza must be set before the load, which reads through it, and Ustawienia must be loaded
        /// before Konta is built from its list.
        /// </summary>
        public KontaCzechLogisticViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService)
            : base()
        {
            Baza = bazaUstawien;
            _messageService = messageService;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaCzechLogistic>(RodzajUstawienia.CzechLogisticKonta);

            Konta = new ObservableCollection<KontoCzechLogistic>(Ustawienia.Konta);
        }

        #endregion konstruktory

        #region właściwości powiązane

        private KontaCzechLogistic Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<KontoCzechLogistic> Konta
        {
            get => _konta;
            set
            {
                if (Equals(_konta, value))
                    return;
                _konta = value;
                // Replacing the collection raises the three command properties again so that their
                // CanExecute is re-evaluated.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(Konta));
            }
        }

        /// <summary> Odpowiada za wybrane w gridzie ustawienie.</summary>
        public KontoCzechLogistic WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value))
                    return;
                _wybraneKonto = value;
                // A change of selection refreshes CzyWybraneKonto and the two commands that need a
                // selected account.
                OnPropertyChanged(nameof(CzyWybraneKonto));
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        public bool CzyWybraneKonto => WybraneKonto != null;

        #endregion właściwości powiązane

        #region komendy powiązane

        /// <summary> Odpowiada za ustawienie wybranego konta jako konto domyślne,
        /// oznacza to również to że aby wydrukować dana etykietę należy wybrać odpowiednie konto</summary>
        public ICommand UstawDomyslne
        {
            get
            {
                return new RelayCommand(
                    UstawDomyslneExecute, CanUstawDomyslneExecute);
            }
        }

        private bool CanUstawDomyslneExecute() => WybraneKonto != null;

        private void UstawDomyslneExecute()
        {
            // Every account whose Id equals the selected one becomes default and all others are
            // cleared. For example, with accounts A, B and C and B selected, only B ends up with
            // CzyDomyslne true. Ids are compared as strings, so accounts sharing an Id would all
            // be marked.
            WybraneKonto.CzyDomyslne = true;
            for (var i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }
        }

        /// <summary> Odpowiada za dodanie nowego konta </summary>
        public ICommand DodajNoweKonto
        {
            get
            {
                return new RelayCommand(
                    DodajNoweKontoExecute, CanDodajNoweKontoExecute);
            }
        }

        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            // The Id is a new GUID in the "N" format, 32 hexadecimal digits with no hyphens; the
            // other fields keep their defaults.
            var nowe = new KontoCzechLogistic
            {
                Id = System.Guid.NewGuid().ToString("N")
            };
            Konta.Add(nowe);
            // The new account becomes the selection, which enables the delete and set-default
            // commands.
            WybraneKonto = nowe;
        }

        /// <summary> Odpowiada za usunięcie wybranego konta </summary>
        public ICommand UsunKonto
        {
            get
            {
                return new RelayCommand(
                    UsunKontoExecute, CanUsunKontoExecute);
            }
        }

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            // The account is removed only if the user answers Yes; the dialog shows its Id, Nazwa
            // and Klucz.
            if (MessageBoxResult.Yes == _messageService.Show("Czy na pewno chcesz usunać konto:" +
                Environment.NewLine + "ID: " + WybraneKonto.Id + Environment.NewLine +
                "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine +
                "J=Klucz: " + WybraneKonto.Klucz + Environment.NewLine +
                "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // The loop stops at the first match, so only the first entry with that Id is
                // removed. _konta is the same collection as Konta.
                for (var i = 0; i < Konta.Count; i++)
                {
                    if (Konta[i].Id == WybraneKonto.Id)
                    {
                        _konta.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        public override bool PrzedZapisem()
        {
            // Aktualizacja listy kont przed zapisem
            Ustawienia.Konta = Konta.ToList();
            // The whole settings object, including the new account list, is serialized to an XML
            // string and stored under CzechLogisticKonta. The bool returned by the store is passed
            // back to the caller.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(
                RodzajUstawienia.CzechLogisticKonta, SerializacjaXml.SerializeObjectToString(Ustawienia));
        }

        #endregion komendy powiązane
    }
}
