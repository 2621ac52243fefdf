using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.KONFIGURACJA;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Where a document's parcel definitions come from (nowhere, its goods' or its own attributes,
    /// what to do for goods without one) and how they are parsed; saved in the current profile.
    /// </summary>
    public class DefinicjePaczekSubiektGtUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private readonly HistoriaPp _historia;

        public DefinicjePaczekSubiektGtUstawieniaViewModel(HistoriaPp historia, IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService)
            : base(subiekt, windowService, messageService)
        {
            _historia = historia;
            Ustawienia = historia.PobierzUstawienieAktualnegoProfilu<DefinicjePaczekSubiektGtUstawienia>(RodzajUstawienia.SubiektGtDefinicjePaczek)
                ?? new DefinicjePaczekSubiektGtUstawienia();
        }

        public DefinicjePaczekSubiektGtUstawienia Ustawienia { get; }

        /// <summary>
        /// The goods' definitions are read from the document's items, so item attributes are chosen.
        /// </summary>
        public ICommand UstawieniaCzyZTowaruAtrybuty => new RelayCommand(() => { Ustawienia.CzyZTowaruAtrybuty = KonfiguracjaAtrybutowPozycjiTekst(Ustawienia.CzyZTowaruAtrybuty); }, () => true);

        public ICommand UstawieniaCzyZDokumentuAtrybuty => new RelayCommand(() => { Ustawienia.CzyZDokumentuAtrybuty = KonfiguracjaAtrybutowTekst(Ustawienia.CzyZDokumentuAtrybuty); }, () => true);

        public ICommand UstawieniaParsowania => new RelayCommand(() =>
        {
            var viewModel = new UstawieniaParsowaniaJezykaPodpaczekViewModel(Ustawienia.UstawieniaParsowania);
            WindowService.ShowWindow(viewModel, "Parsowanie definicji paczek");
            if (viewModel.CzyZapisany)
                Ustawienia.UstawieniaParsowania = viewModel.Ustawienia;
        }, () => true);

        public override bool PrzedZapisem()
        {
            _historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtDefinicjePaczek, Serializacja.SerializeObjectToString(Ustawienia));
            return true;
        }
    }
}
