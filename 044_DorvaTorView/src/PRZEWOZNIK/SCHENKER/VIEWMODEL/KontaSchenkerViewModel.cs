/*
 * Edits the list of Schenker carrier accounts kept in the current profile's settings. The
 * constructor loads the KontaSchenker settings object through the settings base and copies its
 * accounts into an observable collection for the view. Commands add accounts, mark one as default
 * and remove one, and the selected account decides which commands can run. PrzedZapisem copies the
 * collection back into the settings object and writes it to the base as XML.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEWMODEL
{
    public class KontaSchenkerViewModel : UstawieniaZBazyViewModelBase
    {
        private IMessageBoxService _messageService;

        public KontaSchenkerViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService) : base()
        {
            Baza = bazaUstawien;

            _messageService = messageService;
            // Baza must be assigned first, because loading the settings reads through it.
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaSchenker>(RodzajUstawienia.SchenkerKonta);

            // The collection is a new list holding the same account objects. Adding or removing
            // accounts leaves Ustawienia.Konta unchanged until PrzedZapisem, but edits to an
            // account's fields show up there at once.
            Konta = new ObservableCollection<KontoSchenker>(Ustawienia.Konta);
        }


        private ObservableCollection<KontoSchenker> konta;
        public ObservableCollection<KontoSchenker> Konta
        {
            get { return konta; }
            set
            {
                if (Equals(konta, value))
                {
                    return;
                }

                konta = value;
                // Raising the command properties makes bindings read them again, and each read
                // builds a new RelayCommand whose CanExecute is checked anew.
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(DodajNoweKonto));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(Konta));
            }
        }


        private KontaSchenker ustawienia;
        public KontaSchenker Ustawienia
        {
            get { return ustawienia; }
            set
            {
                if (Equals(ustawienia, value))
                {
                    return;
                }

                ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }


        private KontoSchenker wybraneKonto;
        public KontoSchenker WybraneKonto
        {
            get { return wybraneKonto; }
            set
            {
                if (Equals(wybraneKonto, value))
                {
                    return;
                }

                wybraneKonto = value;

                // The default and remove commands depend on a selection, so they are re-raised
                // whenever the selection changes.
                RaisePropertyChanged(nameof(CzyWybraneKonto));
                RaisePropertyChanged(nameof(UstawDomyslne));
                RaisePropertyChanged(nameof(UsunKonto));
                RaisePropertyChanged(nameof(WybraneKonto));
            }
        }

        public bool CzyWybraneKonto => !(WybraneKonto is null);


        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);
        public bool CanUstawDomyslneExecute()
        {

            return !(WybraneKonto is null);
        }

        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;

            // Every account's flag is rewritten, so only accounts whose Id matches the selection
            // stay default. For example, with three accounts and the second selected, the flags
            // become false, true, false.
            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = (Konta[i].Id == WybraneKonto.Id);
            }
        }


        public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);
        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            KontoSchenker konto = new KontoSchenker();
            // The "N" format gives 32 hex digits without hyphens. Removal and the default flag
            // rely on this value to match accounts.
            konto.Id = Guid.NewGuid().ToString("N");

            Konta.Add(konto);
            // Selecting the new account at once enables the default and remove commands for it.
            WybraneKonto = konto;
        }


        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);
        public bool CanUsunKontoExecute()
        {
            return !(WybraneKonto is null);
        }

        public void UsunKontoExecute()
        {
            if (MessageBoxResult.Yes == _messageService.Show("Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                                                    "ID: " + WybraneKonto.Id + Environment.NewLine +
                                                    "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine +
                                                    "Login: " + WybraneKonto.Login + Environment.NewLine +
                                                    "Uwaga: Po usunięciu konta nie będzie można drukować etykietprzygotowanych za jego pomocą.",
                                                    "Usuwanie konta",
                                                    MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // Only the first account with a matching Id is removed, and only after the user
                // answers Yes.
                for (int i = 0; i < Konta.Count; i++)
                {
                    if (Konta[i].Id == WybraneKonto.Id)
                    {
                        Konta.RemoveAt(i);
                        break;
                    }
                }
            }
        }


        public override bool PrzedZapisem()
        {
            // The list handed back is a snapshot of the collection at save time.
            Ustawienia.Konta = Konta.ToList();

            // The method returns whatever the base reports for the update of this setting.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SchenkerKonta, SerializacjaXml.SerializeObjectToString(Ustawienia));
        }
    }
}
