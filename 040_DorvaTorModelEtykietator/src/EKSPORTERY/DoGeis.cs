/*
 * Sends one Geis shipment for a label run, using services injected once through the constructor.
 * Eksportuj loads the Geis accounts from settings, picks one by carrier guid, converts the
 * parameters with the export method and submits the list. An accepted list gets its number and
 * time and goes into history with its messages before printing; the printed set of files is then
 * saved under the history ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.GEIS.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
	public class DoGeis
	{
		private IBazaUstawien _ustawienia;
		private IHistoriaDodajList _historiaListow;
		private IZawartoscPola _pola;
		private IGeisZEtykietatora _api;
		private IHistoriaSlownikKrajow _sloKrajow;
		private Model.Etykietator.KONTA.IWyborKonta _wyborKonta;
		readonly private IZapisywanieDanychListu _zapisywarka;
		

		public DoGeis(
			IBazaUstawien ustawienia,
			IHistoriaDodajList historiaListow,
			IZawartoscPola pola,
			IGeisZEtykietatora api,
			Model.Etykietator.KONTA.IWyborKonta wyborKonta,			
			IHistoriaSlownikKrajow sloKrajow,
			IZapisywanieDanychListu zapisywarka)
		{
			// Every dependency except pola is checked for null; pola is stored as given and passed
			// on to the converter.
			_ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
			_pola = pola;
			_historiaListow = historiaListow ?? throw new ArgumentNullException(nameof(historiaListow));
			_api = api ?? throw new ArgumentNullException(nameof(api));
			_wyborKonta = wyborKonta ?? throw new ArgumentNullException(nameof(wyborKonta));			
			_sloKrajow = sloKrajow ?? throw new ArgumentNullException(nameof(sloKrajow));
			_zapisywarka = zapisywarka ?? throw new ArgumentNullException(nameof(zapisywarka));
		}

		public StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
		{
			if (parametry == null)
			{
				throw new ArgumentNullException(nameof(parametry));
			}

			if (bledyPrzetwarzania == null)
			{
				throw new ArgumentNullException(nameof(bledyPrzetwarzania));
			}

			// A new accounts service is built on each call from the stored settings and the shared
			// MetodyEksportu instance.
			Model.PRZEWOZNIK.MODULY.KontaPrzewoznikaService kontaGeis = new Model.PRZEWOZNIK.MODULY.KontaPrzewoznikaService(_ustawienia, MetodyEksportu.Instance);

			IKontaDostepowe kontaGeisDostepowe = kontaGeis.Pobierz(ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Geis);

			// Null here means no Geis account matches the guid; that case becomes an error state
			// naming the guid and method.
			IKontoDostepowe konto = _wyborKonta.Wybierz(kontaGeisDostepowe, guidPrzewoznika);

			if (konto == null)
			{				
				return new StanPrzygotowaniaListuZEtykietami() {Status = StatusPrzygotowaniaListu.Blad, Bledy = { $"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}" } };				
			}
			
			// An account of another type throws InvalidCastException here.
			KontoGeis kontoGeis = (KontoGeis)konto;

			ListGeis list = ListGeisEtykietaKonwerter.GetList(parametry, kontoGeis, _pola, bledyPrzetwarzania, metoda);
			StanPrzygotowaniaListu przyjecieListu = _api.ZapiszList(list, kontoGeis, bledyPrzetwarzania);
			// Any status other than PrzygotowanoList is returned as is, before history or storage
			// is touched.
			if (przyjecieListu.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
			{
				return new StanPrzygotowaniaListuZEtykietami(przyjecieListu);
			}

			// Number and send time are set before DodajList so the history record carries them;
			// the returned ID keys the saved messages and labels.
			list.SetNadanie(przyjecieListu.NumerListu, DateTime.Now);
			list.ID = _historiaListow.DodajList(list);
			przyjecieListu.IdListuHistoria = list.ID;
			przyjecieListu.NadanyList = list;
			przyjecieListu.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);

			_zapisywarka.ZapiszKomunikaty(list.ID, przyjecieListu.GetStanKomunikacji());

			StanOdpowiedziPobraniaPlikow wydrukEtykiety = _api.Drukuj(przyjecieListu.NumerListu, kontoGeis);

			// Only the Blad status counts as a failed print; any other status falls through and
			// its files are kept.
			if (wydrukEtykiety.Status == StatusPobraniaEtykiety.Blad)
			{
				StanPrzygotowaniaListuZEtykietami stanPrzygotowaniaListuBlad = new StanPrzygotowaniaListuZEtykietami(przyjecieListu);
				// The list already sits in history, so the result keeps its number but reports a
				// download error together with the api's messages.
				stanPrzygotowaniaListuBlad.Status = StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;

				if (wydrukEtykiety.Bledy.Any())
				{
					stanPrzygotowaniaListuBlad.Bledy.AddRange(wydrukEtykiety.Bledy);
				}

				return stanPrzygotowaniaListuBlad;
			}

			StanPrzygotowaniaListuZEtykietami stanPrzygotowaniaListu = new StanPrzygotowaniaListuZEtykietami(przyjecieListu);
			stanPrzygotowaniaListu.Pliki.AddRange(wydrukEtykiety.Pliki);
			
			// Files are saved from the state's list, which at this point holds exactly the printed
			// files.
			_zapisywarka.ZapiszEtykiete(list.ID, stanPrzygotowaniaListu.Pliki);

			return stanPrzygotowaniaListu;
		}

	}
}
