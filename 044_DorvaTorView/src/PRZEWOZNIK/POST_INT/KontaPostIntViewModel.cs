/*
 * Loads the KontaPostInt settings of the current profile for the given setting kind and copies its
 * account list into an observable collection that the view edits. Commands on that copy add an
 * account, remove the selected one after a confirmation, or mark the selected one as default. The
 * edits reach the stored settings only when PrzedZapisem copies the collection back and writes the
 * whole settings object, serialized to XML, to the settings store. The selected account
 * WybraneKonto decides whether the default and remove commands can run.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;

namespace DorvaTor.View.PRZEWOZNIK.POST_INT
{
    public class KontaPostIntViewModel : UstawieniaZBazyViewModelBase
    {
        private readonly IMessageBoxService _messageService;
        private readonly RodzajUstawienia _rodzajUstawienia;
        
        private KontaPostInt _ustawienia;
        private KontaPostInt Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) { return; }
                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public KontaPostIntViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService, RodzajUstawienia rodzajUstawienia) : base(bazaUstawien)
        {
            _messageService = messageService;
            _rodzajUstawienia = rodzajUstawienia;
            
            // Ustawienia must be loaded before Konta is built, because Konta is a copy of its
            // list. Until PrzedZapisem runs, all edits stay on that copy and leave
            // Ustawienia.Konta untouched.
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaPostInt>(_rodzajUstawienia);
            Konta = new ObservableCollection<KontoPostInt>(Ustawienia.Konta);
        }
        
        private ObservableCollection<KontoPostInt> _konta;
        public ObservableCollection<KontoPostInt> Konta
        {
            get => _konta;
            set
            {
                if (Equals(_konta, value)) { return; }
                _konta = value;
                // Each command getter returns a new RelayCommand. Raising the change for those
                // properties makes bindings fetch fresh commands, whose can-execute checks then
                // see the new collection.
                OnPropertyChanged(() => UstawDomyslne);
                OnPropertyChanged(() => DodajNoweKonto);
                OnPropertyChanged(() => UsunKonto);
                OnPropertyChanged(() => Konta);
            }
        }
        
        private KontoPostInt _wybraneKonto;
        public KontoPostInt WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value)) { return; }
                _wybraneKonto = value;
                // For the same reason the default and remove commands are re-raised here, so their
                // availability follows the selection.
                OnPropertyChanged(() => CzyWybraneKonto);
                OnPropertyChanged(() => UstawDomyslne);
                OnPropertyChanged(() => UsunKonto);
                OnPropertyChanged(() => WybraneKonto);
                
            }
        }
        public bool CzyWybraneKonto               => WybraneKonto != null;

        public ICommand UstawDomyslne
        {
            get { return new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute); }
        }

        private bool CanUstawDomyslneExecute() { return WybraneKonto != null; }

        private void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            // Every account whose Id equals the selected one's is marked default, and all others
            // are cleared. With unique Ids, exactly one account stays default.
            foreach (var konto in Konta)
            {
                konto.CzyDomyslne = konto.Id == WybraneKonto.Id;
            }
        }

        public ICommand DodajNoweKonto
        {
            get { 
               return new RelayCommand(DodajNoweKontoExecute, () => true);
            }
        }

        private void DodajNoweKontoExecute()
        {
            // The Id is a GUID in "N" format, which is 32 hex digits with no hyphens.
            var nowe = new KontoPostInt
            {
                Id = Guid.NewGuid().ToString("N")
            };
            Konta.Add(nowe);
            // Selecting the new account makes the default and remove commands available for it at
            // once.
            WybraneKonto = nowe;
        }
        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);

        private bool CanUsunKontoExecute() { return WybraneKonto != null; }

        private void UsunKontoExecute()
        {
            // The prompt shows the account's Id, name and login. The account is removed only if
            // the answer is Yes.
            var odp = _messageService.ShowQuestion($"Czy na pewno chcesz usunać konto:{Environment.NewLine}ID: {WybraneKonto.Id}{Environment.NewLine}Nazwa: {WybraneKonto.Nazwa}{Environment.NewLine}Login: {WybraneKonto.Login}{Environment.NewLine}Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.", "Usuwanie konta");
            if (System.Windows.MessageBoxResult.Yes == odp)
            {
                // Only the first account with the selected Id is removed. WybraneKonto itself is
                // not changed here.
                for (int i = 0; i < Konta.Count; i++)
                {
                    if (Konta[i].Id != WybraneKonto.Id) { continue; }
                    Konta.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the edited list back into Ustawienia and returns whatever the store's update call
        /// reports for the serialized settings.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(_rodzajUstawienia, SerializacjaXml.SerializeObjectToString(Ustawienia));
        }
    }
}
