/*
 * Backs the editing form for a JAS shipment list. The constructor copies the list's packages and
 * return documents into observable collections that the view edits, and Zatwierdzone writes them
 * back to the list. The base form drives package handling through the overrides here, which
 * remove, duplicate, count, weigh and overwrite packages from a package dictionary entry, acting
 * on WybranaPaczka where a single package is meant. Two commands run the base contractor search
 * with the list's export method and store the result as recipient or unloading place. Additions
 * and removals reach WyswietlonyList only when Zatwierdzone runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.Utils;
using DorvaTor.ModelSTD.UTILS;
using Object = System.Object;

namespace DorvaTor.View.PRZEWOZNIK.JAS.VIEWMODEL
{
    [Serializable]
    public class FormularzListuJasViewModel : FormularzListuViewModelBase
    {
        /// <summary>
        /// The base receives the negation of czyTrybPodgladu, so that argument is false when the
        /// form opens in preview mode. list must not be null, since its Paczki and DokumentyZwrotne
        /// are read below. A null typyPaczek, Paczki or DokumentyZwrotne each yields an empty
        /// collection instead.
        /// </summary>
        public FormularzListuJasViewModel(ListJas list, string komunikaty, bool czyTrybPodgladu, IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, List<TypPaczkiJas> typyPaczek) : base(stan, !czyTrybPodgladu, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            WyswietlonyList = list;
            DostepneTypyPaczek = typyPaczek?.ToObservableCollection()  ?? new System.Collections.ObjectModel.ObservableCollection<TypPaczkiJas>() ;
            WyswietlonePaczki = WyswietlonyList.Paczki?.ToObservableCollection()  ?? new System.Collections.ObjectModel.ObservableCollection<PaczkaJas>();

            //Typy paczki z pobranej listy muszą być powiązane z tymi pobranymi z typami dostepnymi
            foreach (var paczka in WyswietlonePaczki)
            {
                // A package whose type Id has no match among the available types ends up with a
                // null Typ, and packages with no type are left alone. Afterwards each non-null Typ
                // is the same object as one entry of DostepneTypyPaczek.
                if (paczka.Typ != null) paczka.Typ = DostepneTypyPaczek.FirstOrDefault(x => x.Id == paczka.Typ.Id);
            }

            WyswietloneDokumenty = WyswietlonyList.DokumentyZwrotne?.ToObservableCollection() ?? new System.Collections.ObjectModel.ObservableCollection<DokumentJas>();

            // The payer choices are built from the values of PlatnikJasEnum rather than read from
            // the list.
            DostepniPlatnicy = EnumExtension.GetObservableCollection<PlatnikJasEnum>();
        }
        public ListJas WyswietlonyList
        {
            get { return _WyswietlonyList; }
            set
            {
                if (Equals(_WyswietlonyList, value)) return;
                _WyswietlonyList = value;
                // The two command properties are announced along with the list, so bound controls
                // re-read those commands whenever the list is replaced.
                OnPropertyChanged("WyszukajOdbiorce");
                OnPropertyChanged("WyszukajMiejsceRozladunku");
                OnPropertyChanged("WyswietlonyList");
            }
        }
        private ListJas _WyswietlonyList;

        /// <summary>
        /// Dostępni platnicy dla JAS
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<PlatnikJasEnum> DostepniPlatnicy
        {
            get { return _DostepniPlatnicy; }
            set
            {
                if (Equals(_DostepniPlatnicy, value)) return;
                _DostepniPlatnicy = value;
                OnPropertyChanged("DostepniPlatnicy");
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<PlatnikJasEnum> _DostepniPlatnicy;

        /// <summary>
        /// Paczki listu
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<PaczkaJas> WyswietlonePaczki
        {
            get { return _Paczki; }
            set
            {
                if (Equals(_Paczki, value)) return;
                _Paczki = value;
                OnPropertyChanged("WyswietlonePaczki");
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<PaczkaJas> _Paczki;

        /// <summary>
        /// Wybrana podpaczka
        /// </summary>
        public PaczkaJas WybranaPaczka
        {
            get { return _WybranaPaczka; }
            set
            {
                if (Equals(_WybranaPaczka, value)) return;
                _WybranaPaczka = value;
                OnPropertyChanged("WybranaPaczka");
            }
        }
        private PaczkaJas _WybranaPaczka;


        /// <summary>
        /// Dostepne typy paczek jas
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<TypPaczkiJas> DostepneTypyPaczek
        {
            get { return _dostepneTypyPaczek; }
            set
            {
                if (Equals(_dostepneTypyPaczek, value)) return;
                _dostepneTypyPaczek = value;
                OnPropertyChanged("DostepneTypyPaczek");
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<TypPaczkiJas> _dostepneTypyPaczek;

        /// <summary>
        /// Dokumenty zwrotne
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<DokumentJas> WyswietloneDokumenty
        {
            get { return _WyswietloneDokumenty; }
            set
            {
                if (Equals(_WyswietloneDokumenty, value)) return;
                _WyswietloneDokumenty = value;
                OnPropertyChanged("WyswietloneDokumenty");
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<DokumentJas> _WyswietloneDokumenty;

        private DokumentJas _WybranyDokument;
        public DokumentJas WybranyDokument
        {
            get { return _WybranyDokument; }
            set
            {
                if (Equals(_WybranyDokument, value)) return;
                _WybranyDokument = value;
                OnPropertyChanged("WybranyDokument");
            }
        }


        protected override void UsunWszystkiePaczki()
        {
            // Replaces the collection rather than clearing it, and the setter raises
            // WyswietlonePaczki so bound views switch to the new empty collection. The list's own
            // Paczki keeps its packages until Zatwierdzone copies this collection back.
            WyswietlonePaczki = new System.Collections.ObjectModel.ObservableCollection<PaczkaJas>();
        }
        protected override void UsunOstatniaPaczke()
        {
            // The guard matters because RemoveAt on an empty collection throws. With three
            // packages this removes index 2.
            if(WyswietlonePaczki.Any()) WyswietlonePaczki.RemoveAt(WyswietlonePaczki.Count-1);
        }
        protected override void UsunWybranaPaczke()
        {
            // If nothing is selected, or the selection is not in the collection, Remove returns
            // false and the collection is unchanged.
            WyswietlonePaczki.Remove(WybranaPaczka);
        }
        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
        }
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }
        protected override void Zatwierdzone()
        {
            // Copies the edited collections into new lists on the list. This is the point where
            // packages and documents added or removed in the form reach WyswietlonyList.
            WyswietlonyList.Paczki = WyswietlonePaczki.ToList();
            WyswietlonyList.DokumentyZwrotne = WyswietloneDokumenty.ToList();
            CzyPominiety = false;
        }
        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPaczka!=null;
        }

        protected override int GetLiczbaPaczek()
        {
            // Returns 0 if the collection has been set to null.
            return WyswietlonePaczki?.Count ?? 0;
        }
        protected override decimal GetWagaPaczekWKg()
        {
            // Adds up the Waga of every package, so packages of 2.5 and 3 give 5.5. A null
            // collection gives 0.
            return WyswietlonePaczki?.Sum(x => x.Waga)??0;
        }
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // A dictionary entry with a weight of 0 or below leaves the package's current weight.
            // The three dimensions below are always overwritten, even with zero. Every value
            // passes through Zaokraglanie.WGoreDoCalkowitej before it is stored. WybranaPaczka
            // must be set, which is the condition SprawdzCzyWybranoPodpaczke reports.
            if (wartosc.Waga > 0)
            {
                WybranaPaczka.Waga = Zaokraglanie.WGoreDoCalkowitej(wartosc.Waga);
            }

            WybranaPaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Dlugosc);
            WybranaPaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Szerokosc);
            WybranaPaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Wysokosc);
        }
        protected override void DuplikujWybranaPodpaczke()
        {
            // The copy from KlonujSerializujac is appended at the end of the collection, and the
            // selection stays on the original package.
            var klon = WybranaPaczka.KlonujSerializujac();
            WyswietlonePaczki.Add(klon);
        }

        #region Komendy
        public ICommand WyszukajOdbiorce
        {
            // Each read builds a new RelayCommand, and execution is always allowed.
            get { return new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute); }
        }

        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // The shipment's export method governs the contractor search.
            var kontrahent = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);

            // A null result leaves the current recipient unchanged. Any other result must be a
            // KontrahentJas, or the cast throws.
            if (kontrahent != null)
            {
                WyswietlonyList.Odbiorca = (KontrahentJas)kontrahent;
            }
        }

        public ICommand WyszukajMiejsceRozladunku
        {
            get { return new RelayCommand(WyszukajMiejsceRozladunkuExecute, CanWyszukajMiejsceRozladunkuExecute); }
        }

        public bool CanWyszukajMiejsceRozladunkuExecute()
        {
            return true;
        }

        public void WyszukajMiejsceRozladunkuExecute()
        {
            // Uses the same search as WyszukajOdbiorceExecute; only the property that receives the
            // result differs.
            var kontrahent = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);

            if (kontrahent != null)
            {
                // A null result keeps the current unloading place.
                WyswietlonyList.MiejsceRozladunku = (KontrahentJas)kontrahent;
            }
        }
        #endregion
    }
}
