/*
 * View model for the settings that choose a WZA delivery service from a Subiekt nexo document. At
 * construction it loads the settings from a file. Its commands let the user pick the text
 * attribute that holds the delivery method, map text values to the available WZA services, and
 * configure processing for one mapped service. PrzedZapisem writes the settings back to the same
 * file store.
 */
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.WZA;
using DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA
{
    public class SubiektNexoDoWzaWyborUslugiUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
		private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
		private readonly List<ReferencjaUslugiDostawyWza> _dostepneUslugiWza;
		private readonly KonfiguracjaUslugiWzaSubiektNexo _konfiguracja;
        private SubiektNexoDoWzaWyborUslugiUstawienia _ustawienia;

		public SubiektNexoDoWzaWyborUslugiUstawieniaViewModel(
			ISubiektNexoDefinicjePolWlasnych subiekt,
			Model.INTERFEJSY.IWindowService windowService,
			Model.INTERFEJSY.IMessageBoxService messageService,
			IBazaUstawienPlikowych bazaUstawienPlikowych,
			List<ReferencjaUslugiDostawyWza> dostepneUslugiWza) : base(windowService, messageService, subiekt)
		{
			_bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
			// This uses the WindowService and MessageService properties of the base class, which
			// its constructor has already set.
			_konfiguracja = new KonfiguracjaUslugiWzaSubiektNexo(bazaUstawienPlikowych, WindowService, MessageService, subiekt);
			_dostepneUslugiWza = dostepneUslugiWza ?? throw new ArgumentNullException(nameof(dostepneUslugiWza));
			// The settings are assigned through the property, so change notifications fire. This
			// is done last, once every field it depends on is ready.
			Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektNexoDoWzaWyborUslugiUstawienia>(SubiektNexoDoWzaWyborUslugiUstawienia.NAZWA_PLIKU);
		}

		public SubiektNexoDoWzaWyborUslugiUstawienia Ustawienia
		{
			get
			{
				return _ustawienia;
			}
			set
			{
				// Reassigning the same settings object does nothing. A different object raises
				// notifications for the three commands and Ustawienia, so bindings read them
				// again.
				if (Equals(_ustawienia, value))
				{
					return;
				}
				_ustawienia = value;
				ZglosZmiane(ArgumentyZmian.UstawieniaTekst);
				ZglosZmiane(ArgumentyZmian.KonfiguracjaMapowania);
				ZglosZmiane(ArgumentyZmian.KonfigurujUstawieniaPrzetwarzania);
				ZglosZmiane(ArgumentyZmian.Ustawienia);
			}
		}

		public ICommand UstawieniaTekst
		{
			get
			{
				// Each get creates a new RelayCommand that can always execute.
				return new RelayCommand(() =>
				{
					Ustawienia.SposobDostawy = KonfiguracjaAtrybutowDokumentut(Ustawienia.SposobDostawy, RodzajAtrybutu.Tekst);
				}, () => true);
			}
		}

		public ICommand KonfiguracjaMapowania
		{
			get
			{
				return new RelayCommand(KonfiguracjaMapowaniaExecute, () => true);
			}
		}

		private void KonfiguracjaMapowaniaExecute()
		{
			// The mapping window receives the current mappings and the service list passed to the
			// constructor.
			var wyswietlanieMapowan = new MapowanieTekstNaReferencjeSposobuDostawyWzaViewModel(Ustawienia.Mapowania,
				_dostepneUslugiWza);
			WindowService.ShowWindow(wyswietlanieMapowan, "Subiekt nexo - usługa WZA");

			// Mappings are replaced only when the window reports a save. ToList copies the
			// displayed mappings into a new list.
			if (wyswietlanieMapowan.CzyZapisany)
			{
				Ustawienia.Mapowania = wyswietlanieMapowan.WyswietloneMapowania.ToList();
			}
		}

		public ICommand KonfigurujUstawieniaPrzetwarzania
		{
			get
			{
				return new RelayCommand(KonfigurujUstawieniaPrzetwarzaniaExecute, () => true);
			}
		}

		private void KonfigurujUstawieniaPrzetwarzaniaExecute()
		{
			// The choice offers only services referenced by mappings; duplicates are not removed.
			var uslugi = Ustawienia.Mapowania.Select(x => x.Referencja).ToList();
			if (!uslugi.Any())
			{
				MessageService.ShowError("Nie wskazano w mapowaniach żadnej uslugi dostawy WZA. Dodaj najpierw mapowania.");
				return;
			}
			var wyborUsluguWza = new WyborUslugiWzaPrzezUzytkownika(WindowService);
			var wybranaUsluga = wyborUsluguWza.Wybierz(uslugi);
			// A null selection ends the command without configuring anything.
			if (wybranaUsluga == null)
			{
				return;
			}

			// The chosen service is configured by its id and market name.
			_konfiguracja.Konfiguruj(wybranaUsluga.IdUslugi, wybranaUsluga.GetNazwaMarket());
		}

		public override bool PrzedZapisem()
		{
			// The settings are written to the file store before saving, and the method returns
			// true unconditionally.
			_bazaUstawienPlikowych.DoPliku(Ustawienia);
			return true;
		}
	}
}
