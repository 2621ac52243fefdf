/*
 * View model for editing one GLS shipment, built on FormularzListuViewModelBase, with overrides
 * that add, remove, duplicate and weigh sub-parcels. Sub-parcels are edited in an
 * ObservableCollection copied from the list at construction. Additions and removals reach
 * ListGls.Podpaczki only when Zatwierdzone writes the collection back. Commands swap sender and
 * recipient on the model and fill the recipient from a contractor search.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.Model.PRZEWOZNIK.GLS.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL
{
    public class FormularzListuGlsViewModel : FormularzListuViewModelBase
    {
        #region Pola

        private ListGls _list;
        private ObservableCollection<PodpaczkaGls> _podpaczki;
        private PodpaczkaGls _wybranaPodpaczka;

        #endregion
        public FormularzListuGlsViewModel(ListGls list, string komunikaty, bool czyEdycja,
            IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService winndowService,
            IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
             IWyborOpakowan wyborOpakowania, IFunkcjeWWersjachFormularzListu funkcjeProgramu, IBazaUstawien bazaUstawien) :
            base(stan,czyEdycja, komunikaty, paczki, winndowService, messageService, wyszukiwarkaKontrahentow,wyborOpakowania,funkcjeProgramu,bazaUstawien)
        {
            List = list;
            // This is a new collection holding the list's sub-parcels. The change handler is
            // attached only to this instance, so a collection later assigned through the Podpaczki
            // setter would not be subscribed.
            Podpaczki = new ObservableCollection<PodpaczkaGls>(list.Podpaczki);
            Podpaczki.CollectionChanged += ZaktualizowanaKolekcjaPaczek;
        }

        #region Widok Właściwości

        public ListGls List
        {
            get { return _list; }
            set
            {
                // The command properties build a new RelayCommand on every read. Notifying them
                // makes bound controls fetch commands again for the new list.
                if (Equals(_list, value)) return;
                _list = value;

                Powiadom(nameof(ZamienOdbiorceZNadawca));
                Powiadom(nameof(WyszukajOdbiorce));
                Powiadom(nameof(List));
            }
        }

        public ObservableCollection<PodpaczkaGls> Podpaczki
        {
            get { return _podpaczki; }
            set
            {
                if (Equals(_podpaczki, value)) return;
                _podpaczki = value;

                Powiadom(nameof(Podpaczki));
            }
        }

        public PodpaczkaGls WybranaPodpaczka
        {
            get { return _wybranaPodpaczka; }
            set
            {
                if (Equals(_wybranaPodpaczka, value)) return;
                _wybranaPodpaczka = value;

                Powiadom(nameof(WybranaPodpaczka));
            }
        }

        public ICommand ZamienOdbiorceZNadawca
        {
            get { return new RelayCommand(ZamienOdbiorceZNadawcaExecute, () => true); }
        }

        public void ZamienOdbiorceZNadawcaExecute()
        {
            List.ZamienOdbiorceZNadawca();
        }

        #endregion

        #region Implementacja PRZEWOZNIK.COMON.FormularzListuViewModelBase

        protected override void UsunWszystkiePaczki()
        {
            Podpaczki.Clear();
        }

        protected override void UsunOstatniaPaczke()
        {
            // The guard keeps RemoveAt from throwing on an empty collection. With 3 sub-parcels it
            // removes index 2.
            if (Podpaczki.Any())
                Podpaczki.RemoveAt(Podpaczki.Count - 1);
        }

        protected override void UsunWybranaPaczke()
        {
            // With no selection, Remove receives null, finds no match and leaves the collection
            // unchanged.
            Podpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            // A null or empty list returns early. Otherwise each Opakowanie becomes one
            // sub-parcel, so two packages add two rows.
            if (!(opakowania?.Any() ?? false))
                return;

            foreach (var opakowanie in opakowania)
            {
                var paczka = PaczkaGlsKonwerter.Konwertuj(opakowanie);
                Podpaczki.Add(paczka);
            }
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            // Confirmation is always allowed; no GLS-specific check is made here.
            return true;
        }

        protected override void Zatwierdzone()
        {
            // A snapshot list is written back to the model, so later changes to Podpaczki do not
            // reach it unless this runs again.
            List.Podpaczki = Podpaczki.ToList();
            CzyPominiety = false;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Sums Waga over all sub-parcels, e.g. 1.5 + 2.25 gives 3.75. A null or empty
            // collection gives 0.
            return Podpaczki?.Sum(x => x.Waga) ?? 0;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // A null WybranaPodpaczka throws here; SprawdzCzyWybranoPodpaczke reports whether a
            // sub-parcel is selected.
            WybranaPodpaczka.Waga = wartosc.Waga;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            return (Podpaczki?.Count ?? 0);
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Only Waga and Referencja are copied into the new sub-parcel, which is appended at
            // the end.
            var nowaPodpaczka = new PodpaczkaGls()
            {
                Waga = WybranaPodpaczka.Waga,
                Referencja = WybranaPodpaczka.Referencja,
            };
            Podpaczki.Add(nowaPodpaczka);
        }

        public ICommand WyszukajOdbiorce
        {
            get { return new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute); }
        }

        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // The search is scoped by the list's MetodaEksportu. A null result leaves the
            // recipient unchanged. A non-null result is cast to AdresZKontaktemGls, so a result of
            // any other type throws InvalidCastException.
            var wyszukanyOdbiorca =
            WyszukajKontrahenta(List.MetodaEksportu);

            if (wyszukanyOdbiorca != null)
            {
                var odbiorca = (AdresZKontaktemGls)wyszukanyOdbiorca;
                List.AdresOdbiorcy = odbiorca;
            }
        }

        #endregion
    }

}
