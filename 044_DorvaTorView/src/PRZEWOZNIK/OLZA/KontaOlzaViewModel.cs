/*
 * Settings view model for the Olza accounts of the current profile. The constructor loads the
 * account settings, copies their list into an observable collection and selects the first account
 * if there is one. The add, set-default and remove commands change only that collection.
 * PrzedZapisem writes the collection back into the settings object and saves its serialized form
 * for the current profile. Command properties return a new RelayCommand on every read, so the
 * setters raise change notifications for them, and bindings then fetch commands whose can-execute
 * checks use the new state.
 */
using DevExpress.Mvvm.Native;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.OLZA
{
   public class KontaOlzaViewModel : UstawieniaViewModelBase
   {
      private readonly IMessageBoxService _messageService;
      private readonly IBazaUstawien _bazaUstawien;

      public KontaOlzaViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService)
      {
         _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
         _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));

         // Loads the settings stored under RodzajUstawienia.OlzaKonta for the active profile; the
         // accounts shown come from this object's Konta list.
         Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaOlza>(RodzajUstawienia.OlzaKonta);


         Konta = Ustawienia.Konta.ToObservableCollection();
         // With no accounts, WybraneKonto stays null, which disables the set-default and remove
         // commands.
         if(Konta.Any())
         {
            WybraneKonto = Konta.FirstOrDefault();
         }
      }

      private KontaOlza _ustawienia;
      public KontaOlza Ustawienia
      {
         get { return _ustawienia; }

         set
         {
            if (Equals(_ustawienia, value))
            {
               return;
            }

            _ustawienia = value;
            RaisePropertyChanged(() => Ustawienia);
         }
      }

      private ObservableCollection<KontoOlza> _konta;
      public ObservableCollection<KontoOlza> Konta
      {
         get { return _konta; }

         set
         {
            if (Equals(_konta, value))
            {
               return;
            }

            _konta = value;
            // The commands are rebuilt on each read, so raising them makes the bindings pick up
            // commands tied to the new collection.
            RaisePropertyChanged(() => UstawDomyslne);
            RaisePropertyChanged(() => DodajNoweKonto);
            RaisePropertyChanged(() => UsunKonto);
            RaisePropertyChanged(() => Konta);
         }
      }

      private KontoOlza _wybraneKonto;
      public KontoOlza WybraneKonto
      {
         get { return _wybraneKonto; }

         set
         {
            if (Equals(_wybraneKonto, value))
            {
               return;
            }

            _wybraneKonto = value;
            // CzyWybraneKonto is computed from WybraneKonto and has no setter of its own, so its
            // change has to be raised here.
            RaisePropertyChanged(() => CzyWybraneKonto);
            RaisePropertyChanged(() => UstawDomyslne);
            RaisePropertyChanged(() => UsunKonto);
            RaisePropertyChanged(() => WybraneKonto);
         }
      }

      public bool CzyWybraneKonto => WybraneKonto != null;


      public ICommand UstawDomyslne
      {
         get
         {
            return new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);
         }
      }

      public bool CanUstawDomyslneExecute()
      {
         return WybraneKonto != null;
      }

      /// <summary>
      /// Only one default is kept, by comparing Ids: with accounts A, B and C and B selected, B
      /// ends up true and A and C false. Accounts sharing the selected Id would all be marked
      /// default.
      /// </summary>
      public void UstawDomyslneExecute()
      {
         WybraneKonto.CzyDomyslne = true;
         foreach(var konto in Konta)
         {
            konto.CzyDomyslne = konto.Id == WybraneKonto.Id;
         }
      }

      public ICommand DodajNoweKonto
      {
         get
         {
            return new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);
         }
      }

      public bool CanDodajNoweKontoExecute()
      {
         return true;
      }

      public void DodajNoweKontoExecute()
      {
         // The "N" format gives 32 hex digits without hyphens. The new account is selected
         // straight away, which enables the set-default and remove commands for it.
         var noweKonto = new KontoOlza() { Id = Guid.NewGuid().ToString("N") };
         Konta.Add(noweKonto);
         WybraneKonto = noweKonto;
      }

      public ICommand UsunKonto
      {
         get
         {
            return new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);
         }
      }

      public bool CanUsunKontoExecute()
      {
         return WybraneKonto != null;
      }

      public void UsunKontoExecute()
      {
         
         // The prompt shows the account's Id, name and login, and the account is removed only when
         // the answer is Yes.
         if (MessageBoxResult.Yes == _messageService.ShowQuestion("Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                                        "ID: " + WybraneKonto.Id + Environment.NewLine +
                                       "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine +
                                       "Login klienta: " + WybraneKonto.Login + Environment.NewLine + 
                                       "Uwaga: Po usunięciu konta nie będzie możliwości drukowania przesyłek przygotowanych za jego pomocą."
                                        ,
                                        "Usuwanie konta"))
         {
            // Removes only the first account whose Id matches the selection, then stops.
            for (int i = 0; i<Konta.Count; i++)
            {
               if(Konta[i].Id == WybraneKonto.Id)
               {
                  Konta.RemoveAt(i);
                  break;
               }
            }
         }
      }

      public ICommand WybranoKonto
      {
         get
         {
            return new RelayCommand(WybranoKontoExecute, () => true);
         }
      }

      public void WybranoKontoExecute()
      {
       
      }

      /// <summary>
      /// Nothing is saved until this runs: the settings' Konta is replaced with a list built from
      /// the collection in its current order, and the whole settings object is serialized and
      /// stored. It always returns true.
      /// </summary>
      public override bool PrzedZapisem()
      {
         Ustawienia.Konta = Konta.ToList();

         _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.OlzaKonta, Ustawienia.SerializeObjectToString());

         return true;
      }
   }
}
