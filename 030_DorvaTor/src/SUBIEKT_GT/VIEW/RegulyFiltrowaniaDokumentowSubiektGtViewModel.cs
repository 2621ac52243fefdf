/*
 * The constructor copies the stored rules into an observable list and fills both pickers from the
 * enum values, preselecting the first of each. DodajRegule adds the picked type and rule as a new
 * row only when that pair is new, and UsunRegule removes the row selected in the list. Nothing is
 * written back to the caller's list, and PrzedZapisem never refuses saving.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The rules that leave documents out of the download: a document type and a rule each, added
    /// and removed in a copy of the stored list; the caller takes WyswietloneRegulyDlaDokumentow
    /// when CzyZapisany.
    /// </summary>
    public class RegulyFiltrowaniaDokumentowSubiektGtViewModel : UstawieniaViewModelBase
    {
        public RegulyFiltrowaniaDokumentowSubiektGtViewModel(List<RegulaFiltrowaniaDlaDokumentuSubiektaGt> reguly)
        {
            // The ObservableCollection constructor copies the elements into a new collection, so
            // adding or removing rows leaves the caller's list unchanged; a null list gives an
            // empty collection.
            WyswietloneRegulyDlaDokumentow = new ObservableCollection<RegulaFiltrowaniaDlaDokumentuSubiektaGt>(reguly ?? new List<RegulaFiltrowaniaDlaDokumentuSubiektaGt>());
            DostepneTypyDokumentow = EnumExtension.GetObservableCollection<TypDokumentuSubiektGT>();
            DostepneReguly = EnumExtension.GetObservableCollection<RegulaFiltrowaniaDokumentowSubiektaGt>();
            // FirstOrDefault returns the first declared enum value, so both pickers start with a
            // choice and DodajRegule can run straight away.
            WybranyTypDokumentu = DostepneTypyDokumentow.FirstOrDefault();
            WybranaRegula = DostepneReguly.FirstOrDefault();
        }

        public ObservableCollection<RegulaFiltrowaniaDlaDokumentuSubiektaGt> WyswietloneRegulyDlaDokumentow { get; }
        public ObservableCollection<TypDokumentuSubiektGT> DostepneTypyDokumentow { get; }
        public ObservableCollection<RegulaFiltrowaniaDokumentowSubiektaGt> DostepneReguly { get; }

        private TypDokumentuSubiektGT _wybranyTypDokumentu;
        /// <summary>
        /// The equality guard skips PropertyChanged when the same value is set again.
        /// </summary>
        public TypDokumentuSubiektGT WybranyTypDokumentu { get => _wybranyTypDokumentu; set { if (_wybranyTypDokumentu == value) return; _wybranyTypDokumentu = value; OnPropertyChanged(nameof(WybranyTypDokumentu)); } }

        private RegulaFiltrowaniaDokumentowSubiektaGt _wybranaRegula;
        public RegulaFiltrowaniaDokumentowSubiektaGt WybranaRegula { get => _wybranaRegula; set { if (_wybranaRegula == value) return; _wybranaRegula = value; OnPropertyChanged(nameof(WybranaRegula)); } }

        private RegulaFiltrowaniaDlaDokumentuSubiektaGt _wybranaRegulaDlaDokumentu;
        public RegulaFiltrowaniaDlaDokumentuSubiektaGt WybranaRegulaDlaDokumentu { get => _wybranaRegulaDlaDokumentu; set { if (Equals(_wybranaRegulaDlaDokumentu, value)) return; _wybranaRegulaDlaDokumentu = value; OnPropertyChanged(nameof(WybranaRegulaDlaDokumentu)); } }

        /// <summary>
        /// Adds the chosen rule for the chosen document type, unless that pair is already listed.
        /// </summary>
        public ICommand DodajRegule => new RelayCommand(() =>
        {
            // Both fields must match for a duplicate, so the same document type may carry several
            // different rules.
            if (WyswietloneRegulyDlaDokumentow.Any(x => x.TypDokumentu == WybranyTypDokumentu && x.TypReguly == WybranaRegula))
                return;
            WyswietloneRegulyDlaDokumentow.Add(new RegulaFiltrowaniaDlaDokumentuSubiektaGt() { TypDokumentu = WybranyTypDokumentu, TypReguly = WybranaRegula });
        }, () => true);

        /// <summary>
        /// The expression-bodied property builds a new RelayCommand on every read, and so does
        /// DodajRegule.
        /// </summary>
        public ICommand UsunRegule => new RelayCommand(() =>
        {
            // CanExecute keeps this from running with nothing selected; a row that is not in the
            // list is simply not removed.
            WyswietloneRegulyDlaDokumentow.Remove(WybranaRegulaDlaDokumentu);
        }, () => WybranaRegulaDlaDokumentu != null);

        /// <summary>
        /// The edited list needs no checks, so saving always goes through.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
