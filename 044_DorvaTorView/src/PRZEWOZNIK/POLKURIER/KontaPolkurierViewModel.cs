/*
 * Edits the Polkurier accounts kept in the current profile's settings and, for the selected
 * account, which carriers are enabled on it. The constructor loads the settings, copies their
 * account list into the observable Konta and selects the first account. The two carrier
 * collections stay empty until the WybranoKonto command fills PrzewoznicyZKonta from the account.
 * Carriers fetched from the Polkurier API go into DostepniPrzewoznicy and can be cloned into the
 * account's own list. Added or removed accounts reach the settings object only when PrzedZapisem
 * copies Konta back and stores the serialized result.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm.Native;
using DorvaTor.External.Polkurier;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER {
   public class KontaPolkurierViewModel : UstawieniaViewModelBase {
      private readonly DorvaTor.Model.INTERFEJSY.IMessageBoxService _messageService;
      private readonly IBazaUstawien _bazaUstawien;
      private KontaPolkurier _ustawienia;
      private ObservableCollection<KontoPolkurier> _konta;
      private KontoPolkurier _wybraneKonto;
      private ObservableCollection<PrzewoznikPolKurier> _przewoznicyZKonta;
      private PrzewoznikPolKurier _wybranyPrzewoznikZKonta;
      private ObservableCollection<PrzewoznikPolKurier> _dostepniPrzewoznicy;
      private PrzewoznikPolKurier _wybranyDostepnyPrzewoznik;

      public KontaPolkurierViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService) {
         this._bazaUstawien = bazaUstawien ?? throw new ArgumentNullException("bazaUstawien");
         this._messageService = messageService ?? throw new ArgumentNullException("messageService");
         // Konta is built as a separate collection from this list, so accounts added or removed in
         // the view stay out of Ustawienia.Konta until PrzedZapisem runs.
         this.Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaPolkurier>(RodzajUstawienia.PolkurierKonta);
         this.Konta = this.Ustawienia.Konta.ToObservableCollection();
         // With no stored accounts WybraneKonto stays null, and the commands that need a selection
         // report that they cannot execute.
         if (Konta.Any()) {
            WybraneKonto = Konta.FirstOrDefault();
         }
         // Both carrier collections are created after the first account is selected, and
         // WybranoKontoExecute calls Clear on them.
         PrzewoznicyZKonta = new ObservableCollection<PrzewoznikPolKurier>();
         DostepniPrzewoznicy = new ObservableCollection<PrzewoznikPolKurier>();
      }

      public KontaPolkurier Ustawienia {
         get => _ustawienia;
         set {
            if (Equals(_ustawienia, value)) {
               return;
            }

            _ustawienia = value;
            OnPropertyChanged(nameof(Ustawienia));
         }
      }

      public ObservableCollection<KontoPolkurier> Konta {
         get => _konta;
         set {
            if (Equals(_konta, value)) {
               return;
            }

            _konta = value;
            // Every command property builds a new RelayCommand on each read, so raising a change
            // for a command name makes the binding fetch a fresh command and re-check its
            // can-execute condition.
            OnPropertyChanged(nameof(UstawDomyslne));
            OnPropertyChanged(nameof(DodajNoweKonto));
            OnPropertyChanged(nameof(UsunKonto));
            OnPropertyChanged(nameof(Konta));
         }
      }

      public KontoPolkurier WybraneKonto {
         get => _wybraneKonto;
         set {
            if (Equals(_wybraneKonto, value)) {
               return;
            }

            _wybraneKonto = value;
            OnPropertyChanged(nameof(CzyWybraneKonto));
            OnPropertyChanged(nameof(UstawDomyslne));
            OnPropertyChanged(nameof(UsunKonto));
            OnPropertyChanged(nameof(WybranoKonto));
            OnPropertyChanged(nameof(PobierzPrzewoznikow));
            OnPropertyChanged(nameof(DodajPrzewoznika));
            OnPropertyChanged(nameof(UsunPrzewoznika));
            OnPropertyChanged(nameof(WybraneKonto));
         }
      }

      public ObservableCollection<PrzewoznikPolKurier> PrzewoznicyZKonta {
         get => _przewoznicyZKonta;
         set {
            if (Equals(_przewoznicyZKonta, value)) {
               return;
            }

            _przewoznicyZKonta = value;
            OnPropertyChanged(nameof(WybranoKonto));
            OnPropertyChanged(nameof(PrzewoznicyZKonta));
         }
      }

      public PrzewoznikPolKurier WybranyPrzewoznikZKonta {
         get => _wybranyPrzewoznikZKonta;
         set {
            if (Equals(_wybranyPrzewoznikZKonta, value)) {
               return;
            }

            _wybranyPrzewoznikZKonta = value;
            OnPropertyChanged(nameof(UsunPrzewoznika));
            OnPropertyChanged(nameof(WybranyPrzewoznikZKonta));
         }
      }

      public ObservableCollection<PrzewoznikPolKurier> DostepniPrzewoznicy {
         get => _dostepniPrzewoznicy;
         set {
            if (Equals(_dostepniPrzewoznicy, value)) {
               return;
            }

            _dostepniPrzewoznicy = value;
            OnPropertyChanged(nameof(WybranoKonto));
            OnPropertyChanged(nameof(DostepniPrzewoznicy));
         }
      }

      public PrzewoznikPolKurier WybranyDostepnyPrzewoznik {
         get => _wybranyDostepnyPrzewoznik;
         set {
            if (Equals(_wybranyDostepnyPrzewoznik, value)) {
               return;
            }

            _wybranyDostepnyPrzewoznik = value;
            OnPropertyChanged(nameof(DodajPrzewoznika));
            OnPropertyChanged(nameof(WybranyDostepnyPrzewoznik));
         }
      }

      /// <summary>
      /// This has no setter of its own and is refreshed through the WybraneKonto setter's
      /// notification.
      /// </summary>
      public bool CzyWybraneKonto { get => WybraneKonto != null; }

      public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);

      public bool CanUstawDomyslneExecute() {
         return WybraneKonto != null;
      }

      /// <summary>
      /// Accounts are matched by Id, so exactly the accounts sharing the selected Id end up
      /// flagged. For example, with accounts A, B and C and B selected, only B keeps CzyDomyslne
      /// true.
      /// </summary>
      public void UstawDomyslneExecute() {
         WybraneKonto.CzyDomyslne = true;
         foreach (var konto in Konta) {
            konto.CzyDomyslne = konto.Id == WybraneKonto.Id;
         }
      }

      public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);

      public bool CanDodajNoweKontoExecute() {
         return true;
      }

      public void DodajNoweKontoExecute() {
         // The "N" format gives 32 hex digits with no hyphens.
         var noweKonto = new KontoPolkurier {Id = Guid.NewGuid().ToString("N")};
         Konta.Add(noweKonto);
         WybraneKonto = noweKonto;
      }

      public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);

      public bool CanUsunKontoExecute() {
         return WybraneKonto != null;
      }

      /// <summary>
      /// Nothing is removed unless the user answers Yes. The loop removes the first account with
      /// the selected Id and stops at once, so shifting indexes after RemoveAt never matter;
      /// WybraneKonto itself is left as it was.
      /// </summary>
      public void UsunKontoExecute() {
         if (System.Windows.MessageBoxResult.Yes == _messageService.ShowQuestion(
                "Czy na pewno chcesz usunać konto:" +
                $"{Environment.NewLine}ID: {WybraneKonto.Id}" +
                $"{Environment.NewLine}Nazwa: {WybraneKonto.Nazwa}" +
                $"{Environment.NewLine}Id klienta: {WybraneKonto.IdKlienta}" +
                $"{Environment.NewLine}Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                "Usuwanie konta")) {
            for (var i = 0; i < Konta.Count; i++) {
               var konto = Konta[i];
               if (konto.Id == WybraneKonto.Id) {
                  Konta.RemoveAt(i);
                  break;
               }
            }
         }
      }

      public ICommand WybranoKonto =>
         new RelayCommand(WybranoKontoExecute, () => true);

      /// <summary>
      /// Both selections and lists are reset first, so a null account leaves the carrier panes
      /// empty. PrzewoznicyZKonta is then replaced with a collection built from the account's list,
      /// and the setter's notification updates the binding.
      /// </summary>
      public void WybranoKontoExecute() {
         WybranyPrzewoznikZKonta = null;
         PrzewoznicyZKonta.Clear();
         DostepniPrzewoznicy.Clear();
         WybranyDostepnyPrzewoznik = null;

         if (WybraneKonto == null) {
            return;
         }

         PrzewoznicyZKonta = WybraneKonto.DostepniPrzewoznicy.ToObservableCollection();
      }

      /// <summary>
      /// Fetching needs both a selected account and its login data, checked through
      /// CzySaDaneLogowania.
      /// </summary>
      public ICommand PobierzPrzewoznikow =>
         new RelayCommand(PobierzPrzewoznikowExecute,
            () => WybraneKonto != null && WybraneKonto.CzySaDaneLogowania());

      /// <summary>
      /// The service is built from the selected account. On any exception the error is logged and
      /// shown, and DostepniPrzewoznicy keeps its previous contents.
      /// </summary>
      private void PobierzPrzewoznikowExecute() {
         try {
            var result = new PolkurierApiService(WybraneKonto).PobierzPrzewoznikow();

            DostepniPrzewoznicy = result.ToObservableCollection();
         }
         catch (Exception ex) {
            Loger.Instance.ZalogujBlad(ex);
            WyswietlenieBleduService.Wyswietl(ex);
         }
      }

      public ICommand DodajPrzewoznika => new RelayCommand(DodajPrzewoznikaExecute,
         () => WybranyDostepnyPrzewoznik != null);

      /// <summary>
      /// A carrier counts as a duplicate when its Kod matches one already on the account. In that
      /// case an error is shown and nothing is added.
      /// </summary>
      private void DodajPrzewoznikaExecute() {
         var wybranyPrzewoznik =
            WybraneKonto.DostepniPrzewoznicy.FirstOrDefault(x => x.Kod == WybranyDostepnyPrzewoznik.Kod);
         if (wybranyPrzewoznik != null) {
            _messageService.ShowError($"Przewoźnik {WybranyDostepnyPrzewoznik} już jest dodany na tym koncie.");
            return;
         }

         // The account receives a serialized clone rather than the object from the fetched list,
         // so the list stored in the account does not share instances with the API results.
         var dostepnyPrzewoznik = WybranyDostepnyPrzewoznik.KlonujSerializujac();

         WybraneKonto.DostepniPrzewoznicy.Add(dostepnyPrzewoznik);
         // The displayed list is rebuilt from the account after each change, and the new carrier
         // is selected.
         PrzewoznicyZKonta = WybraneKonto.DostepniPrzewoznicy.ToObservableCollection();
         WybranyPrzewoznikZKonta = dostepnyPrzewoznik;
      }

      public ICommand UsunPrzewoznika => new RelayCommand(UsunPrzewoznikaExecute,
         () => WybranyPrzewoznikZKonta != null);

      /// <summary>
      /// The carrier is removed from the account's own list, then the displayed list is rebuilt and
      /// the selection cleared, which disables this command until another carrier is chosen.
      /// </summary>
      private void UsunPrzewoznikaExecute() {
         WybraneKonto.DostepniPrzewoznicy.Remove(WybranyPrzewoznikZKonta);
         PrzewoznicyZKonta = WybraneKonto.DostepniPrzewoznicy.ToObservableCollection();
         WybranyPrzewoznikZKonta = null;
      }

      /// <summary>
      /// Writes Konta back into the settings, serializes the whole settings object and stores it
      /// for the current profile under PolkurierKonta. Returns true in every case.
      /// </summary>
      public override bool PrzedZapisem() {
         Ustawienia.Konta = Konta.ToList();
         _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.PolkurierKonta, Ustawienia.SerializeObjectToString());
         return true;
      }
   }
}
