/*
 * Edits the Packeta accounts kept in the current profile's settings: the constructor loads the
 * KontaPacketa setting and copies its accounts into an observable collection, the commands add,
 * remove or mark an account as default in that collection only, and PrzedZapisem writes the
 * collection back and stores the whole setting serialized. The selected account drives which
 * commands can run.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// ViewModel ustawień kont dostępowych przesyłki
    /// </summary>
    public class KontaPacketaViewModel : UstawieniaZBazyViewModelBase
    {
        private readonly IMessageBoxService _messageService;

        public KontaPacketaViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService) : base(bazaUstawien)
        {
            // A missing message service fails at construction instead of later, when a removal
            // needs its confirmation dialog.
            _messageService = messageService ??
                              throw new ArgumentNullException(nameof(messageService));

            // The loaded setting must not be null, since the next line reads its Konta.
            Ustawienia = Baza
                .PobierzUstawienieAktualnegoProfilu<KontaPacketa>(RodzajUstawienia.PacketaKonta);

            // The form edits this copy; Ustawienia.Konta is replaced only in PrzedZapisem.
            Konta = new ObservableCollection<KontoPacketa>(Ustawienia.Konta);
        }

        private KontaPacketa Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (object.Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        private KontaPacketa _ustawienia;

        public ObservableCollection<KontoPacketa> Konta
        {
            get { return _konta; }
            set
            {
                if (object.Equals(_konta, value)) return;
                _konta = value;
                // The command getters build new RelayCommand objects on each read, so they are
                // re-announced whenever the collection or selection changes to refresh their
                // CanExecute state.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(Konta));
            }
        }

        private ObservableCollection<KontoPacketa> _konta;

        public KontoPacketa WybraneKonto
        {
            get { return _wybraneKonto; }
            set
            {
                if (object.Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                // CzyWybraneKonto is computed from the selection, so it needs an explicit
                // notification here.
                OnPropertyChanged(nameof(CzyWybraneKonto));
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        private KontoPacketa _wybraneKonto;

        public bool CzyWybraneKonto
        {
            get { return WybraneKonto != null; }
        }

        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);

        private bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        private void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;

            // Each account is default only if its Id equals the selected one's; with accounts A, B
            // and C and B selected, the result is A false, B true, C false.
            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }
        }

        public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, () => true);

        private void DodajNoweKontoExecute()
        {
            // A new account gets a 32-hex-digit Guid without hyphens as its Id and becomes
            // selected so it can be edited at once.
            var nowe = new KontoPacketa {Id = Guid.NewGuid().ToString("N")};
            Konta.Add(nowe);
            WybraneKonto = nowe;
        }

        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, () => WybraneKonto != null);

        private void UsunKontoExecute()
        {
            var decyzja =
                _messageService.Show(
                    $"Czy na pewno chcesz usunać konto:{Environment.NewLine}" +
                    $"ID: {WybraneKonto.Id}{Environment.NewLine}" +
                    $"Nazwa: {WybraneKonto.Nazwa}{Environment.NewLine}" +
                    $"Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                    "Usuwanie konta",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question);

            // Any answer other than Yes leaves the list unchanged.
            if (MessageBoxResult.Yes == decyzja)
            {
                Konta.Remove(WybraneKonto);
            }
        }

        public override bool PrzedZapisem()
        {
            // The edited accounts replace those in the setting before it is serialized, and the
            // method returns whatever the settings store reports for the update.
            Ustawienia.Konta = Konta.ToList();

            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.PacketaKonta,
                Ustawienia.SerializeObjectToString());
        }
    }
}
