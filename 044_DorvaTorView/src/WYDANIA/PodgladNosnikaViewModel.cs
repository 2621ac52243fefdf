/*
 * Loads one record by id through PobierzNosnikZZawartoscia during construction and exposes it for
 * binding, together with its documents and a per-goods settlement. The constructor validates its
 * arguments, fetches the record and wraps its documents in an observable collection. It then fills
 * RozliczenieTowarow through RozliczenieNosnikaService, passing document line items when documents
 * exist and only the record otherwise. The three bound properties raise change notifications only
 * when the new value differs by Equals.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.WYDANIA
{
    public class PodgladNosnikaViewModel : UstawieniaViewModelBase
    {
        readonly IMessageBoxService _messageService;
        readonly IWindowService _windowService;
        readonly IHistoriaNosniki _bazaNosniki;
        readonly IBazaDokumentowMagazynowych _bazaWydan;
        readonly int _idNosnika;
        NosnikZZawartoscia _daneNosnika;
        ObservableCollection<DaneDokumentu> _dokumentyZNosnika;
        ObservableCollection<RozliczenieTowaru> _rozliczenieTowarow;

        public PodgladNosnikaViewModel(IMessageBoxService messageService,
                                       IWindowService windowService,
                                       IHistoriaNosniki bazaNosniki,
                                       IBazaDokumentowMagazynowych bazaWydan,
                                       int idNosnika)
        {
            // The id must be positive. Zero or a negative value throws before any service is
            // stored or called.
            if (idNosnika <= 0)
                throw new ArgumentOutOfRangeException("idNosnika");

            _messageService = messageService ?? throw new ArgumentNullException("messageService");
            _windowService = windowService ?? throw new ArgumentNullException("windowService");
            _bazaNosniki = bazaNosniki ?? throw new ArgumentNullException("bazaNosniki");
            _bazaWydan = bazaWydan ?? throw new ArgumentNullException("bazaWydan");

            _idNosnika = idNosnika;
            DaneNosnika = _bazaNosniki.PobierzNosnikZZawartoscia(idNosnika);
            DokumentyZNosnika = DaneNosnika.Dokumenty.ToObservableCollection();
            // Both branches below replace this empty collection, so after construction
            // RozliczenieTowarow never stays at this placeholder.
            RozliczenieTowarow = new ObservableCollection<RozliczenieTowaru>();

            // With documents, every document id is gathered and their line items are fetched in
            // one call, then settled against the record. With none, Rozlicz receives the record
            // alone.
            if (DokumentyZNosnika.Any() == true)
            {
                var idDokumentow = DaneNosnika.Dokumenty.Select(x => x.Id).ToList();
                var pozycjeDokumentu = _bazaWydan.PobierzPozycjeDokumentowMagazynowych(idDokumentow);
                var rozliczenie = new RozliczenieNosnikaService().Rozlicz(DaneNosnika, pozycjeDokumentu);
                RozliczenieTowarow = rozliczenie.ToObservableCollection();
            }
            else
            {
                var rozliczenie = new RozliczenieNosnikaService().Rozlicz(DaneNosnika);
                RozliczenieTowarow = rozliczenie.ToObservableCollection();
            }
        }

        public NosnikZZawartoscia DaneNosnika
        {
            get => _daneNosnika;
            set
            {
                // An equal value returns early, so no assignment happens and no notification is
                // raised. The other two setters follow the same pattern.
                if (Equals(_daneNosnika, value))
                    return;

                _daneNosnika = value;
                OnPropertyChanged(nameof(DaneNosnika));
            }
        }

        public ObservableCollection<DaneDokumentu> DokumentyZNosnika
        {
            get => _dokumentyZNosnika;
            set
            {
                if (Equals(_dokumentyZNosnika, value))
                    return;

                _dokumentyZNosnika = value;
                OnPropertyChanged(nameof(DokumentyZNosnika));
            }
        }

        public ObservableCollection<RozliczenieTowaru> RozliczenieTowarow
        {
            get => _rozliczenieTowarow;
            set
            {
                if (Equals(_rozliczenieTowarow, value))
                    return;

                _rozliczenieTowarow = value;
                OnPropertyChanged(nameof(RozliczenieTowarow));
            }
        }

        /// <summary>
        /// Returns true unconditionally, so no check runs here before saving.
        /// </summary>
        public override bool PrzedZapisem() {
            return true;
        }
    }
}
