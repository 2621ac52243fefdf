/*
 * View model for a Schenker shipment form. It copies the list's parcels, ADR entries and
 * references into observable collections that the form edits, and writes them back to the
 * ListSchenker only in Zatwierdzone. The constructor also fills the product types and packaging
 * choices for the list's export method, the reference types from the enum, and the
 * selected-services text. Base-class hooks are overridden so that shared form logic can add,
 * remove, duplicate and total parcels through WyswietlonePaczki, with WybranaPaczka as the parcel
 * that selection-based operations act on.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.SCHENKER.KONWERTERY;
using PaczkaSchenker = DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.PaczkaSchenker;
using RelayCommand = DorvaTor.View.COMMON.RelayCommand;

namespace DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEWMODEL
{
	public class FormularzListuSchenkerViewModel : FormularzListuViewModelBase
	{
		private readonly MapowanieRodzajuOpakowaniaService _mapowaniaRodzajuPaczek;
		private ObservableCollection<TypProduktuSchenker> dostepneTypyProduktu;
		private ObservableCollection<OpakowanieSchenker> dostepneOpakowania;
		private ListSchenker wyswietlonyList;
		private string listaWybranychUslug;
		private ObservableCollection<PaczkaSchenker> wyswietlonePaczki;
		private PaczkaSchenker wybranaPaczka;
		private ObservableCollection<AdrSchenker> wyswietloneAdr;
		private AdrSchenker wybranyAdr;
		private ObservableCollection<TypReferencjiSchenker> dostepneTypyReferencji;
		private ObservableCollection<ReferencjaSchenker> wyswietloneReferencje;
		private ReferencjaSchenker wybranaReferencja;

		public FormularzListuSchenkerViewModel(ListSchenker list,string komunikaty,bool czyTrybPodgladu,IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,List<OpakowanieSchenker> dostepneOpakowania, IWyborOpakowan wyborOpakowania, IFunkcjeWWersjachFormularzListu funkcjeProgramu, IBazaUstawien bazaUstawien, MapowanieRodzajuOpakowaniaService mapowaniaRodzajuPaczek)
			: base(stan, true, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowania, funkcjeProgramu, bazaUstawien)
		{
			WyswietlonyList = list;
			_mapowaniaRodzajuPaczek = mapowaniaRodzajuPaczek;

			// Each editable collection starts as a copy of the list's data, and its first item is
			// preselected when there is one. Edits stay in these copies until Zatwierdzone assigns
			// them back.
			WyswietlonePaczki = WyswietlonyList.Paczki.ToObservableCollection();
			if(WyswietlonePaczki.Any())
				WybranaPaczka = WyswietlonePaczki.FirstOrDefault();

			WyswietloneAdr = WyswietlonyList.Adr.ToObservableCollection();
			if(WyswietloneAdr.Any())
				WybranyAdr = WyswietloneAdr.FirstOrDefault();

			WyswietloneReferencje = WyswietlonyList.Referencje.ToObservableCollection();
			if (WyswietloneReferencje.Any())
				WybranaReferencja = WyswietloneReferencje.FirstOrDefault();

			DostepneTypyProduktu = TypyProduktowSchenkerHelper.Get(WyswietlonyList.MetodaEksportu).ToObservableCollection();
			// The dictionary is built from the constructor argument dostepneOpakowania, which
			// shadows the field of that name, and is then narrowed to the list's export method.
			SlownikOpakowanSchenker slownik = new SlownikOpakowanSchenker(dostepneOpakowania);
				DostepneOpakowania = slownik.GetDlaMetody(WyswietlonyList.MetodaEksportu).ToObservableCollection();

			DostepneTypyReferencji = EnumExtension.GetObservableCollection<TypReferencjiSchenker>();

			OdswiezListeUlsug();
		}

		public ObservableCollection<TypProduktuSchenker> DostepneTypyProduktu { get => dostepneTypyProduktu; 
			set { if (Equals(dostepneTypyProduktu, value)) return; dostepneTypyProduktu = value; OnPropertyChanged(nameof(DostepneTypyProduktu)); } }

		public ObservableCollection<OpakowanieSchenker> DostepneOpakowania { get => dostepneOpakowania; 
			set { if (Equals(dostepneOpakowania, value)) return; dostepneOpakowania = value; OnPropertyChanged(nameof(DostepneOpakowania)); } }

		public ListSchenker WyswietlonyList { get => wyswietlonyList; 
			// Replacing the list also raises a change notification for WyszukajOdbiorce, whose
			// getter builds a new RelayCommand on every read.
			set { if (Equals(wyswietlonyList, value)) return; wyswietlonyList = value; OnPropertyChanged(nameof(WyszukajOdbiorce)); OnPropertyChanged(nameof(WyswietlonyList)); } }

		public string ListaWybranychUslug
		{
			get => listaWybranychUslug;
			set { if (string.Equals(listaWybranychUslug, value)) return;listaWybranychUslug = value; OnPropertyChanged(nameof(ListaWybranychUslug)); }
		}

		public ObservableCollection<PaczkaSchenker> WyswietlonePaczki { get => wyswietlonePaczki; 
			set { if (Equals(wyswietlonePaczki, value)) return; wyswietlonePaczki = value; OnPropertyChanged(nameof(WyswietlonePaczki)); } }

		public PaczkaSchenker WybranaPaczka { get => wybranaPaczka; 
			set { if (Equals(wybranaPaczka, value)) return; wybranaPaczka = value; OnPropertyChanged(nameof(WybranaPaczka));  } }

		public ObservableCollection<AdrSchenker> WyswietloneAdr { get => wyswietloneAdr; 
			set { if (Equals(wyswietloneAdr, value)) return; wyswietloneAdr = value; OnPropertyChanged(nameof(WyswietloneAdr)); } }

		public AdrSchenker WybranyAdr { get => wybranyAdr; 
			set { if (Equals(wybranyAdr, value)) return; wybranyAdr = value; OnPropertyChanged(nameof(WybranyAdr)); } }

		public ObservableCollection<TypReferencjiSchenker> DostepneTypyReferencji { get => dostepneTypyReferencji; 
			set {if (Equals(dostepneTypyReferencji, value)) return; dostepneTypyReferencji = value; OnPropertyChanged(nameof(DostepneTypyReferencji)); } }

		public ObservableCollection<ReferencjaSchenker> WyswietloneReferencje { get => wyswietloneReferencje; 
			set {if (Equals(wyswietloneReferencje, value)) return; wyswietloneReferencje = value; OnPropertyChanged(nameof(WyswietloneReferencje)); } }

		public ReferencjaSchenker WybranaReferencja { get => wybranaReferencja; 
			set { if (Equals(wybranaReferencja, value)) return; wybranaReferencja = value; OnPropertyChanged(nameof(WybranaReferencja)); } }

		public ICommand WyszukajOdbiorce => new RelayCommand(WyszukajOdbiorceExecute, () => true);
		public void WyszukajOdbiorceExecute()
		{
			// A null result leaves the current Odbiorca unchanged; only a found contractor
			// replaces it.
			KontrahentSchenker? odbiorca = WyszukajOdbiorceWZrodle();
			if (odbiorca != null)
				WyswietlonyList.Odbiorca = odbiorca;
		}

		private KontrahentSchenker? WyszukajOdbiorceWZrodle()
		{
			object? kontrahent = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);

			if (kontrahent == null)
				return null;

			// The base search returns object, so a result of any other type would make this direct
			// cast throw InvalidCastException.
			return (KontrahentSchenker) kontrahent;
		}	
		
		protected override void UsunWszystkiePaczki()
		{
			WyswietlonePaczki.Clear();
		}

		protected override void UsunOstatniaPaczke()
		{
			if(WyswietlonePaczki.Any())
				WyswietlonePaczki.RemoveAt(WyswietlonePaczki.Count - 1);
		}

		protected override void UsunWybranaPaczke()
		{
			// Remove returns false and changes nothing when WybranaPaczka is null or not in the
			// collection.
			WyswietlonePaczki.Remove(WybranaPaczka);
		}
		
		protected override void DodajPaczkeZOpakowania(List<Opakowanie>? opakowania)
		{
			if (opakowania == null || !opakowania.Any())
				return;

			foreach (var opakowanie in opakowania)
			{
				// The default packaging depends only on the list's TypProduktu, so it is the same
				// for every item. Each Opakowanie becomes one new PaczkaSchenker appended at the
				// end.
				string domyslneOpakowanie = DomyslneOpakowanieHelper.GetDlaProduktu(WyswietlonyList.TypProduktu);

				PaczkaSchenker konwertowanaPaczka = PaczkaSchenkerKonwerter.Konwertuj(opakowanie,domyslneOpakowanie,_mapowaniaRodzajuPaczek);
				WyswietlonePaczki.Add(konwertowanaPaczka);
			}
		}

		protected override bool SprawdzCzyWybranoPodpaczke()
		{
			return WybranaPaczka != null;
		}

		protected override int GetLiczbaPaczek()
		{
			// Both this method and the weight total return 0 when WyswietlonePaczki is null. The
			// weight is the plain sum of each parcel's Waga; for example, parcels of 2.5 and 4 kg
			// give 6.5.
			return WyswietlonePaczki?.Count ?? 0;
		}

		protected override decimal GetWagaPaczekWKg()
		{
			return  WyswietlonePaczki?.Sum(x => x.Waga) ?? 0;
		}

		protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
		{
			// A dictionary weight of 0 or less keeps the parcel's current weight, while the three
			// dimensions are overwritten even with zero. WybranaPaczka must be non-null here.
			if(wartosc.Waga > 0)
				WybranaPaczka.Waga = wartosc.Waga;
			
			WybranaPaczka.Dlugosc = wartosc.Dlugosc;
			WybranaPaczka.Szerokosc = wartosc.Szerokosc;
			WybranaPaczka.Wysokosc = wartosc.Wysokosc;
		}

		protected override void DuplikujWybranaPodpaczke()
		{
			// The clone is appended at the end and does not become the selected parcel.
			// WybranaPaczka must be non-null.
			var podpaczka = WybranaPaczka.KlonujSerializujac();
			WyswietlonePaczki.Add(podpaczka);
		}

		protected override bool CzyMoznaZatwierdzic()
		{
			// No Schenker-specific check blocks confirmation.
			return true;
		}

		protected override void Zatwierdzone()
		{
			// ToList creates new lists, so edits made in the form's collections after confirmation
			// do not reach the list's properties.
			WyswietlonyList.Paczki = WyswietlonePaczki.ToList();
			WyswietlonyList.Adr = WyswietloneAdr.ToList();
			WyswietlonyList.Referencje = WyswietloneReferencje.ToList();

		}

		public void OdswiezListeUlsug()
		{
			// ListaWybranychUslug is computed only here, so code that changes
			// WyswietlonyList.Uslugi must call this again to refresh the text.
			ListaWybranychUslug = WybraneUslugiHelper.GetLista(WyswietlonyList.Uslugi);
		}

	}
}
