/*
 * Edits one ListWza in a form, using working collections for its packages, delivery service and
 * extra services, and writes them back only on confirmation. The constructor copies the list's
 * packages, picks the service whose IdUslugi matches the list, and derives the offered and chosen
 * extra services from it. The ZmianaUslugi command reconciles the chosen extras whenever the
 * service changes, warning about any that drop out. The base-class overrides add, remove,
 * duplicate and overwrite entries in WyswietlonePaczki. Zatwierdzone copies packages, service and
 * extra-service names into the list and clears CzyPominiety.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.KONWERTERY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL
{
	public class FormularzListuWzaViewModel : FormularzListuViewModelBase
	{
		private readonly MapowanieRodzajuOpakowaniaService _mapowaniaRodzajowPaczek;

		private bool czyNoweAPI;

		private ListWza wyswietlonyList;

		private System.Collections.ObjectModel.ObservableCollection<TypPaczkiWza> dostepneTypyPaczki;

		private System.Collections.ObjectModel.ObservableCollection<PaczkaWza> wyswietlonePaczki;

		private PaczkaWza wybranaPaczka;

		private System.Collections.ObjectModel.ObservableCollection<UslugaDostawyWza> dostepneUslugi;

		private UslugaDostawyWza wybranaUsluga;

		private System.Collections.ObjectModel.ObservableCollection<DostepnaUslugaDodatkowaWza> dostepneUslugiDodatkowe;

		private System.Collections.ObjectModel.ObservableCollection<DostepnaUslugaDodatkowaWza> wybraneUslugiDodatkowe;

		private bool czyPokazacUslugiDodatkowe;

		public bool CzyNoweAPI
		{
			get
			{
				return czyNoweAPI;
			}
			set
			{
				if (!object.Equals(czyNoweAPI, value))
				{
					czyNoweAPI = value;
					this.OnPropertyChanged(nameof(CzyNoweAPI));
				}
			}
		}

		public ListWza WyswietlonyList
		{
			get
			{
				return wyswietlonyList;
			}
			set
			{
				if (!object.Equals(wyswietlonyList, value))
				{
					wyswietlonyList = value;
					// The two command properties build a fresh RelayCommand on every read, so
					// raising their names makes bindings fetch new command objects tied to the new
					// list.
					this.OnPropertyChanged(nameof(WyszukajOdbiorce));
					this.OnPropertyChanged(nameof(ZmianaUslugi));
					this.OnPropertyChanged(nameof(WyswietlonyList));
				}
			}
		}

		public System.Collections.ObjectModel.ObservableCollection<TypPaczkiWza> DostepneTypyPaczki
		{
			get
			{
				return dostepneTypyPaczki;
			}
			set
			{
				if (!object.Equals(dostepneTypyPaczki, value))
				{
					dostepneTypyPaczki = value;
					this.OnPropertyChanged(nameof(DostepneTypyPaczki));
				}
			}
		}

		public System.Collections.ObjectModel.ObservableCollection<PaczkaWza> WyswietlonePaczki
		{
			get
			{
				return wyswietlonePaczki;
			}
			set
			{
				if (!object.Equals(wyswietlonePaczki, value))
				{
					wyswietlonePaczki = value;
					this.OnPropertyChanged(nameof(WyswietlonePaczki));
				}
			}
		}

		public PaczkaWza WybranaPaczka
		{
			get
			{
				return wybranaPaczka;
			}
			set
			{
				if (!object.Equals(wybranaPaczka, value))
				{
					wybranaPaczka = value;
					this.OnPropertyChanged(nameof(WybranaPaczka));
				}
			}
		}

		public System.Collections.ObjectModel.ObservableCollection<UslugaDostawyWza> DostepneUslugi
		{
			get
			{
				return dostepneUslugi;
			}
			set
			{
				if (!object.Equals(dostepneUslugi, value))
				{
					dostepneUslugi = value;
					this.OnPropertyChanged(nameof(DostepneUslugi));
				}
			}
		}

		/// <summary>
		/// Setting the service does not reconcile the extra services itself; that happens only when
		/// ZmianaUslugi executes.
		/// </summary>
		public UslugaDostawyWza WybranaUsluga
		{
			get
			{
				return wybranaUsluga;
			}
			set
			{
				if (!object.Equals(wybranaUsluga, value))
				{
					wybranaUsluga = value;
					this.OnPropertyChanged(nameof(ZmianaUslugi));
					this.OnPropertyChanged(nameof(WybranaUsluga));
				}
			}
		}

		public System.Collections.ObjectModel.ObservableCollection<DostepnaUslugaDodatkowaWza> DostepneUslugiDodatkowe
		{
			get
			{
				return dostepneUslugiDodatkowe;
			}
			set
			{
				if (!object.Equals(dostepneUslugiDodatkowe, value))
				{
					dostepneUslugiDodatkowe = value;
					this.OnPropertyChanged(nameof(ZmianaUslugi));
					this.OnPropertyChanged(nameof(DostepneUslugiDodatkowe));
				}
			}
		}

		public System.Collections.ObjectModel.ObservableCollection<DostepnaUslugaDodatkowaWza> WybraneUslugiDodatkowe
		{
			get
			{
				return wybraneUslugiDodatkowe;
			}
			set
			{
				if (!object.Equals(wybraneUslugiDodatkowe, value))
				{
					wybraneUslugiDodatkowe = value;
					this.OnPropertyChanged(nameof(ZmianaUslugi));
					this.OnPropertyChanged(nameof(WybraneUslugiDodatkowe));
				}
			}
		}

		public bool CzyPokazacUslugiDodatkowe
		{
			get
			{
				return czyPokazacUslugiDodatkowe;
			}
			set
			{
				if (czyPokazacUslugiDodatkowe != value)
				{
					czyPokazacUslugiDodatkowe = value;
					this.OnPropertyChanged(nameof(CzyPokazacUslugiDodatkowe));
				}
			}
		}

		/// <summary>
		/// A new command object is created on each get, and it can always execute.
		/// </summary>
		public ICommand WyszukajOdbiorce => new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute);

		public ICommand ZmianaUslugi => new RelayCommand(ZmianaUslugiExecute, () => true);

		private readonly IMessageBoxService MESSAGE_SERVICE;

		public FormularzListuWzaViewModel(ListWza list, bool czyPodglad, string komunikaty, IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IWyborOpakowan wyborOpakowania, IFunkcjeWWersjachFormularzListu funkcjeProgramu, IBazaUstawien bazaUstawien, List<UslugaDostawyWza> dostepneUslugi, MapowanieRodzajuOpakowaniaService mapowaniaRodzajowPaczek, bool czyNoweAPI)
			: base(stan, !czyPodglad, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowania, funkcjeProgramu, bazaUstawien)
		{
			// These checks run after the base constructor has already received the same arguments;
			// wyszukiwarkaKontrahentow is not checked here.
			if (paczki == null)
			{
				throw new ArgumentNullException("paczki");
			}
			if (windowService == null)
			{
				throw new ArgumentNullException("windowService");
			}
			if (messageService == null)
			{
				throw new ArgumentNullException("messageService");
			}
			MESSAGE_SERVICE = messageService;
			if (wyborOpakowania == null)
			{
				throw new ArgumentNullException("wyborOpakowania");
			}
			if (funkcjeProgramu == null)
			{
				throw new ArgumentNullException("funkcjeProgramu");
			}
			if (bazaUstawien == null)
			{
				throw new ArgumentNullException("bazaUstawien");
			}
			if (dostepneUslugi == null)
			{
				throw new ArgumentNullException("dostepneUslugi");
			}
			// The form counts as skipped until Zatwierdzone sets this to false.
			base.CzyPominiety = true;
			WyswietlonyList = list ?? throw new ArgumentNullException("list");
			_mapowaniaRodzajowPaczek = mapowaniaRodzajowPaczek ?? throw new ArgumentNullException("mapowaniaRodzajowPaczek");
			WyswietlonePaczki = list.Paczki.ToObservableCollection();
			// The handler is attached after the collection is assigned, so it fires only for later
			// adds and removals.
			WyswietlonePaczki.CollectionChanged += ZaktualizowanaKolekcjaPaczek;
			// This is null when the list has no packages.
			WybranaPaczka = WyswietlonePaczki.FirstOrDefault();
			DostepneTypyPaczki = EnumExtension.GetObservableCollection<TypPaczkiWza>();
			DostepneUslugi = dostepneUslugi.ToObservableCollection();
			// If no offered service has the list's IdUslugi, this stays null, the extra-service
			// collections start empty, and CzyMoznaZatwierdzic refuses to confirm.
			WybranaUsluga = dostepneUslugi.FirstOrDefault((UslugaDostawyWza x) => x.IdUslugi == WyswietlonyList.IdUslugi);
			DostepneUslugiDodatkowe = ((WybranaUsluga != null) ? WybranaUsluga.UslugiDodatkowe.ToObservableCollection() : new System.Collections.ObjectModel.ObservableCollection<DostepnaUslugaDodatkowaWza>());
			// Chosen extras are matched by name against the list's stored names. For example, if
			// the service offers A, B and C and the list holds B and D, only B is chosen and D is
			// dropped without a message.
			WybraneUslugiDodatkowe = DostepneUslugiDodatkowe.Where((DostepnaUslugaDodatkowaWza x) => list.UslugiDodatkowe.Contains(x.Nazwa)).ToList().ToObservableCollection();
			CzyPokazacUslugiDodatkowe = DostepneUslugiDodatkowe.Any();
			CzyNoweAPI = czyNoweAPI;
		}

		private bool CanWyszukajOdbiorceExecute()
		{
			return true;
		}

		private void WyszukajOdbiorceExecute()
		{
			object znaleziony = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
			if (znaleziony != null)
			{
				KontrahentWza kontrahentWza = (KontrahentWza)znaleziony;
				WyswietlonyList.Odbiorca = (kontrahentWza);
			}
		}

		private void ZmianaUslugiExecute()
		{
			// A null service leaves every collection unchanged.
			if (WybranaUsluga == null)
			{
				return;
			}
			// Previously chosen extras are split by name against the new service's offer. For
			// example, if A and B were chosen and the new service offers B and C, A is lost, B is
			// kept, and C becomes available but is not chosen.
			System.Collections.Generic.List<DostepnaUslugaDodatkowaWza> utraconeUslugi = new System.Collections.Generic.List<DostepnaUslugaDodatkowaWza>();
			System.Collections.Generic.List<DostepnaUslugaDodatkowaWza> zachowaneUslugi = new System.Collections.Generic.List<DostepnaUslugaDodatkowaWza>();
			using (System.Collections.Generic.IEnumerator<DostepnaUslugaDodatkowaWza> enumerator = WybraneUslugiDodatkowe.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					DostepnaUslugaDodatkowaWza wybrana = enumerator.Current;
					if (WybranaUsluga.UslugiDodatkowe.FirstOrDefault((DostepnaUslugaDodatkowaWza x) => x.Nazwa == wybrana.Nazwa) == null)
					{
						utraconeUslugi.Add(wybrana);
					}
					else
					{
						zachowaneUslugi.Add(wybrana);
					}
				}
			}
			if (utraconeUslugi.Any())
			{
				// The lost names are joined with one per line to list them in the message.
				string arg = Laczenie.ZlaczStringi(utraconeUslugi.Select((DostepnaUslugaDodatkowaWza x) => x.Nazwa).ToList(), Environment.NewLine);
				MESSAGE_SERVICE.ShowInformation("Poniższe usługi dodatkowe nie będą dostępne  dla  '" + WybranaUsluga.NazwaUslugi + "':" + Environment.NewLine + arg, "Usługi");
			}
			// Both collections are replaced rather than edited, so their setters raise change
			// notifications.
			DostepneUslugiDodatkowe = WybranaUsluga.UslugiDodatkowe.ToObservableCollection();
			WybraneUslugiDodatkowe = zachowaneUslugi.ToObservableCollection();
			// This only warns; the cash-on-delivery amount on the list is left as it is.
			if (!WybranaUsluga.CzyPobranie && WyswietlonyList.Pobranie.Kwota.Wartosc > 0M)
			{
				MESSAGE_SERVICE.ShowInformation("W usłudze która została wybrana '" + WybranaUsluga.NazwaUslugi + "' usługa pobrania nie jest dostępna", "Usługa pobrania");
			}
			CzyPokazacUslugiDodatkowe = DostepneUslugiDodatkowe.Any();
		}

		protected override void UsunWszystkiePaczki()
		{
			WyswietlonePaczki.Clear();
		}

		protected override void UsunOstatniaPaczke()
		{
			// An empty collection is left alone instead of calling RemoveAt(-1).
			if (WyswietlonePaczki.Any())
			{
				WyswietlonePaczki.RemoveAt(WyswietlonePaczki.Count - 1);
			}
		}

		protected override void UsunWybranaPaczke()
		{
			// When WybranaPaczka is null or not in the collection, nothing is removed.
			WyswietlonePaczki.Remove(WybranaPaczka);
		}

		protected override void DodajPaczkeZOpakowania(System.Collections.Generic.List<Opakowanie> opakowania)
		{
			// A null or empty list adds nothing.
			if (opakowania == null || !opakowania.Any())
			{
				return;
			}
			foreach (Opakowanie item in opakowania)
			{
				// Each Opakowanie becomes its own package, converted with the injected type
				// mapping, and each Add raises CollectionChanged.
				PaczkaWza paczka = PaczkaWzaKonwerter.Konwertuj(item, _mapowaniaRodzajowPaczek);
				WyswietlonePaczki.Add(paczka);
			}
		}

		protected override bool SprawdzCzyWybranoPodpaczke()
		{
			return WybranaPaczka != null;
		}

		protected override int GetLiczbaPaczek()
		{
			// A null collection counts as zero packages.
			return WyswietlonePaczki?.Count ?? 0;
		}

		protected override decimal GetWagaPaczekWKg()
		{
			// The total is the sum of each package's Waga, or 0 when the collection is null.
			return WyswietlonePaczki?.Sum((PaczkaWza x) => x.Waga) ?? 0m;
		}

		/// <summary>
		/// WybranaPaczka is dereferenced without a null check, so a package must be selected before
		/// this runs.
		/// </summary>
		protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
		{
			// A weight of zero or less keeps the package's current weight, while the dimensions
			// below are always overwritten after passing through Zaokraglanie.WGoreDoCalkowitej.
			if (wartosc.Waga > 0M)
			{
				WybranaPaczka.Waga = wartosc.Waga;
			}
			WybranaPaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Dlugosc);
			WybranaPaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Szerokosc);
			WybranaPaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Wysokosc);
		}

		protected override void DuplikujWybranaPodpaczke()
		{
			// The copy is a separate object made by XML serialization, so later edits to the copy
			// do not change the original.
			PaczkaWza item = SerializacjaXml.KlonujSerializujac(WybranaPaczka);
			WyswietlonePaczki.Add(item);
		}

		protected override bool CzyMoznaZatwierdzic()
		{
			if (WybranaUsluga == null)
			{
				// The reason is placed in Komunikaty for the form to show.
				base.Komunikaty = "Nie wybrano uslugi dostawy";
				return false;
			}
			return true;
		}

		protected override void Zatwierdzone()
		{
			// The list's packages are replaced by a new List built from the working collection.
			WyswietlonyList.Paczki = WyswietlonePaczki.ToList();
			WyswietlonyList.UstawUsluge(WybranaUsluga);
			// This runs after UstawUsluge, so the list ends with exactly the chosen extra-service
			// names.
			WyswietlonyList.UslugiDodatkowe = WybraneUslugiDodatkowe.Select((DostepnaUslugaDodatkowaWza x) => x.Nazwa).ToList();
			WyswietlonyList.ResetujDoPonownegoNadania();
			// Confirmation marks the form as no longer skipped, which reverses the flag set in the
			// constructor.
			base.CzyPominiety = false;
		}
	}
}
