/*
 * Edits the GLS DE accounts stored in the current profile's settings. The constructor loads the
 * KontaGlsDe settings and copies their accounts into an observable collection. The add, remove and
 * set-default commands all work on that collection. The loaded settings object is updated from the
 * collection only in PrzedZapisem, which serializes it to XML and writes it back. Each command
 * property returns a new RelayCommand on every read, so raising change notifications for the
 * commands makes bindings fetch fresh instances.
 */
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.GLSDE
{
    public class KontaGlsDeViewModel : UstawieniaZBazyViewModelBase
    {
        #region Pola

        private readonly IMessageBoxService _messageService;
        /// <summary>
        /// Holds the settings as loaded. Its Konta list does not reflect edits until PrzedZapisem
        /// copies the collection back.
        /// </summary>
        private KontaGlsDe _ustawienia;
        private ObservableCollection<KontoGlsDe> _konta;
        private KontoGlsDe _wybraneKonto;

        #endregion Pola

        #region Konstruktory

        public KontaGlsDeViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService)
        {
            _messageService = messageService;
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaGlsDe>(RodzajUstawienia.GlsDeKonta);
            // A separate collection, so adding and removing accounts does not touch
            // Ustawienia.Konta before saving.
            Konta = new ObservableCollection<KontoGlsDe>(Ustawienia.Konta);
        }

        #endregion Konstruktory

        #region Interfejs

        public KontaGlsDe Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<KontoGlsDe> Konta
        {
            get => _konta;
            set
            {
                if (Equals(_konta, value))
                {
                    return;
                }
                _konta = value;
                // Notifies the command properties so bound controls pick up commands that work on
                // the new collection.
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(DodajNoweKonto));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(Konta));
            }
        }

        public KontoGlsDe WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value))
                {
                    return;
                }
                _wybraneKonto = value;
                // The selection affects whether set-default and remove can run, so those commands
                // are renotified along with CzyWybraneKonto.
                RaisePropertyChanged(nameof(CzyWybraneKonto));
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(WybraneKonto));
            }
        }

        public bool CzyWybraneKonto => WybraneKonto != null;

        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Every account's flag is recomputed by Id comparison. Example: with accounts A, B, C and
        /// B selected, only B ends up true and A and C become false, even if A was the previous
        /// default.
        /// </summary>
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            for (int x = 0; x < Konta.Count; x++)
            {
                Konta[x].CzyDomyslne = Konta[x].Id == WybraneKonto.Id;
            }
        }

        public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);

        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            // The Id is a new GUID in "N" format (32 hex digits, no hyphens). The new account is
            // selected right away so it can be edited.
            KontoGlsDe nowe = new KontoGlsDe() { Id = System.Guid.NewGuid().ToString("N") };
            Konta.Add(nowe);
            WybraneKonto = nowe;
        }

        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Removal happens only after the user answers Yes. The loop removes the first account
        /// whose Id matches the selection, then returns.
        /// </summary>
        public void UsunKontoExecute()
        {
            if (MessageBoxResult.Yes == _messageService.Show("Czy na pewno chcesz usunać konto:" + System.Environment.NewLine
                + "ID: " + WybraneKonto.Id + System.Environment.NewLine
                + "Nazwa: " + WybraneKonto.Nazwa + System.Environment.NewLine
                + "Login: " + WybraneKonto.Login + System.Environment.NewLine
                + "Uwaga: Po usunięciu konta nie będzie można drukować etykietprzygotowanych za jego pomocą.",
                "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                for (int x = 0; x < Konta.Count; x++)
                {
                    if (Konta[x].Id == WybraneKonto.Id)
                    {
                        Konta.RemoveAt(x);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Przed zapisem ustawień. Zwrócenie wartości <c>false</c> anuluje zapis.
        /// </summary>
        /// <returns>Czy można przeprowadzić zapis ustawień.</returns>
        public override bool PrzedZapisem()
        {
            // The edited collection is copied into the settings just before serialization. The
            // update result becomes the return value that decides whether saving continues.
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.GlsDeKonta, SerializacjaXml.SerializeObjectToString(Ustawienia));
        }

        #endregion Interfejs
    }
}
