/*
 * Edits a two-level list for a settings dialog: transactions (TransakcjaDoWykonania), each owning
 * a list of queries (KwerendaDoWykonania). The transaction list is bound directly. The query list
 * on screen is rebuilt from the selected transaction's Kwerendy when WybranoTransakcje runs or
 * when a query is added or removed, so edits go to Kwerendy first and the display follows. Each
 * command property builds a new RelayCommand on every read, and the selection setters raise
 * changes for those properties so that bound controls pick up new enabled states.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.Etykietator.POLACZENIE
{
    public class KonfiguracjaTransakcjiViewModel : UstawieniaViewModelBase
    {
        private ObservableCollection<TransakcjaDoWykonania> _WyswietloneTransakcje;
        private TransakcjaDoWykonania _WybranaTransakcja;
        private ObservableCollection<KwerendaDoWykonania> _WyswietloneKwerendy;
        private KwerendaDoWykonania _WybranaKwerenda;

        public KonfiguracjaTransakcjiViewModel()
        {
            WyswietloneTransakcje = new ObservableCollection<TransakcjaDoWykonania>();
            WyswietloneKwerendy = new ObservableCollection<KwerendaDoWykonania>();
        }

        /// <summary>
        /// Passes the input through Serializacja.KlonujSerializujac before wrapping it. It then
        /// preselects the first transaction and that transaction's first query; with an empty list
        /// nothing is selected.
        /// </summary>
        public KonfiguracjaTransakcjiViewModel(List<TransakcjaDoWykonania> transakcje)
        {
            WyswietloneTransakcje = Serializacja.KlonujSerializujac(transakcje).ToObservableCollection();

            if (WyswietloneTransakcje.Any())
            {
                WybranaTransakcja = WyswietloneTransakcje.FirstOrDefault();
                WyswietloneKwerendy = WybranaTransakcja.Kwerendy.ToObservableCollection();
                WybranaKwerenda = WyswietloneKwerendy.FirstOrDefault();
            }
        }

        public ObservableCollection<TransakcjaDoWykonania> WyswietloneTransakcje
        {
            get => _WyswietloneTransakcje;
            set
            {
                if (Equals(_WyswietloneTransakcje, value))
                    return;
                _WyswietloneTransakcje = value;
                // Raising changes for the command properties makes bindings read them again and
                // get new commands whose CanExecute reflects the current state.
                RaisePropertyChanged(() => DodajTransakcje);
                RaisePropertyChanged(() => UsunTransakcje);
                RaisePropertyChanged(() => WyswietloneTransakcje);
            }
        }

        public TransakcjaDoWykonania WybranaTransakcja
        {
            get => _WybranaTransakcja;
            set
            {
                if (Equals(_WybranaTransakcja, value))
                    return;
                _WybranaTransakcja = value;
                // Choosing a transaction does not itself refresh WyswietloneKwerendy. These
                // notifications let bound controls re-read WybranoTransakcje, whose command does
                // the refresh, and re-evaluate the transaction removal and query commands that
                // depend on a selection.
                RaisePropertyChanged(() => WybranoTransakcje);
                RaisePropertyChanged(() => UsunTransakcje);
                RaisePropertyChanged(() => DodajKwerende);
                RaisePropertyChanged(() => UsunKwerende);
                RaisePropertyChanged(() => WybranaTransakcja);
            }
        }

        public ObservableCollection<KwerendaDoWykonania> WyswietloneKwerendy
        {
            get => _WyswietloneKwerendy;
            set
            {
                if (Equals(_WyswietloneKwerendy, value))
                    return;
                _WyswietloneKwerendy = value;
                RaisePropertyChanged(() => WyswietloneKwerendy);
            }
        }

        public KwerendaDoWykonania WybranaKwerenda
        {
            get => _WybranaKwerenda;
            set
            {
                if (Equals(_WybranaKwerenda, value))
                    return;
                _WybranaKwerenda = value;
                // Only the query removal command depends on this selection, so it is the only
                // command notified.
                RaisePropertyChanged(() => UsunKwerende);
                RaisePropertyChanged(() => WybranaKwerenda);
            }
        }

        public ICommand WybranoTransakcje
        {
            get
            {
                return new RelayCommand(
                    execute: () => WybranoTransakcjeExecute(),
                    canExecute: () => CanWybranoTransakcjeExecute()
                    );
            }
        }

        public bool CanWybranoTransakcjeExecute()
        {
            return true;
        }

        public void WybranoTransakcjeExecute()
        {
            // With no transaction selected, the current query list is left as it is.
            if (WybranaTransakcja != null)
            {
                WyswietloneKwerendy = WybranaTransakcja.Kwerendy.ToObservableCollection();
            }
        }

        public ICommand DodajTransakcje
        {
            get
            {
                return new RelayCommand(
                    execute: () => DodajTransakcjeExecute(),
                    canExecute: () => CanDodajTransakcjeExecute()
                    );
            }
        }

        public bool CanDodajTransakcjeExecute()
        {
            return true;
        }

        public void DodajTransakcjeExecute()
        {
            // A new transaction gets an Id from a GUID in N format, which is 32 hex digits without
            // hyphens, uppercased, e.g. 3F2504E04F8941D39A0C0305E82C3301, plus the placeholder
            // name "nowa...".
            var dodawana = new TransakcjaDoWykonania();

            dodawana.Id = Guid.NewGuid().ToString("N").ToUpper();
            dodawana.Nazwa = "nowa...";

            WyswietloneTransakcje.Add(dodawana);
        }

        public ICommand UsunTransakcje
        {
            get
            {
                return new RelayCommand(
                    execute: () => UsunTransakcjeExecute(),
                    canExecute: () => CanUsunTransakcjeExecute()
                    );
            }
        }

        public bool CanUsunTransakcjeExecute()
        {
            return WybranaTransakcja != null;
        }

        public void UsunTransakcjeExecute()
        {
            // ObservableCollection.Remove does nothing when the item is not in the list, for
            // example when it was already removed.
            WyswietloneTransakcje.Remove(WybranaTransakcja);
        }

        public ICommand DodajKwerende
        {
            get
            {
                return new RelayCommand(
                    execute: () => DodajKwerendeExecute(),
                    canExecute: () => CanDodajKwerendeExecute()
                    );
            }
        }

        public bool CanDodajKwerendeExecute()
        {
            return WybranaTransakcja != null;
        }

        public void DodajKwerendeExecute()
        {
            // Queries are created the same way as transactions but added to the selected
            // transaction's Kwerendy. The shown list is then rebuilt from Kwerendy so the new
            // query appears. CanDodajKwerendeExecute requires a selected transaction.
            var dodawana = new KwerendaDoWykonania();

            dodawana.Id = Guid.NewGuid().ToString("N").ToUpper();
            dodawana.Nazwa = "nowa...";

            WybranaTransakcja.Kwerendy.Add(dodawana);

            WyswietloneKwerendy = WybranaTransakcja.Kwerendy.ToObservableCollection();
        }

        public ICommand UsunKwerende
        {
            get
            {
                return new RelayCommand(
                    execute: () => UsunKwerendeExecute(),
                    canExecute: () => CanUsunKwerendeExecute()
                    );
            }
        }

        public bool CanUsunKwerendeExecute()
        {
            return WybranaTransakcja != null && WybranaKwerenda != null;
        }

        public void UsunKwerendeExecute()
        {
            // Removal also works on Kwerendy first and then rebuilds WyswietloneKwerendy from it,
            // so the model and the display stay in step.
            WybranaTransakcja.Kwerendy.Remove(WybranaKwerenda);

            WyswietloneKwerendy = WybranaTransakcja.Kwerendy.ToObservableCollection();
        }

        /// <summary>
        /// No validation happens before saving, and the override always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
