/*
 * Sends one GLS Germany shipment for a label run with services and an error container injected
 * through the constructor. Eksportuj finds the account by carrier guid and export method, reads
 * label print settings from a file, converts the parameters at the configured label size and
 * checks the cash-on-delivery total. The api returns label files together with the accepted list,
 * so there is no separate print step.
 */
using System;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
	public class DoGlsDe
	{
		readonly private IBazaUstawien _ustawienia;
		readonly private IHistoriaDodajList _historiaListow;
		readonly private IZapisywanieDanychListu _zapisywarka;
		readonly private IGlsDeZEtykietatora _api;
		readonly private IWyborKonta _wyborKonta;
		readonly private IHistoriaSlownikKrajow _sloKrajow;
		readonly private IZawartoscPola _pola;
		/// <summary>
		/// The same error container serves every Eksportuj call on this instance, and nothing in
		/// this class clears it.
		/// </summary>
		readonly private IBledyPrzetwarzaniaKontener _bledyPrzetwarzania;
		readonly private IBazaUstawienPlikowych _bazaPlikowaEtykiety;


		public DoGlsDe(
			IBazaUstawien ustawienia,
			IHistoriaDodajList historiaListow,
			IGlsDeZEtykietatora api,
			IWyborKonta wyborKonta,			
			IHistoriaSlownikKrajow sloKrajow,
			IZawartoscPola pola,
			IBledyPrzetwarzaniaKontener bledyPrzetwarzania,
			IBazaUstawienPlikowych bazaPlikowaEtykiety,
			IZapisywanieDanychListu zapisywarka)
		{
			_ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
			_historiaListow = historiaListow ?? throw new ArgumentNullException(nameof(historiaListow));
			_api = api ?? throw new ArgumentNullException(nameof(api));
			_wyborKonta = wyborKonta ?? throw new ArgumentNullException(nameof(wyborKonta));			
			_sloKrajow = sloKrajow ?? throw new ArgumentNullException(nameof(sloKrajow));
			_pola = pola ?? throw new ArgumentNullException(nameof(pola));
			_bledyPrzetwarzania = bledyPrzetwarzania ?? throw new ArgumentNullException(nameof(bledyPrzetwarzania));
			_bazaPlikowaEtykiety = bazaPlikowaEtykiety ?? throw new ArgumentNullException(nameof(bazaPlikowaEtykiety));
			_zapisywarka = zapisywarka ?? throw new ArgumentNullException(nameof(zapisywarka));
		}

		public StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika)
		{
			Model.PRZEWOZNIK.MODULY.KontaPrzewoznikaService kontaGls = new Model.PRZEWOZNIK.MODULY.KontaPrzewoznikaService(_ustawienia, MetodyEksportu.Instance);

			// Lookup uses both guid and export method; null means no matching account and yields
			// an error state.
			IKontoDostepowe konto = kontaGls.PobierzKonto(guidPrzewoznika, metoda);

			if (konto == null)
			{
				return StanPrzygotowaniaListuZEtykietami.DlaBledu($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
			}
			
			KontoGlsDe kontoGlsDe = (KontoGlsDe)konto;

			// Print settings are read from the named settings file on every export; only the label
			// size is used here.
			UstawieniaWydrukuGlsDe ustawieniaWydrukuGlsDe = _bazaPlikowaEtykiety.ZPliku<UstawieniaWydrukuGlsDe>(UstawieniaWydrukuGlsDe.NAZWA_PLIKU);

			ListGlsDeEtykietaKonwerter konwertujParametry = new ListGlsDeEtykietaKonwerter(_pola, _bledyPrzetwarzania, kontoGlsDe, metoda);
			ListGlsDe list = konwertujParametry.GetList(parametry, ustawieniaWydrukuGlsDe.WielkoscEtykiety);

			// Services are refreshed before the check below so it compares against the services
			// rebuilt from the converted list.
			list.OdswiezUslugi();

			// For example a shipment amount of 100 against parcels summing to 90 adds a message;
			// it is recorded before the api receives the container, so the api side decides
			// whether it blocks the send.
			if (parametry.Parametry.KwotaPobrania != list.Uslugi.KwotaPobrania)
			{
				_bledyPrzetwarzania.Add($"Kwota pobrania dla przesyłki {parametry.Parametry.KwotaPobrania} jest inna niż suma kwot pobrania w paczkach: {list.Uslugi.KwotaPobrania}");
			}

			StanPrzygotowaniaListuZEtykietami przyjecieListu = _api.ZapiszList(list, kontoGlsDe, _bledyPrzetwarzania);
			if (przyjecieListu.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
			{
				return new StanPrzygotowaniaListuZEtykietami(przyjecieListu);
			}
			
			// Number and send time are set before DodajList; the returned ID keys both the
			// messages and the label files taken from the api response.
			list.SetNadanie(przyjecieListu.NumerListu, DateTime.Now);
			list.ID = _historiaListow.DodajList(list);
			przyjecieListu.IdListuHistoria = list.ID;
			_zapisywarka.ZapiszKomunikaty(list.ID, przyjecieListu.GetStanKomunikacji());
			_zapisywarka.ZapiszEtykiete(list.ID, przyjecieListu.Pliki);
			
			przyjecieListu.NadanyList = list;
			przyjecieListu.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);

			return przyjecieListu;
		}
	}
}
