/*
 * Edits a list of address mappings, one per document type. Each mapping points its address and
 * contact entries at custom field definitions of that type. The second constructor copies the
 * given mappings into an observable collection and lists every document type value. Adding needs a
 * chosen document type and is refused when a mapping for it already exists. Removing and
 * refreshing act on the selected mapping, and refreshing rebinds its field references to
 * definitions read fresh from the injected source and refills both field lists.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
	public class KonfiguracjaMapowaniaAdresuZPolaWlasnegoViewModel : UstawieniaViewModelBase
	{
		/// <summary>
		/// Source of custom field definitions. Only the second constructor sets it, and the refresh
		/// reads it.
		/// </summary>
		private IDefinicjePolWlasnychSubiektGt _subiekt;
		/// <summary>
		/// Leaves every collection empty and the definition source unset.
		/// </summary>
		public KonfiguracjaMapowaniaAdresuZPolaWlasnegoViewModel()
		{
			Inicjalizacja();
		}

		/// <summary>
		/// The given list is copied into a new ObservableCollection, so adding and removing here
		/// does not change the caller's list.
		/// </summary>
		public KonfiguracjaMapowaniaAdresuZPolaWlasnegoViewModel(IDefinicjePolWlasnychSubiektGt subiekt, List<MapowanieAdresuZPolWlasnych> zdefiniowaneMapowania)
		{
			Inicjalizacja();
			this._subiekt = subiekt;
			var dostepneTypyDokumentow = Enum.GetValues(typeof(TypDokumentuSubiektGT))
						.Cast<TypDokumentuSubiektGT>();

			this.TypyDokumentow = new ObservableCollection<TypDokumentuSubiektGT>(dostepneTypyDokumentow);
			ZdefiniowaneMapowania = new ObservableCollection<MapowanieAdresuZPolWlasnych>(zdefiniowaneMapowania);
			if (CanOdswiezPolaWlasneExecute())
			{
				OdswiezPolaWlasneExecute();
			}
		}

		/// <summary>
		/// Gives each bound collection an empty instance before any other step, so bindings never
		/// see null.
		/// </summary>
		private void Inicjalizacja()
		{
			ZdefiniowaneMapowania = new ObservableCollection<MapowanieAdresuZPolWlasnych>();
			DostepnePolaWlasneTekstowe = new ObservableCollection<PoleWlasneSubiektGT>();
			TypyDokumentow = new ObservableCollection<TypDokumentuSubiektGT>();
		}

		#region Właściwości

		private ObservableCollection<MapowanieAdresuZPolWlasnych> _zdefiniowaneMapowania;
		public ObservableCollection<MapowanieAdresuZPolWlasnych> ZdefiniowaneMapowania
		{
			get { return _zdefiniowaneMapowania; }

			set
			{
				// Skips reassignment and notifications when the same instance is set again.
				if (object.Equals(_zdefiniowaneMapowania, value))
				{
					return;
				}

				_zdefiniowaneMapowania = value;
				// Also notifies the add and remove command properties, whose getters build a new
				// RelayCommand each time.
				Notify(() => DodajMapowanie);
				Notify(() => UsunMapowanie);
				Notify(() => ZdefiniowaneMapowania);
			}
		}

		private MapowanieAdresuZPolWlasnych _wybraneMapowanie;
		public MapowanieAdresuZPolWlasnych WybraneMapowanie
		{
			get { return _wybraneMapowanie; }

			set
			{
				if (object.Equals(_wybraneMapowanie, value))
				{
					return;
				}

				_wybraneMapowanie = value;
				// A new selection changes what the refresh and remove commands act on, so both
				// command properties are notified with it.
				Notify(() => OdswiezPolaWlasne);
				Notify(() => UsunMapowanie);
				Notify(() => WybraneMapowanie);
			}
		}

		private ObservableCollection<TypDokumentuSubiektGT> _typyDokumentow;
		public ObservableCollection<TypDokumentuSubiektGT> TypyDokumentow
		{
			get { return _typyDokumentow; }

			set
			{
				if (object.Equals(_typyDokumentow, value))
				{
					return;
				}

				_typyDokumentow = value;
				Notify(() => TypyDokumentow);
			}
		}

		private TypDokumentuSubiektGT _wybranyTypDokumentu;
		public TypDokumentuSubiektGT WybranyTypDokumentu
		{
			get { return _wybranyTypDokumentu; }

			set
			{
				if (_wybranyTypDokumentu == value)
				{
					return;
				}

				_wybranyTypDokumentu = value;
				Notify(() => DodajMapowanie);
				Notify(() => WybranyTypDokumentu);
			}
		}



		private ObservableCollection<PoleWlasneSubiektGT> _dostepnePolaWlasneTekstowe;
		public ObservableCollection<PoleWlasneSubiektGT> DostepnePolaWlasneTekstowe
		{
			get { return _dostepnePolaWlasneTekstowe; }

			set
			{
				if (object.Equals(_dostepnePolaWlasneTekstowe, value))
				{
					return;
				}

				_dostepnePolaWlasneTekstowe = value;
				Notify(() => DostepnePolaWlasneTekstowe);
			}
		}

		/// <summary>
		/// Holds text and dictionary fields together; the other list holds text fields only.
		/// </summary>
		private ObservableCollection<PoleWlasneSubiektGT> _dostepnePolaWlasneTekstoweSlownikowe;
		public ObservableCollection<PoleWlasneSubiektGT> DostepnePolaWlasneTekstoweSlownikowe
		{
			get { return _dostepnePolaWlasneTekstoweSlownikowe; }

			set
			{
				if (object.Equals(_dostepnePolaWlasneTekstoweSlownikowe, value))
				{
					return;
				}

				_dostepnePolaWlasneTekstoweSlownikowe = value;
				Notify(() => DostepnePolaWlasneTekstoweSlownikowe);
			}
		}
		#endregion

		/// <summary>
		/// Each read returns a new RelayCommand tied to the execute and can-execute methods below.
		/// </summary>
		public ICommand OdswiezPolaWlasne
		{
			get
			{
				return new RelayCommand(
					OdswiezPolaWlasneExecute,
					CanOdswiezPolaWlasneExecute);
			}
		}

		public Boolean CanOdswiezPolaWlasneExecute()
		{
			return WybraneMapowanie != null;
		}

		public void OdswiezPolaWlasneExecute()
		{
			// Asks for definitions of every field type for the selected mapping's document type,
			// then keeps only text and dictionary fields.
			var pt = _subiekt.PobierzDefinicjePolWlasnych(WybraneMapowanie.TypDokumentu, TypPolaWlasnegoSubiektGT.Dowolne)
				.Where(x => x.Typ == TypPolaWlasnegoSubiektGT.Tekstowe || x.Typ == TypPolaWlasnegoSubiektGT.Slownikowe)
				.ToList();
			// Each set reference is swapped for the fetched definition with the same Nazwa, or
			// null if none matches. For example, a NazwaFirmy pointing at a field that is no
			// longer returned becomes null, while a match makes the mapping hold the same object
			// the lists below contain.
			if (WybraneMapowanie.NazwaFirmy != null)
				WybraneMapowanie.NazwaFirmy = pt.FirstOrDefault(x=>x.Nazwa == WybraneMapowanie.NazwaFirmy.Nazwa);
			if (WybraneMapowanie.ImieNazwisko != null)
				WybraneMapowanie.ImieNazwisko = pt.FirstOrDefault(x => x.Nazwa == WybraneMapowanie.ImieNazwisko.Nazwa);
			if (WybraneMapowanie.KodKraju != null)
				WybraneMapowanie.KodKraju = pt.FirstOrDefault(x => x.Nazwa == WybraneMapowanie.KodKraju.Nazwa);
			if (WybraneMapowanie.NazwaKraju != null)
				WybraneMapowanie.NazwaKraju = pt.FirstOrDefault(x => x.Nazwa == WybraneMapowanie.NazwaKraju.Nazwa);
			if (WybraneMapowanie.KodPocztowy != null)
				WybraneMapowanie.KodPocztowy = pt.FirstOrDefault(x => x.Nazwa == WybraneMapowanie.KodPocztowy.Nazwa);
			if (WybraneMapowanie.Miejscowosc != null)
				WybraneMapowanie.Miejscowosc = pt.FirstOrDefault(x => x.Nazwa == WybraneMapowanie.Miejscowosc.Nazwa);
			if (WybraneMapowanie.Ulica != null)
				WybraneMapowanie.Ulica = pt.FirstOrDefault(x => x.Nazwa == WybraneMapowanie.Ulica.Nazwa);
			if (WybraneMapowanie.NumerDomu != null)
				WybraneMapowanie.NumerDomu = pt.FirstOrDefault(x => x.Nazwa == WybraneMapowanie.NumerDomu.Nazwa);
			if (WybraneMapowanie.NumerLokalu != null)
				WybraneMapowanie.NumerLokalu = pt.FirstOrDefault(x => x.Nazwa == WybraneMapowanie.NumerLokalu.Nazwa);
			if (WybraneMapowanie.AdresEmail != null)
				WybraneMapowanie.AdresEmail = pt.FirstOrDefault(x => x.Nazwa == WybraneMapowanie.AdresEmail.Nazwa);
			if (WybraneMapowanie.NumerTelefonu != null)
				WybraneMapowanie.NumerTelefonu = pt.FirstOrDefault(x => x.Nazwa == WybraneMapowanie.NumerTelefonu.Nazwa);
			// Built from the full filtered list, so it has both field types.
			DostepnePolaWlasneTekstoweSlownikowe = new ObservableCollection<PoleWlasneSubiektGT>(pt);
			DostepnePolaWlasneTekstowe = new ObservableCollection<PoleWlasneSubiektGT>(pt.Where(x => x.Typ == TypPolaWlasnegoSubiektGT.Tekstowe).ToList());
		}

		public ICommand DodajMapowanie
		{
			get
			{
				return new RelayCommand(
					DodajMapowanieExecute,
					CanDodajMapowanieExecute);
			}
		}

		public Boolean CanDodajMapowanieExecute()
		{
			// The enum's zero value counts as no choice, so a mapping can't be added for it.
			return WybranyTypDokumentu != default(TypDokumentuSubiektGT);
		}

		public void DodajMapowanieExecute()
		{
			// At most one mapping per document type. If one already exists for the chosen type, a
			// message box appears and nothing is added.
			if (this.ZdefiniowaneMapowania.Count(x => x.TypDokumentu == WybranyTypDokumentu) == 0)
			{
				this.ZdefiniowaneMapowania.Add(new MapowanieAdresuZPolWlasnych() { TypDokumentu = this.WybranyTypDokumentu });
			}
			else DevExpress.Xpf.Core.DXMessageBox.Show($"Istnieje już mapowanie dla typu dokumentu: {WybranyTypDokumentu.ToString()}", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
		}

		public ICommand UsunMapowanie
		{
			get
			{
				return new RelayCommand(
					UsunMapowanieExecute,
					CanUsunMapowanieExecute);
			}
		}

		public Boolean CanUsunMapowanieExecute()
		{
			// Removing needs a selected mapping.
			return WybraneMapowanie != null;
		}

		public void UsunMapowanieExecute()
		{
			// Removes by reference, the exact object chosen in WybraneMapowanie.
			this.ZdefiniowaneMapowania.Remove(this.WybraneMapowanie);
		}

		/// <summary>
		/// Does no checks and always returns true, so saving is never blocked.
		/// </summary>
		public override bool PrzedZapisem()
		{
			return true;
		}
	}
}
