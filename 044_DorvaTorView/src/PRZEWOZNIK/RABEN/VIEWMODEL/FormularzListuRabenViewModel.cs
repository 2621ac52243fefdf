/*
 * View model for the Raben order form that the export loop opens for a rejected or edited order.
 * It holds the displayed order and, through the long constructor, the packaging, Incoterms and
 * goods-type dictionaries offered on the form. Its package overrides change nothing and report
 * zero packages and zero weight, and confirming is always allowed. CzyPominiety starts true in the
 * export constructor and is cleared on confirmation, and the export loop reads it after the dialog
 * closes to decide whether to send again.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System.Collections.Generic;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL
{
    public class FormularzListuRabenViewModel:FormularzListuViewModelBase
    {
        private ListRaben _wyswietlonyList;

        public FormularzListuRabenViewModel()
        {
            // Inicjalizacja has an empty body, so every constructor call to it has no effect.
            Inicjalizacja();
        }

        /// <summary>
        /// Used by the export loop. czyPodglad false means edit mode, and komunikaty holds the
        /// carrier's errors, one per line.
        /// </summary>
        public FormularzListuRabenViewModel(ListRaben list, string komunikaty, bool czyPodglad, IHistoriaSlownikPaczek paczki)
        {
            Inicjalizacja();
            WyswietlonyList = list;
            Komunikaty = komunikaty;
            CzyTrybEdycji = !czyPodglad;
            _slownikPaczek = paczki;
            // Starting as skipped means that closing the window in any way other than confirming
            // ends the retry loop.
            CzyPominiety = true;
        }

        /// <summary>
        /// The form of the export loop: the packaging kinds, Incoterms codes and goods types it offers
        /// come from the dictionaries given here.
        /// </summary>
        public FormularzListuRabenViewModel(ListRaben list, string komunikaty, bool czyPodglad, IHistoriaSlownikPaczek paczki,
            ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IWyborOpakowan wyborOpakowan, IFunkcjeWWersjachFormularzListu funkcjeProduktu,
            IBazaUstawien bazaUstawien, SlownikOpakowanRaben rodzajeOpakowan, List<WartoscSlownikaNazwaOpis> kodyIncoterm,
            List<WartoscSlownikaNazwaOpis> typyTowaru, MapowanieRodzajuOpakowaniaService mapowaniaRodzajuPaczek)
            : base(stan, !czyPodglad, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, funkcjeProduktu, bazaUstawien)
        {
            // This constructor does not set CzyPominiety itself and passes the messages and mode
            // on to the base constructor.
            Inicjalizacja();
            WyswietlonyList = list;
            RodzajeOpakowan = rodzajeOpakowan;
            KodyIncoterm = kodyIncoterm;
            TypyTowaru = typyTowaru;
            MapowaniaRodzajuPaczek = mapowaniaRodzajuPaczek;
        }

        /// <summary>
        /// The dictionaries are set only by the long constructor and stay null with the other two.
        /// </summary>
        public SlownikOpakowanRaben RodzajeOpakowan { get; }
        public List<WartoscSlownikaNazwaOpis> KodyIncoterm { get; }
        public List<WartoscSlownikaNazwaOpis> TypyTowaru { get; }
        public MapowanieRodzajuOpakowaniaService MapowaniaRodzajuPaczek { get; }

        private void Inicjalizacja()
        {           
        }

        public ListRaben WyswietlonyList
        {
            get => _wyswietlonyList;
            set
            {
                // Setting the same order again raises no change notification.
                if (Equals(_wyswietlonyList, value)) return;
                _wyswietlonyList = value;
                OnPropertyChanged(() => WyswietlonyList);
            }
        }

        protected override void UsunWszystkiePaczki()
        {
        }

        protected override void UsunOstatniaPaczke()
        {
        }

        protected override void UsunWybranaPaczke()
        {
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            // Nothing is validated here, so the form can always be confirmed.
            return true;
        }

        protected override void Zatwierdzone()
        {
            // Clearing the flag tells the export loop to send the edited order again.
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return false;
        }

        protected override int GetLiczbaPaczek()
        {
            return 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            return 0m;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
        }

        protected override void DuplikujWybranaPodpaczke()
        {
        }
    }
}
