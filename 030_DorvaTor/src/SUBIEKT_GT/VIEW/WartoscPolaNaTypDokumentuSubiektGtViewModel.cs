/*
 * Edits the mappings from entries of a custom dictionary field to types of fulfilling documents.
 * The constructor copies each given mapping into Mapowania and wraps the available entries and
 * types, with a null list becoming an empty one. The user picks an entry and a type, then adds a
 * mapping; at most one mapping per entry is allowed. The selected mapping can be removed. Because
 * the caller's list is never changed, cancelling leaves it as it was.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Settings dialog mapping entries of a custom dictionary field to fulfilling document types.
    /// It edits copies of the given mappings; the caller reads Mapowania back when CzyZapisany.
    /// </summary>
    public class WartoscPolaNaTypDokumentuSubiektGtViewModel : UstawieniaViewModelBase
    {
        private readonly IMessageBoxService _messageService;

        public WartoscPolaNaTypDokumentuSubiektGtViewModel(List<WartoscPolaNaTypDokumentuSubiektGt> mapowania, List<RekordSlownikaSubiektGT> rekordySlownika,
            IMessageBoxService messageService, List<TypDokumentuRealizujacegoSubiektGt> dostepneTypy)
        {
            _messageService = messageService;
            // Each mapping is copied field by field, so edits made here stay out of the caller's
            // list until the caller reads Mapowania back.
            Mapowania = (mapowania ?? new List<WartoscPolaNaTypDokumentuSubiektGt>())
                .Select(x => new WartoscPolaNaTypDokumentuSubiektGt { IdWartosci = x.IdWartosci, Wartosc = x.Wartosc, Typ = x.Typ })
                .ToObservableCollection();
            DostepneWartosci = (rekordySlownika ?? new List<RekordSlownikaSubiektGT>()).ToObservableCollection();
            DostepneTypy = (dostepneTypy ?? new List<TypDokumentuRealizujacegoSubiektGt>()).ToObservableCollection();
        }

        public ObservableCollection<WartoscPolaNaTypDokumentuSubiektGt> Mapowania { get; }
        public ObservableCollection<RekordSlownikaSubiektGT> DostepneWartosci { get; }
        public ObservableCollection<TypDokumentuRealizujacegoSubiektGt> DostepneTypy { get; }

        private WartoscPolaNaTypDokumentuSubiektGt _wybraneMapowanie;
        public WartoscPolaNaTypDokumentuSubiektGt WybraneMapowanie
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

        private TypDokumentuRealizujacegoSubiektGt _wybranyTyp;
        public TypDokumentuRealizujacegoSubiektGt WybranyTyp
        {
            get => _wybranyTyp;
            // Compared with == rather than Equals, unlike the other selections here.
            set { if (_wybranyTyp == value) return; _wybranyTyp = value; OnPropertyChanged(nameof(WybranyTyp)); }
        }

        /// <summary>
        /// Requires only a selected entry, not a type; the mapping takes whatever WybranyTyp holds
        /// when the command runs.
        /// </summary>
        public ICommand DodajMapowanie => new RelayCommand(DodajMapowanieExecute, () => WybranaWartosc != null);

        /// <summary>
        /// One mapping per dictionary entry: a second one for the same entry is refused.
        /// </summary>
        public void DodajMapowanieExecute()
        {
            // WybranaWartosc must be set, which the can-execute guarantees. The match is on
            // IdWartosci against the entry's ID; for example, if ID 7 is already mapped, choosing
            // entry 7 again shows the message and the list stays as it is.
            if (Mapowania.Any(x => x.IdWartosci == WybranaWartosc.ID))
            {
                _messageService?.Show("Dla wybranej wartości istnieje już mapowanie", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Stores the entry's ID, its Wartosc text and the current type.
            Mapowania.Add(new WartoscPolaNaTypDokumentuSubiektGt { IdWartosci = WybranaWartosc.ID, Wartosc = WybranaWartosc.Wartosc, Typ = WybranyTyp });
        }

        public ICommand UsunMapowanie => new RelayCommand(UsunMapowanieExecute, () => WybraneMapowanie != null);

        public void UsunMapowanieExecute()
        {
            // Guards direct calls to the public method that bypass the command's can-execute.
            if (WybraneMapowanie != null)
                Mapowania.Remove(WybraneMapowanie);
        }

        /// <summary>
        /// Returns true with no checks; the result stays in Mapowania for the caller.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
