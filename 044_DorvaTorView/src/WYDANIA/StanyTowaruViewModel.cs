/*
 * Shows the stored stock states of goods and lets the user delete them. PobierzStany reads every
 * state from the document database and groups the states by source id. For each source it asks the
 * source aggregator once for the goods data, then attaches that data to each displayed row. A
 * state with no source id, or with a source that cannot be found, is still shown, but without
 * goods data. Both delete commands ask for confirmation, delete in the database straight away, and
 * then drop the rows from WyswietloneStany, so saving has nothing left to write.
 */
using DevExpress.Xpf.CodeView;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
namespace DorvaTor.View.WYDANIA
{
    public class StanyTowaruViewModel : UstawieniaViewModelBase
    {
        readonly IBazaDokumentowMagazynowych _bazaDokumentow;
        readonly IMessageBoxService MessageService;
        readonly AgregatZrodelDokumentowMagazynowych _AgregatZrodel;

        public StanyTowaruViewModel(IBazaDokumentowMagazynowych bazaDokumentow, IMessageBoxService messageService, AgregatZrodelDokumentowMagazynowych agregatZrodel)
        {
            _bazaDokumentow = bazaDokumentow ?? throw new ArgumentNullException(nameof(bazaDokumentow));
            MessageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _AgregatZrodel = agregatZrodel ?? throw new ArgumentNullException(nameof(agregatZrodel));

            WyswietloneStany = new ObservableCollection<WyswietlonyStanTowaruWLokalizacji>();
            WybraneStany = new ObservableCollection<WyswietlonyStanTowaruWLokalizacji>();
        }

        ObservableCollection<WyswietlonyStanTowaruWLokalizacji> _WyswietloneStany;

        /// <summary>
        /// Raising change notifications for the command properties makes bindings fetch a fresh
        /// RelayCommand, whose CanExecute is then evaluated against the new collection.
        /// </summary>
        public ObservableCollection<WyswietlonyStanTowaruWLokalizacji> WyswietloneStany { get => _WyswietloneStany; set { if (Equals(_WyswietloneStany, value)) return; _WyswietloneStany = value; RaisePropertyChanged(nameof(PobierzStany)); RaisePropertyChanged(nameof(UsunWybrane)); RaisePropertyChanged(nameof(UsunWybrany)); RaisePropertyChanged(nameof(WyswietloneStany)); } }

        ObservableCollection<WyswietlonyStanTowaruWLokalizacji> _WybraneStany;

        public ObservableCollection<WyswietlonyStanTowaruWLokalizacji> WybraneStany { get => _WybraneStany; set { if (Equals(_WybraneStany, value)) return; _WybraneStany = value; RaisePropertyChanged(nameof(UsunWybrane)); RaisePropertyChanged(nameof(WybraneStany)); } }

        WyswietlonyStanTowaruWLokalizacji _WybranyStan;

        public WyswietlonyStanTowaruWLokalizacji WybranyStan { get => _WybranyStan; set { if (Equals(_WybranyStan, value)) return; _WybranyStan = value; RaisePropertyChanged(nameof(UsunWybrany)); RaisePropertyChanged(nameof(WybranyStan)); } }

        public ICommand PobierzStany => new RelayCommand(PobierzStanyExecute, () => true);

        void PobierzStanyExecute()
        {
            // Cleared first so that running the command again replaces the rows instead of adding
            // duplicates.
            WyswietloneStany.Clear();

            List<WyswietlonyStanTowaruWLokalizacji> wyswietloneStany = new List<WyswietlonyStanTowaruWLokalizacji>();

            // Grupuję wszystkie stany po ID źródła, żeby odwołać się po jedno źródło.
            foreach (var grupa in _bazaDokumentow.PobierzStanyTowarow().GroupBy(x => x.IdZrodla))
            {
                var grupaStanow = grupa.ToList();
                // Only groups without a source id end up here; their states are shown without
                // goods data.
                if (string.IsNullOrWhiteSpace(grupa.Key))
                {
                    wyswietloneStany.AddRange(grupaStanow.Select(x => new WyswietlonyStanTowaruWLokalizacji(x)).ToList());
                    continue;
                }

                // If the aggregator returns null for this id, the states are still shown, just
                // without goods data.
                var zrodlo = _AgregatZrodel.Get(grupa.Key);

                if (zrodlo == null)
                {
                    wyswietloneStany.AddRange(grupaStanow.Select(x => new WyswietlonyStanTowaruWLokalizacji(x)).ToList());
                    continue;
                }

                // Distinct sends each product id to the source only once; for example, states for
                // products 5, 5 and 7 become the request [5, 7].
                var idTowarow = grupaStanow.Select(x => x.IdTowaruExt).Distinct().ToList();

                var towary = zrodlo.PobierzTowary(idTowarow);

                foreach (var stan in grupaStanow)
                {
                    var wyswietlonyStan = new WyswietlonyStanTowaruWLokalizacji(stan);
                    // Towar stays null when the source returned no product with this id; if it
                    // returned several, the first one wins.
                    wyswietlonyStan.Towar = towary.FirstOrDefault(x => x.DanePodstawowe.Id == stan.IdTowaruExt);

                    wyswietloneStany.Add(wyswietlonyStan);
                }
            }

            // Rows are collected in a local list first so that the bound collection is filled in
            // one step at the end.
            if (wyswietloneStany.Any())
            {
                WyswietloneStany.AddRange(wyswietloneStany);
            }
        }

        public ICommand UsunWybrane => new RelayCommand(UsunWybraneExecute, () => WybraneStany.Any());

        void UsunWybraneExecute()
        {
            // The question shows how many rows are selected, e.g. "usunąć 3 stany?" for three
            // rows.
            if (MessageService.ShowQuestion($"Czy na pewno chcesz usunąć {WybraneStany.Count()}" + " stany?") != MessageBoxResult.Yes)
            {
                return;
            }

            // The ids are copied out before WybraneStany is cleared, so the loop below can still
            // find the rows to drop.
            var idDlaUsuniecia = WybraneStany.Select(x => x.Stan.Id).ToList();

            _bazaDokumentow.UsunStanyTowarow(idDlaUsuniecia);

            WybraneStany.Clear();

            // Rows are looked up by state id in the displayed list; an id with no displayed row is
            // skipped.
            foreach (var id in idDlaUsuniecia)
            {
                var doUsuniecia = WyswietloneStany.FirstOrDefault(x => x.Stan.Id == id);
                if (doUsuniecia != null)
                {
                    WyswietloneStany.Remove(doUsuniecia);
                }
            }
        }

        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, () => WybranyStan != null);

        void UsunWybranyExecute()
        {
            if (MessageService.ShowQuestion("Czy na pewno chcesz usunąć wybrany stan?") != MessageBoxResult.Yes)
            {
                return;
            }

            // A single id is wrapped in a list so that the same bulk delete method can be used.
            _bazaDokumentow.UsunStanyTowarow(new List<long>() { WybranyStan.Stan.Id });

            WyswietloneStany.Remove(WybranyStan);
        }

        /// <summary>
        /// Always allows saving, because deletions have already been written to the database when
        /// they were confirmed.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
