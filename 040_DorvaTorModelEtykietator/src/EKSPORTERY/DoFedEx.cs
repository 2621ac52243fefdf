/*
 * Sends one FedEx shipment for a label run. It reads the current profile's FedEx account settings,
 * picks the account by carrier guid, converts the source parameters into a FedEx list record and
 * submits it through the injected IFedexZEtykietatora. Only a list the api reports as
 * PrzygotowanoList gets its number and time, goes into history with its communication messages,
 * and then has its label downloaded by that number.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
	public class DoFedEx
	{
		public static StanPrzygotowaniaListuZEtykietami Eksportuj(
			OdczytaneParametryStaleZeZrodla parametry,
			MetodaEksportuEnum metoda,
			string guidPrzewoznika,
			IBazaUstawien ustawienia,		
			IHistoriaDodajList historiaListow,
			IZawartoscPola pola,
			IFedexZEtykietatora api,
			IWyborKonta wyborKonta,			
			IHistoriaSlownikKrajow sloKrajow,
			IBledyPrzetwarzaniaKontener bledyPrzetwarzania,
			IZapisywanieDanychListu zapisywarka)
		{
			// Accounts come from the active profile's FedEx settings, so the profile in use
			// decides which guids can be found.
			UstawieniaFedEx ustawieniaProfilu = ustawienia.PobierzUstawienieAktualnegoProfilu<UstawieniaFedEx>(RodzajUstawienia.FedExKonta);
			IKontoDostepowe konto = wyborKonta.Wybierz(ustawieniaProfilu, guidPrzewoznika);
			if (konto == null)
			{
				return StanPrzygotowaniaListuZEtykietami.DlaBledu($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
			}
			
			// A chosen account that is not a KontoFedEx throws InvalidCastException here instead
			// of returning an error state.
			KontoFedEx kontoFedEx = (KontoFedEx)konto;
			
			RekordListuFedEx list = ListFedExEtykietaKonwerter.GetList(parametry, kontoFedEx, pola, bledyPrzetwarzania);
			StanPrzygotowaniaListu przyjecieListu = api.ZapiszList(list, kontoFedEx, bledyPrzetwarzania);
			// Any other status is passed back as is, before anything is written to history or
			// saved.
			if (przyjecieListu.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
			{
				return new StanPrzygotowaniaListuZEtykietami(przyjecieListu);
			}

			// Number and send time are set before DodajList so the stored history record carries
			// them; the returned ID then keys the saved messages and label.
			list.SetNadanie(przyjecieListu.NumerListu, DateTime.Now);
			list.ID = historiaListow.DodajList(list);
			przyjecieListu.IdListuHistoria = list.ID;
			przyjecieListu.NadanyList = list;
			przyjecieListu.RekordHistoiiNadanegoListu = list.GetRekordHistorii(sloKrajow);

			zapisywarka.ZapiszKomunikaty(list.ID, przyjecieListu.GetStanKomunikacji());

			StanPrzygotowaniaListuZEtykietami stanPrzygotowaniaListu = new StanPrzygotowaniaListuZEtykietami(przyjecieListu);

			StanOdpowiedziPobraniaPliku wydrukEtykiety = api.PobierzEtykiete(przyjecieListu.NumerListu, kontoFedEx);
			// Request and response are recorded whether or not the download succeeded.
			stanPrzygotowaniaListu.ZapiszRequestResponse(wydrukEtykiety.Request, wydrukEtykiety.Response);

			if (wydrukEtykiety.Status == StatusPobraniaEtykiety.Pobrano)
			{				
				zapisywarka.ZapiszEtykiete(list.ID, wydrukEtykiety.Plik);
				stanPrzygotowaniaListu.Pliki.Add(wydrukEtykiety.Plik);
			}
			else
			{
				// The list already sits in history, so a failed download keeps the number but
				// marks the state as prepared with a download error.
				stanPrzygotowaniaListu.Status = StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
				stanPrzygotowaniaListu.Bledy.AddRange(wydrukEtykiety.Bledy);
			}

			return stanPrzygotowaniaListu;
		}
	}
}
