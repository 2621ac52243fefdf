/*
 * Picks, for one shipment, the carrier-specific exporter that prepares a waybill with labels,
 * using the export method chosen earlier for the shipment. The constructor stores shared services
 * and a flag once. Each call to PrzygotujListZEtykietami then looks up the method's details and
 * builds fresh helpers for that call: account choice, an error container and a conversion-error
 * handler. It then tests the carrier interface or the exact method value in a fixed order and
 * builds a view object for the first matching carrier. It hands that view and the shared services
 * to the carrier's exporter and returns the exporter's result unchanged; a method that matches no
 * test throws.
 */
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator;
using DorvaTor.Model.Etykietator.EKSPORTERY;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.GEIS.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SCHENKER;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.Etykietator.KONTA;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
	/// <summary>
	/// All fields are readonly and set only in the constructor, and every per-shipment helper is
	/// created inside the call, so nothing from one shipment is kept for the next.
	/// </summary>
	public class EksportZEtykietatoraView : IEksportPrzesylkiZEtykietatora
	{
		private readonly IBazaUstawien _ustawienia;

		private readonly IHistoriaDodajList _historiaListow;

		private readonly IHistoriaSlownikKrajow _sloKrajow;

		private readonly IHistoriaSlownikPaczek _sloPaczek;

		/// <summary>
		/// Flag handed to every carrier view built below, the Paczkomaty view included. Being a
		/// bool, it is the only constructor argument with no null check.
		/// </summary>
		private readonly bool _czyEdycjaPrzedEksportem;

		private readonly IWindowService _windowService;

		private readonly IMessageBoxService _messageService;

		/// <summary>
		/// Settings file store passed to the e-Nadawca, Eurohermes, GLS HU, GLS DE, Packeta and
		/// ShipX exporters. The Packeta branch also reads its print settings from it.
		/// </summary>
		private readonly IBazaUstawienPlikowych _bazaUstawienPlikowychEtykietatora;

		/// <summary>
		/// Second file store of the same type, used only by the Post International exporter and for
		/// the Sky Logistic print settings file. Both stores share one type, so swapping the two
		/// constructor arguments would still compile but read settings from the wrong place.
		/// </summary>
		private readonly IBazaUstawienPlikowych _bazaUstawienPlikowychPp;

		private readonly IPocztaWyszukiwaniePlacowek _punktyPoczty;

		private readonly IHistoriaSlownikiOdczyt _historiaSlowniki;

		private readonly IWyborOpakowan _wyborOpakowan;

		/// <summary>
		/// Used only to build the Ruch view.
		/// </summary>
		private readonly ILokalizacjeRuch _lokacjeRuchZBazy;

		private readonly IZapisywanieDanychListu _zapisywarka;

		/// <summary>
		/// Injected packaging-type mapping shared by several views and exporters. The Raben
		/// exporter instead gets a mapping built fresh from the factory on each call, while the
		/// Raben view still gets this one.
		/// </summary>
		private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;

		/// <summary>
		/// Used only to build the HistoriaAllegro object for the Wysyłam z Allegro branch.
		/// </summary>
		private readonly IHistoriaOgolna _historiaOgolna;

		/// <summary>
		/// Used only by the UPS view.
		/// </summary>
		private readonly IUpsBazaTokenow _bazaTokenowUps;

		/// <summary>
		/// Every reference argument is checked with ?? throw, so a missing service fails here with
		/// the parameter name, not later in the middle of an export.
		/// </summary>
		public EksportZEtykietatoraView(IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, IHistoriaSlownikKrajow sloKrajow, IHistoriaSlownikPaczek sloPaczek, bool czyEdycjaPrzedEksportem, IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowychEtykietatora, IBazaUstawienPlikowych bazaUstawienPlikowychPp, IPocztaWyszukiwaniePlacowek punktyPoczty, IHistoriaSlownikiOdczyt historiaSlowniki, IWyborOpakowan wyborOpakowan, ILokalizacjeRuch lokacjeRuchZBazy, IZapisywanieDanychListu zapisywarka, MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek, IHistoriaOgolna historiaOgolna, IUpsBazaTokenow bazaTokenowUps)
		{
			_ustawienia = ustawienia ?? throw new ArgumentNullException("ustawienia");
			_historiaListow = historiaListow ?? throw new ArgumentNullException("historiaListow");
			_sloKrajow = sloKrajow ?? throw new ArgumentNullException("sloKrajow");
			_sloPaczek = sloPaczek ?? throw new ArgumentNullException("sloPaczek");
			_czyEdycjaPrzedEksportem = czyEdycjaPrzedEksportem;
			_windowService = windowService ?? throw new ArgumentNullException("windowService");
			_messageService = messageService ?? throw new ArgumentNullException("messageService");
			_bazaUstawienPlikowychEtykietatora = bazaUstawienPlikowychEtykietatora ?? throw new ArgumentNullException("bazaUstawienPlikowychEtykietatora");
			_bazaUstawienPlikowychPp = bazaUstawienPlikowychPp ?? throw new ArgumentNullException("bazaUstawienPlikowychPp");
			_punktyPoczty = punktyPoczty ?? throw new ArgumentNullException("punktyPoczty");
			_historiaSlowniki = historiaSlowniki ?? throw new ArgumentNullException("historiaSlowniki");
			_wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException("wyborOpakowan");
			_lokacjeRuchZBazy = lokacjeRuchZBazy ?? throw new ArgumentNullException("lokacjeRuchZBazy");
			_zapisywarka = zapisywarka ?? throw new ArgumentNullException("zapisywarka");
			_mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException("mapowanieRodzajuPaczek");
			_historiaOgolna = historiaOgolna ?? throw new ArgumentNullException("historiaOgolna");
			_bazaTokenowUps = bazaTokenowUps ?? throw new ArgumentNullException("bazaTokenowUps");
		}

		/// <summary>
		/// Requires wyznaczone to be non-null, because its fields are read at once. It throws
		/// KomunikatException when no method was chosen and a plain Exception when the method has
		/// no details or no branch takes it. Otherwise it returns whatever the chosen exporter
		/// returns.
		/// </summary>
		public StanPrzygotowaniaListuZEtykietami PrzygotujListZEtykietami(OdczytaneParametryStaleZeZrodla parametry, DoceloweParametryListu wyznaczone, IZawartoscPola pola)
		{
			MetodaEksportuEnum docelowaMetodaEksportu = wyznaczone.DocelowaMetodaEksportu;
			string doceloweGuidKontaPrzewoznika = wyznaczone.DoceloweGuidKontaPrzewoznika;
			// Brak is rejected before the lookup, with a message meant for the operator, so the
			// lookup below only ever sees a real method.
			if (docelowaMetodaEksportu == MetodaEksportuEnum.Brak)
			{
				throw new KomunikatException("Nie udało się wybrać metody do przygotowania listu.");
			}
			// When more than one carrier account fits, the operator picks one through this object.
			// It is built anew on each call and passed to every exporter below.
			IWyborKonta wyborKonta = new WyborKontaZView(new WyborKontaPrzezOperatora());
			// A fresh error container for this shipment only. Most exporters take it, but the
			// WebTrucker and Świat Przesyłek calls have no parameter for it.
			IBledyPrzetwarzaniaKontener bledyKontener = new BledyPrzetwarzaniaKontener();
			// Shared by the views that take it. The GLS, GLS HU, WebTrucker, Świat Przesyłek and
			// Paczkomaty views are built without it.
			IObslugaBledowKonwersji obslugaBledowKonwersji = new ObslugaBledowKonwersjiView(_windowService, _messageService);
			// The singleton maps the enum value to a MetodaEksportu record. Its Interfejs drives
			// most of the tests below.
			MetodaEksportu metoda = MetodyEksportu.Instance.GetMetoda(docelowaMetodaEksportu);
			// A null result means the enum value has no entry in the registry. The message names
			// that value so the gap can be found.
			if (metoda == null)
			{
				throw new Exception($"Nie udało się uzyskać szczegółowych danych metody dla enumeracji: {docelowaMetodaEksportu}");
			}
			// Every method whose data names the e-Nadawca interface goes to the e-Nadawca
			// exporter.
			if (metoda.Interfejs == InterfejsPrzewoznika.ElektronicznyNadawca)
			{
				IPocztaZEtykietatora doENadawcyView = new DoENadawcyView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _punktyPoczty, _ustawienia, _wyborOpakowan);
				IPunktyOdbioruV2 punktyInformacje = new PunktyOdbioruZBazy(_punktyPoczty, _windowService, _messageService);
				return DoENadawcy.Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, _sloKrajow, doENadawcyView, wyborKonta, pola, punktyInformacje, bledyKontener, _zapisywarka, _bazaUstawienPlikowychEtykietatora);
			}
			// Inside this interface the e-Mag method is split off first, and every other Czech
			// Logistic method goes to the general exporter. The e-Mag exporter is not given
			// IdSposobuDostawyPrzewoznika, while the general one is.
			if (metoda.Interfejs == InterfejsPrzewoznika.CzechLogistic)
			{
				if (docelowaMetodaEksportu == MetodaEksportuEnum.CzechLogisticEMag)
				{
					DoCzechLogisticEMagZView doCzechLogisticEMagZView = new DoCzechLogisticEMagZView(_windowService, _messageService, obslugaBledowKonwersji, _czyEdycjaPrzedEksportem);
					return new DoCzechLogisticEMag(_ustawienia, _historiaListow, doCzechLogisticEMagZView, wyborKonta, _sloKrajow, pola, bledyKontener, _zapisywarka).Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika);
				}
				ICzechLogisticZEtykietatora doCzechLogisticZView = new DoCzechLogisticZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _wyborOpakowan, _ustawienia);
				return new DoCzechLogistic(_ustawienia, _historiaListow, doCzechLogisticZView, wyborKonta, _sloKrajow, pola, bledyKontener, _zapisywarka).Eksportuj(parametry, docelowaMetodaEksportu, wyznaczone.IdSposobuDostawyPrzewoznika, doceloweGuidKontaPrzewoznika);
			}
			// The Olza exporter, like the general Czech Logistic one, also receives the carrier's
			// delivery-option id from wyznaczone.
			if (metoda.Interfejs == InterfejsPrzewoznika.OlzaLogistic)
			{
				IOlzaLogisticZEtykietatora doOlzaLogisticZView = new DoOlzaLogisticZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _wyborOpakowan, _ustawienia);
				return new DoOlzaLogistic(_ustawienia, _historiaListow, doOlzaLogisticZView, wyborKonta, _sloKrajow, pola, bledyKontener, _zapisywarka).Eksportuj(parametry, docelowaMetodaEksportu, wyznaczone.IdSposobuDostawyPrzewoznika, doceloweGuidKontaPrzewoznika);
			}
			// The DHL exporter takes the error container in Eksportuj rather than in its
			// constructor.
			if (metoda.Interfejs == InterfejsPrzewoznika.Dhl)
			{
				IDhl24ZEtykietatora przewoznikDhl = new DoDhl24View(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _ustawienia, _wyborOpakowan, _mapowanieRodzajuPaczek);
				return new DoDhl24(_ustawienia, _historiaListow, pola, przewoznikDhl, wyborKonta, _sloKrajow, _zapisywarka, _mapowanieRodzajuPaczek).Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, bledyKontener);
			}
			if (metoda.Interfejs == InterfejsPrzewoznika.Dpd)
			{
				IDpd doDpdView = new DoDpdView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _wyborOpakowan, _ustawienia);
				return DoDpdWebApi.Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, doDpdView, wyborKonta, _sloKrajow, bledyKontener, pola, _zapisywarka);
			}
			if (metoda.Interfejs == InterfejsPrzewoznika.Eurohermes)
			{
				IEurohermesZEtykietatora doEurohermesView = new DoEurohermesView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji);
				return DoEurohermes.Przygotuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, doEurohermesView, wyborKonta, pola, _sloKrajow, _bazaUstawienPlikowychEtykietatora, bledyKontener, _zapisywarka);
			}
			// This test compares the exact enum value, not the interface. Only
			// MetodaEksportuEnum.FedEx enters here; any other value goes on to the later tests.
			if (docelowaMetodaEksportu == MetodaEksportuEnum.FedEx)
			{
				IFedexZEtykietatora doFedExZView = new DoFedExZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji);
				return DoFedEx.Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, pola, doFedExZView, wyborKonta, _sloKrajow, bledyKontener, _zapisywarka);
			}
			if (docelowaMetodaEksportu == MetodaEksportuEnum.Geis)
			{
				// The handling-unit codes are read from one named dictionary, and each entry is
				// cast to the named-value form the Geis view takes.
				List<WartoscSlownikaNazwa> kodyJednostekManipulacyjnych = (from x in _historiaSlowniki.PobierzWartosciSlownikowe(SlownikDefionowany.KodyJednManipulacyjnychGeis)
					select (WartoscSlownikaNazwa)x).ToList();
				IGeisZEtykietatora doGeisZView = new DoGeisZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _ustawienia, _wyborOpakowan, _mapowanieRodzajuPaczek, kodyJednostekManipulacyjnych);
				return new DoGeis(_ustawienia, _historiaListow, pola, doGeisZView, wyborKonta, _sloKrajow, _zapisywarka).Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, bledyKontener);
			}
			// The GLS interface branch comes before the GLS DE test. A method whose interface is
			// Gls therefore never reaches the GlsDe check below, whatever its enum value.
			if (metoda.Interfejs == InterfejsPrzewoznika.Gls)
			{
				IGlsZEtykietatora doGlsView = new DoGlsView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, _wyborOpakowan, _ustawienia);
				return DoGlsPl.Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, doGlsView, wyborKonta, _sloKrajow, pola, bledyKontener, _zapisywarka);
			}
			// MyGLS Hungary is told apart by its own interface value. It needs the settings file
			// store, as GLS DE does.
			if (metoda.Interfejs == InterfejsPrzewoznika.GlsHuMyGls)
			{
				DoGlsHuZView doGlsHuZView = new DoGlsHuZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, _wyborOpakowan, _ustawienia);
				return new DoGlsHu(_ustawienia, _historiaListow, doGlsHuZView, wyborKonta, _sloKrajow, pola, bledyKontener, _bazaUstawienPlikowychEtykietatora, _zapisywarka).Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika);
			}
			// GLS DE is matched by enum value, so it is only reached when the earlier GLS
			// interface tests did not match.
			if (docelowaMetodaEksportu == MetodaEksportuEnum.GlsDe)
			{
				DoGlsDeZView doGlsDeZView = new DoGlsDeZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji);
				return new DoGlsDe(_ustawienia, _historiaListow, doGlsDeZView, wyborKonta, _sloKrajow, pola, bledyKontener, _bazaUstawienPlikowychEtykietatora, _zapisywarka).Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika);
			}
			// The WebTrucker export takes neither the field contents nor the error container,
			// unlike most branches.
			if (metoda.Interfejs == InterfejsPrzewoznika.InPostWebTrucker)
			{
				IWebTruckerZEtykietatora doWebTruckerView = new DoWebTruckerView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService);
				return DoInPost.DoInPostWebTrucker(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, doWebTruckerView, wyborKonta, _sloKrajow, _zapisywarka);
			}
			if (metoda.Interfejs == InterfejsPrzewoznika.Packetery)
			{
				// Print settings are loaded from the etykietator file store under the file name
				// constant on the settings type. The view gets them together with the packaging
				// services.
				global::DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.UstawieniaWydrukuPacketa ustawieniaWydruku = _bazaUstawienPlikowychEtykietatora.ZPliku<UstawieniaWydrukuPacketa>(UstawieniaWydrukuPacketa.NAZWA_PLIKU);
				IPacketaZEtykietatora doPacketaZView = new DoPacketaZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, ustawieniaWydruku, _wyborOpakowan, _ustawienia);
				return new DoPacketa(_ustawienia, _historiaListow, doPacketaZView, wyborKonta, pola, _sloKrajow, _bazaUstawienPlikowychEtykietatora, _zapisywarka).Przygotuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, bledyKontener);
			}
			// This is a negative test. The methods of the InPost Paczkomaty (InPost Manager)
			// interface skip the whole block and fall through to DoInPostManger at the end. Every
			// other method must match a branch inside the block, or the exception at the end of
			// the block is thrown. A new method must get its own branch inside this block.
			if (metoda.Interfejs != InterfejsPrzewoznika.InPostPaczkomaty)
			{
				// The Ruch view gets the Ruch locations service, which no other branch uses.
				if (metoda.Interfejs == InterfejsPrzewoznika.Ruch)
				{
					IRuchZEtykietatora doRuchPwrView = new DoRuchPwrView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _lokacjeRuchZBazy);
					return DoRuchPwr.Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, pola, doRuchPwrView, wyborKonta, _sloKrajow, bledyKontener, _zapisywarka);
				}
				if (metoda.Interfejs == InterfejsPrzewoznika.InPostShipX)
				{
					IInPostShipXZEtykietatora przewoznik = new DoInPostShipXView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _wyborOpakowan, _ustawienia);
					return new DoInPostShipX(_ustawienia, _historiaListow, przewoznik, wyborKonta, pola, _sloKrajow, _bazaUstawienPlikowychEtykietatora, _zapisywarka).DoShipX(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, bledyKontener);
				}
				if (docelowaMetodaEksportu == MetodaEksportuEnum.Pekaes)
				{
					// The whole dictionary table is read once here, and the filters below pick out
					// the two Pekaes dictionaries.
					List<WartoscSlownika> wartosciSlownikowe = _historiaSlowniki.PobierzWartosciSlownikowe();
					// Both lists are filtered out of one full dictionary read. Only the dispatch
					// locations are also filtered to active entries.
					List<WartoscSlownika> rodzajeOpakowan = (from x in wartosciSlownikowe
						where x.IdSlownika == (int)SlownikDefionowany.RodzajOpakowaniaPekaes
						select x).ToList();
					List<WartoscSlownika> lokalizacjeNadania = (from x in wartosciSlownikowe
						where x.IdSlownika == (int)SlownikDefionowany.SymbolLokalizacjiPekaes && x.Audyt.CzyAktywny
						select x).ToList();
					IPekaesZEtykietatora doPekaesZView = new DoPekaesZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, rodzajeOpakowan, lokalizacjeNadania, _wyborOpakowan, _ustawienia);
					return DoPekaes.Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, doPekaesZView, wyborKonta, _sloKrajow, pola, bledyKontener, _zapisywarka);
				}
				if (docelowaMetodaEksportu == MetodaEksportuEnum.Pharmalink)
				{
					IPharmalinkZEtykietatora doPharmalinkZView = new DoPharmalinkZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _ustawienia, _wyborOpakowan, _mapowanieRodzajuPaczek);
					return new DoPharmalink(_ustawienia, _historiaListow, pola, doPharmalinkZView, wyborKonta, _sloKrajow, _zapisywarka, _mapowanieRodzajuPaczek).Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, bledyKontener);
				}
				// Post International is the only exporter given the second settings file store as
				// an argument.
				if (metoda.Interfejs == InterfejsPrzewoznika.PostInternational)
				{
					IPostIntZEtykietatora doPostIntZView = new DoPostIntZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _wyborOpakowan, _ustawienia);
					return DoPostInt.Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, pola, doPostIntZView, wyborKonta, _sloKrajow, bledyKontener, _bazaUstawienPlikowychPp, _zapisywarka);
				}
				if (metoda.Interfejs == InterfejsPrzewoznika.Raben)
				{
					// Three inputs are read for Raben on each call: the packaging dictionary from
					// the current profile's settings, and the Incoterms and goods-type
					// dictionaries converted to name-description pairs. All three go to both the
					// view and the exporter.
					global::DorvaTor.ModelSTD.SLOWNIKI.SlownikOpakowanRaben dostepneOpakowaniaRaben = _ustawienia.PobierzUstawienieAktualnegoProfilu<global::DorvaTor.ModelSTD.SLOWNIKI.SlownikOpakowanRaben>(RodzajUstawienia.RabenSlownikOpakowan);
					List<WartoscSlownikaNazwaOpis> kodyIncoterms = SlownikiHelpers.GetNazwaOpis(_historiaSlowniki.PobierzWartosciSlownikowe(SlownikDefionowany.IncotermsRaben));
					List<WartoscSlownikaNazwaOpis> typyTowaru = SlownikiHelpers.GetNazwaOpis(_historiaSlowniki.PobierzWartosciSlownikowe(SlownikDefionowany.TypTowaruRaben));
					// This mapping is built from the current settings on each call and given only
					// to the Raben exporter.
					MapowanieRodzajuOpakowaniaService aktualneMapowanie = MapowanieRodzajuOpakowaniaFactory.Get(_ustawienia, _historiaSlowniki);
					IRabenZEtykietatora doRabenZView = new DoRabenZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _ustawienia, _wyborOpakowan, _mapowanieRodzajuPaczek, dostepneOpakowaniaRaben, kodyIncoterms, typyTowaru);
					return new DoRaben(_ustawienia, _historiaListow, pola, doRabenZView, wyborKonta, _sloKrajow, _zapisywarka, aktualneMapowanie, dostepneOpakowaniaRaben, kodyIncoterms, typyTowaru).Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, bledyKontener);
				}
				if (metoda.Interfejs == InterfejsPrzewoznika.SkyLogistic)
				{
					ISkyLogisticZEtykietatora doSkyLogisticView = new DoSkyLogisticView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji);
					// The print settings come from the second file store. When the settings object
					// is null, the ?. and ?? fall back to an empty list of default print types
					// rather than null.
					UstawieniaWydrukuSkyLogistic skyLogisticUstawieniaWydruku = _bazaUstawienPlikowychPp.ZPliku<UstawieniaWydrukuSkyLogistic>("sky_logistic_ustawienia_wydruku.xml");
					List<DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS.TypListuSkyLogistic> typWydruku = skyLogisticUstawieniaWydruku?.DomyslnyTypWydruku ?? new List<DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS.TypListuSkyLogistic>();
					return DoSkyLogistic.Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, pola, doSkyLogisticView, wyborKonta, typWydruku, _sloKrajow, bledyKontener, _zapisywarka);
				}
				if (metoda.Interfejs == InterfejsPrzewoznika.Schenker)
				{
					// Unlike the Sky Logistic branch, this result is used without a null check.
					// The current profile must therefore hold a Schenker packaging setting for
					// this branch to run.
					global::DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ZapisaneOpakowaniaSchenker zapisaneOpakowania = _ustawienia.PobierzUstawienieAktualnegoProfilu<global::DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ZapisaneOpakowaniaSchenker>(RodzajUstawienia.SchenkerOpakowania);
					List<OpakowanieSchenker> opakowania = zapisaneOpakowania.Opakowania;
					ISchenkerZEtykietatora doSchenkerZView = new DoSchenkerZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _ustawienia, _wyborOpakowan, _mapowanieRodzajuPaczek, opakowania);
					return new DoSchenker(_ustawienia, _historiaListow, pola, doSchenkerZView, wyborKonta, _sloKrajow, _zapisywarka, _mapowanieRodzajuPaczek).Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, bledyKontener);
				}
				// Suus, like Pekaes, Pharmalink and UPS in this block, is matched by enum value
				// rather than by interface.
				if (docelowaMetodaEksportu == MetodaEksportuEnum.Suus)
				{
					ISuusZEtykietatora doSuusZView = new DoSuusZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _ustawienia, _wyborOpakowan, _mapowanieRodzajuPaczek);
					return new DoSuus(_ustawienia, _historiaListow, pola, doSuusZView, wyborKonta, _sloKrajow, _zapisywarka).Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, bledyKontener);
				}
				if (metoda.Interfejs == InterfejsPrzewoznika.SwiatPrzesylek)
				{
					ISwiatPrzesylek doSwiatPrzesylekView = new DoSwiatPrzesylekView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService);
					return DoSwiatPrzesylek.Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, doSwiatPrzesylekView, wyborKonta, _sloKrajow, _zapisywarka);
				}
				if (docelowaMetodaEksportu == MetodaEksportuEnum.Ups)
				{
					// The UPS view is the only one given the UPS token store, along with the
					// packaging-type mapping.
					IUpsZEtykietatora doUpsView = new DoUpsView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, _wyborOpakowan, _ustawienia, obslugaBledowKonwersji, _bazaTokenowUps, _mapowanieRodzajuPaczek);
					return DoUps.Eksportuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, doUpsView, wyborKonta, _zapisywarka, pola, bledyKontener, _mapowanieRodzajuPaczek);
				}
				if (metoda.Interfejs == InterfejsPrzewoznika.WysylamZAllegro)
				{
					// One HistoriaAllegro object, wrapping the general history, is passed to the
					// Wza view for two separate constructor parameters.
					HistoriaAllegro historiaAllegro = new HistoriaAllegro(_historiaOgolna);
					IWzaZEtykietatora doWzaZView = new DoWzaZView(_czyEdycjaPrzedEksportem, _sloPaczek, _windowService, _messageService, obslugaBledowKonwersji, _wyborOpakowan, _ustawienia, historiaAllegro, historiaAllegro, _mapowanieRodzajuPaczek);
					return new DoWza(_ustawienia, _historiaListow, doWzaZView, wyborKonta, pola, _sloKrajow, _zapisywarka, _mapowanieRodzajuPaczek).Przygotuj(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, bledyKontener);
				}
				// Reached by any method that is neither InPost Paczkomaty nor matched above. The
				// message names the method value.
				throw new Exception($"Brak możliwości uruchomienia metody {docelowaMetodaEksportu} w EksportZEtykietatoraView");
			}
			// Only the InPost Paczkomaty methods excluded at the negative test
			// above reach this point.
			IPaczkomatyZEtykietatora doPaczkomatyView = new DoPaczkomatyView(_czyEdycjaPrzedEksportem, _windowService, _messageService);
			// The InPost Manager export takes the error container but not the country dictionary
			// or the data-saving service.
			return DoInPost.DoInPostManger(parametry, docelowaMetodaEksportu, doceloweGuidKontaPrzewoznika, _ustawienia, _historiaListow, pola, bledyKontener, doPaczkomatyView, wyborKonta);
		}
	}
}
