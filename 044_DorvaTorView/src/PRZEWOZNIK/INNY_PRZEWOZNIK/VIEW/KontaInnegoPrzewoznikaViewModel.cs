/*
 * Edits the list of accounts that is stored as one setting of the current profile. The constructor
 * reads the KontaInnegoPrzewoznika setting from the store, copies its Konta into an observable
 * collection for binding and selects the first entry. The commands then add entries, delete
 * entries or mark one as the default, working only on that collection. Nothing reaches the store
 * until PrzedZapisem writes the collection back into the setting and saves it in serialized form.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK.VIEW
{
    public class KontaInnegoPrzewoznikaViewModel : UstawieniaZBazyViewModelBase
    {
        private KontaInnegoPrzewoznika _ustawienia;
        private ObservableCollection<KontoInnegoPrzewoznika> _dostepneKonta;
        private KontoInnegoPrzewoznika _wybraneKonto;

        /// <summary>
        /// Leaves Baza, Ustawienia and DostepneKonta unset, because only the other constructor
        /// loads data.
        /// </summary>
        public KontaInnegoPrzewoznikaViewModel()
        {
            Inicjalizacja();
        }

        public KontaInnegoPrzewoznikaViewModel(IBazaUstawien bazaUstawien)
        {
            Inicjalizacja();
            // Baza must be assigned before the next line reads the setting from it.
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaInnegoPrzewoznika>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.InnyPrzewoznikKonta);
            DostepneKonta = Ustawienia.Konta.ToObservableCollection();
            // FirstOrDefault gives null for an empty list, and the commands that depend on a
            // selection then report that they cannot run.
            WybraneKonto = DostepneKonta.FirstOrDefault();
        }

        private void Inicjalizacja()
        {
        }

        public KontaInnegoPrzewoznika Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;

                _ustawienia = value;

                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<KontoInnegoPrzewoznika> DostepneKonta
        {
            get => _dostepneKonta;
            set
            {
                if (Equals(_dostepneKonta, value)) return;

                _dostepneKonta = value;

                // Each command property builds a new RelayCommand every time it is read.
                // Announcing these names makes bindings fetch fresh commands whose CanExecute
                // reflects the new state.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }

        public KontoInnegoPrzewoznika WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value)) return;

                _wybraneKonto = value;

                // CzyWybraneKonto is derived from this property, so it is announced here. The
                // commands are announced again for the same reason as in DostepneKonta.
                OnPropertyChanged(nameof(CzyWybraneKonto));
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        public bool CzyWybraneKonto => WybraneKonto != null;

        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);

        public bool CanWybranoKontoExecute()
        {
            return WybranoKonto != null;
        }

        public void WybranoKontoExecute()
        {
        }

        public ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);

        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;

            // The flag is set by Id on every entry. For accounts with Ids a, b and c where b is
            // selected, the flags become false, true, false, so only entries that share the
            // selected Id stay default.
            for (int i = 0; i < DostepneKonta.Count; i++)
            {
                DostepneKonta[i].CzyDomyslne = DostepneKonta[i].Id == WybraneKonto.Id;
            }
        }

        public ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);

        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            var nowe = new KontoInnegoPrzewoznika();
            nowe.Nazwa = "nowe konto...";
            // Format "N" gives 32 hex digits with no hyphens.
            nowe.Id = Guid.NewGuid().ToString("N");
            DostepneKonta.Add(nowe);
            // Selecting the new entry refreshes CzyWybraneKonto and the commands through the
            // WybraneKonto setter.
            WybraneKonto = nowe;
        }

        public ICommand UsunKonto => new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            var dialogResult = DXMessageBox.Show(
                "Czy na pewno chcesz usunać konto:" + Environment.NewLine + "ID: " + WybraneKonto.Id +
                Environment.NewLine + "Nazwa: " + WybraneKonto.Nazwa +
                Environment.NewLine + "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                "Usuwanie konta",
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);

            // Any answer other than Yes leaves the collection unchanged.
            if (dialogResult ==  MessageBoxResult.Yes)
            {
                for (int i = 0; i < DostepneKonta.Count; i++)
                {
                    // Entries are matched by Id, and the return stops at the first match, so only
                    // one entry is removed even if Ids repeat.
                    if (DostepneKonta[i].Id == WybraneKonto.Id)
                    {
                        DostepneKonta.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        public override bool PrzedZapisem()
        {
            // Replaces the setting's Konta with a list copy of the edited collection, so the
            // serialized setting carries the additions, removals and default flags.
            Ustawienia.Konta = DostepneKonta.ToList();

            // Returns the bool that the store gives back for this update.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(
                ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.InnyPrzewoznikKonta,
                Serializacja.SerializeObjectToString(Ustawienia));
        }
    }
}
