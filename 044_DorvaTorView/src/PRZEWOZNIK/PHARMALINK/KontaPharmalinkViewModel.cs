/*
 * Edits the list of Pharmalink accounts stored for the current settings profile. The constructor
 * loads the settings, copies their accounts into an observable collection for binding and selects
 * the first one. Commands add an account with a fresh identifier, remove the selected one after a
 * confirmation question, and mark the selected one as default. Changing the collection or the
 * selection raises notifications for the command properties, so bound controls see their enabled
 * state anew. PrzedZapisem writes the edited collection back into the settings object and stores
 * it serialized as XML.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm.Native;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK
{
    public class KontaPharmalinkViewModel : UstawieniaViewModelBase
    {
        private readonly IMessageBoxService _messageService;
        private readonly IBazaUstawien _bazaUstawien;
        private KontaPharmalink _ustawienia;
        private ObservableCollection<KontoPharmalink> _konta;
        private KontoPharmalink _wybraneKonto;
        public KontaPharmalinkViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            // The settings are read once, at construction; later changes to the stored profile
            // settings do not reach this instance.
            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaPharmalink>(RodzajUstawienia.PharmalinkKonta);
            Konta = Ustawienia.Konta.ToObservableCollection();
            // With no accounts the selection stays null, which disables setting a default and
            // removing an account.
            if (Konta.Any())
            {
                WybraneKonto = Konta.FirstOrDefault();
            }
        }
        public KontaPharmalink Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }
        public ObservableCollection<KontoPharmalink> Konta
        {
            get => _konta;
            set
            {
                if (Equals(_konta, value))
                {
                    return;
                }
                _konta = value;
                // Each read of a command property builds a new RelayCommand, so raising these
                // names makes bound controls fetch commands whose CanExecute is checked against
                // the current state.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(Konta));
            }
        }
        public KontoPharmalink WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value))
                {
                    return;
                }
                _wybraneKonto = value;
                OnPropertyChanged(nameof(CzyWybraneKonto));
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }
        public bool CzyWybraneKonto => WybraneKonto != null;
        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);
        public bool CanUstawDomyslneExecute() => WybraneKonto != null;
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            // Only an account whose Id equals the selected one's keeps CzyDomyslne true and every
            // other account in Konta is cleared, so at most one default remains unless Ids repeat.
            foreach (var k in Konta)
            {
                k.CzyDomyslne = k.Id == WybraneKonto.Id;
            }
        }
        public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);
        public bool CanDodajNoweKontoExecute() => true;
        public void DodajNoweKontoExecute()
        {
            // Format "N" gives 32 hex digits with no hyphens; the new account is selected at once
            // so it can be edited.
            var nowe = new KontoPharmalink { Id = Guid.NewGuid().ToString("N") };
            Konta.Add(nowe);
            WybraneKonto = nowe;
        }
        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);
        public bool CanUsunKontoExecute() => WybraneKonto != null;
        public void UsunKontoExecute()
        {
            var result = _messageService.ShowQuestion($"Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                                                      $"ID: {WybraneKonto.Id}" + Environment.NewLine +
                                                      $"Nazwa: {WybraneKonto.Nazwa}" + Environment.NewLine +
                                                      $"Id klienta: {WybraneKonto.Login}" + Environment.NewLine +
                                                      $"Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.", "Usuwanie konta");
            // Only an explicit Yes removes anything; any other answer leaves the list unchanged.
            if (result == MessageBoxResult.Yes)
            {
                // Matching is by Id, not by reference, and only the first matching entry is
                // removed before returning.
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
        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, () =>
        {
            return true;
        });
        public void WybranoKontoExecute()
        {
            _ = WybraneKonto;
        }
        public override bool PrzedZapisem()
        {
            // Adding and removing act on Konta only, so the list must be copied back before
            // serializing or those changes would be lost.
            Ustawienia.Konta = Konta.ToList();
            // Always returns true after storing, so saving is never blocked here.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.PharmalinkKonta, SerializacjaXml.SerializeObjectToString(Ustawienia));
            return true;
        }
    }
}
