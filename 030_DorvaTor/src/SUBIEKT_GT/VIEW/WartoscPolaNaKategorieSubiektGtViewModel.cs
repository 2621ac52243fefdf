/*
 * Edits the mappings from entries of a custom dictionary field to Subiekt GT document categories.
 * The constructor copies each given mapping into Mapowania and wraps the available entries and
 * categories, with a null list becoming an empty one. The user picks an entry and a category, then
 * adds a mapping; at most one mapping per entry is allowed. The selected mapping can be removed.
 * Nothing is written back to the caller's list, which stays untouched until the caller takes
 * Mapowania.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Settings dialog mapping entries of a custom dictionary field to document categories. It
    /// edits copies of the given mappings; the caller reads Mapowania back when CzyZapisany.
    /// </summary>
    public class WartoscPolaNaKategorieSubiektGtViewModel : UstawieniaViewModelBase
    {
        private readonly IMessageBoxService _messageService;

        public WartoscPolaNaKategorieSubiektGtViewModel(List<WartoscPolaNaKategorieSubiektGt> mapowania, List<RekordSlownikaSubiektGT> rekordySlownika,
            List<KategoriaSubiektGt> kategorie, IMessageBoxService messageService)
        {
            _messageService = messageService;
            // Each mapping is copied field by field, so adding, removing or changing entries here
            // leaves the caller's list unchanged if the dialog is cancelled.
            Mapowania = (mapowania ?? new List<WartoscPolaNaKategorieSubiektGt>())
                .Select(x => new WartoscPolaNaKategorieSubiektGt { IdWartosci = x.IdWartosci, Wartosc = x.Wartosc, Kategoria = x.Kategoria })
                .ToObservableCollection();
            DostepneWartosci = (rekordySlownika ?? new List<RekordSlownikaSubiektGT>()).ToObservableCollection();
            DostepneKategorie = (kategorie ?? new List<KategoriaSubiektGt>()).ToObservableCollection();
        }

        public ObservableCollection<WartoscPolaNaKategorieSubiektGt> Mapowania { get; }
        public ObservableCollection<RekordSlownikaSubiektGT> DostepneWartosci { get; }
        public ObservableCollection<KategoriaSubiektGt> DostepneKategorie { get; }

        /// <summary>
        /// Set from the list's selection; the setter notifies only on an actual change, compared
        /// with Equals.
        /// </summary>
        private WartoscPolaNaKategorieSubiektGt _wybraneMapowanie;
        public WartoscPolaNaKategorieSubiektGt WybraneMapowanie
        {
            get => _wybraneMapowanie;
            set { if (Equals(_wybraneMapowanie, value)) return; _wybraneMapowanie = value; OnPropertyChanged(nameof(WybraneMapowanie)); }
        }

        private RekordSlownikaSubiektGT _wybranaWartosc;
        public RekordSlownikaSubiektGT WybranaWartosc
        {
            get => _wybranaWartosc;
            set { if (Equals(_wybranaWartosc, value)) return; _wybranaWartosc = value; OnPropertyChanged(nameof(WybranaWartosc)); }
        }

        private KategoriaSubiektGt _wybranaKategoria;
        public KategoriaSubiektGt WybranaKategoria
        {
            get => _wybranaKategoria;
            set { if (Equals(_wybranaKategoria, value)) return; _wybranaKategoria = value; OnPropertyChanged(nameof(WybranaKategoria)); }
        }

        /// <summary>
        /// A new command is built on every get; it can run only when both a dictionary entry and a
        /// category are selected.
        /// </summary>
        public ICommand DodajMapowanie => new RelayCommand(DodajMapowanieExecute, () => WybranaWartosc != null && WybranaKategoria != null);

        /// <summary>
        /// One mapping per dictionary entry: a second one for the same entry is refused.
        /// </summary>
        public void DodajMapowanieExecute()
        {
            // Relies on WybranaWartosc being set, which the command's can-execute ensures.
            // Duplicates are found by comparing IdWartosci with the entry's ID; for example, with
            // a mapping for ID 5 already listed, picking entry 5 again shows the message and adds
            // nothing.
            if (Mapowania.Any(x => x.IdWartosci == WybranaWartosc.ID))
            {
                _messageService?.Show("Dla wybranej wartości istnieje już mapowanie", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Stores the entry's ID for matching and its Wartosc text alongside it, together with
            // the chosen category.
            Mapowania.Add(new WartoscPolaNaKategorieSubiektGt { IdWartosci = WybranaWartosc.ID, Wartosc = WybranaWartosc.Wartosc, Kategoria = WybranaKategoria });
        }

        public ICommand UsunMapowanie => new RelayCommand(UsunMapowanieExecute, () => WybraneMapowanie != null);

        public void UsunMapowanieExecute()
        {
            // Checked again because the method is public and can be called without going through
            // the command.
            if (WybraneMapowanie != null)
                Mapowania.Remove(WybraneMapowanie);
        }

        /// <summary>
        /// Returns true with no checks; duplicates are already refused when adding, and the result
        /// stays in Mapowania for the caller.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
