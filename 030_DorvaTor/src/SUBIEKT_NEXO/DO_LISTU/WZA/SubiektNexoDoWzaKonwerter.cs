/*
 * Builds a WZA shipping list (ListWza) from a Subiekt nexo document, a WZA account and processing
 * settings. GetListBezPunktu fills in the source data, sender, pickup place, cash on delivery,
 * recipient, parcels, reference and delivery service in turn; GetListZPunktem calls it and then
 * adds a pickup point id to the recipient. The account's CzyNoweAPI flag decides where description
 * and insured value go: on the list itself, or on each parcel. The delivery service id is chosen
 * through WyborUslugWzaService for every export method except WzaAllegroOneKurierXpress. A small
 * helper also derives an XML file name from the export method.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.PRZEWOZNIK.WZA;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA
{
    public class SubiektNexoDoWzaKonwerter
    {
        private Model.INTERFEJSY.IWindowService _windowService;
		private Model.INTERFEJSY.IMessageBoxService _messageService;

		/// <summary>
		/// The window service is handed to WyborUslugWzaService when a delivery service has to be
		/// picked.
		/// </summary>
		public SubiektNexoDoWzaKonwerter(Model.INTERFEJSY.IWindowService windowService, Model.INTERFEJSY.IMessageBoxService messageService)
        {
            _windowService = windowService;
			_messageService = messageService;
		}

		public ListWza GetListZPunktem(DokumentSubiektNexo dokument, MetodaEksportuEnum metoda, SubiektNexoDoWzaPunktyUstawienia ustawienia, KontoWza konto)
		{
			var list = GetListBezPunktu(dokument, metoda, ustawienia, konto);
			// This must run after GetListBezPunktu, because Odbiorca only exists once that method
			// has built it.
			list.Odbiorca.IdPunktuOdbioru = OpisNexoService.Get(dokument, ustawienia.PunktOdbioru);
			return list;
		}

		public ListWza GetListBezPunktu(DokumentSubiektNexo dokument, MetodaEksportuEnum metoda, SubiektNexoDoWzaUstawienia ustawienia, KontoWza konto)
        {
			var list = new ListWza();

			// The list is stamped with the local time at the moment of conversion.
			list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), DateTime.Now, konto);
			list.MetodaEksportu = metoda;
			list.Guid = AllegroHelpers.GenerujUuid();
			list.Nadawca = konto.Nadawca;
			list.MiejscePodjecia = konto.MiejscePodjecia;
			
			list.Pobranie = GetPobranie(dokument, ustawienia);

			list.Odbiorca = GetOdbiorca(dokument);

			list.Paczki = GetPaczki(dokument, ustawienia, konto.CzyNoweAPI);

			list.Referencja = OpisNexoService.Get(dokument, ustawienia.Referencja);
			// The reference is standardized with '-' only when it is non-empty; a null or empty
			// value is kept as it is.
			if (!string.IsNullOrEmpty(list.Referencja))
			{
				list.Referencja = StringUtilsStd.Standaryzuj(list.Referencja, true, '-');
			}			

			//To jest do wyboru usługi dostawy
			if (metoda != MetodaEksportuEnum.WzaAllegroOneKurierXpress)
			{
				var wyborUslugWzaService = new WyborUslugWzaService(_windowService);
				// This runs after Pobranie and Odbiorca are set because it reads CzyPobraniowy()
				// and the recipient's country code. For WzaAllegroOneKurierXpress the step is
				// skipped and IdUslugi keeps its default.
				list.IdUslugi = wyborUslugWzaService.GetIdUslugi(konto, metoda, list.CzyPobraniowy(), list.Odbiorca.Adres.KodKraju);
			}

			// With the new API, description and insured value are set once on the list, and
			// GetPaczki leaves them off the parcels; with the old API the reverse holds.
			if (konto.CzyNoweAPI)
			{
				list.OpisPrzesylki = OpisNexoService.Get(dokument, ustawienia.OpisPaczki);

				list.Ubezpieczenie = new KwotaWza();
				list.Ubezpieczenie.Wartosc = UbezpieczenieNexoService.Get(dokument, ustawienia.WartoscPaczki);
				// Currency is taken from the settings field when anything is set there, otherwise
				// from the document, otherwise "PLN".
				list.Ubezpieczenie.Waluta = ustawienia.WalutaWartosciPaczki.CzyUstawioneCokolwiek() ? OpisNexoService.Get(dokument, ustawienia.WalutaWartosciPaczki) : GetWalutaZDokumentu(dokument.Waluta);
			}

			return list;
		}

		private PobranieWza GetPobranie(DokumentSubiektNexo dokument, SubiektNexoDoWzaUstawienia ustawienia)
		{
			var pobranie = new PobranieWza();
			pobranie.Kwota = new KwotaWza();
			pobranie.Kwota.Wartosc = dokument.KwotaPobrania;
			pobranie.Kwota.Waluta = GetWalutaZDokumentu(dokument.Waluta);
			pobranie.NumerKonta = ustawienia.NumerRachunku;
			pobranie.WlasicielKonta = ustawienia.WlascicielKonta;
			return pobranie;
		}

		private string GetWalutaZDokumentu(string dokumentWaluta)
		{
			// A null, empty or whitespace-only currency counts as missing, so "  " gives "PLN"
			// while "EUR" is returned unchanged.
			if (!string.IsNullOrWhiteSpace(dokumentWaluta))
				return dokumentWaluta;

			return "PLN";
		}
			
		private List<PaczkaWza> GetPaczki(DokumentSubiektNexo dokument, SubiektNexoDoWzaUstawienia ustawienia, bool czyNoweApi)
        {
			// If this count is zero or negative, the loop never runs and the list has no parcels.
			var liczbaPaczek = LiczbaPaczekNexoService.Get(dokument, ustawienia.LiczbaPaczek);

			var paczki = new List<PaczkaWza>();
            // Nothing inside the loop depends on i, so all parcels get the same type, weight,
            // dimensions and, with the old API, the same value.
            for (int i = 0; i < liczbaPaczek; i++)
            {
                var paczka = new PaczkaWza();
                paczka.Typ = ustawienia.DomyslnyTypPaczki;

				paczka.Waga = WagaNexoService.Get(dokument, ustawienia.DomyslnaWaga);

				var wymiary = WymiaryNexoService.Get(dokument, ustawienia.DomyslneWymiary);
				// Each dimension is passed through ZaokraglanieStd.WGoreDoCalkowitej before it is
				// stored on the parcel.
				paczka.Dlugosc = ZaokraglanieStd.WGoreDoCalkowitej(wymiary.Dlugosc);
				paczka.Szerokosc = ZaokraglanieStd.WGoreDoCalkowitej(wymiary.Szerokosc);
				paczka.Wysokosc = ZaokraglanieStd.WGoreDoCalkowitej(wymiary.Wysokosc);


				if (!czyNoweApi)
				{
					paczka.Opis = OpisNexoService.Get(dokument, ustawienia.OpisPaczki);
					paczka.Wartosc = new KwotaWza();
					paczka.Wartosc.Wartosc = UbezpieczenieNexoService.Get(dokument, ustawienia.WartoscPaczki);
					paczka.Wartosc.Waluta = ustawienia.WalutaWartosciPaczki.CzyUstawioneCokolwiek() ? OpisNexoService.Get(dokument, ustawienia.WalutaWartosciPaczki) : GetWalutaZDokumentu(dokument.Waluta);
				}			

				paczki.Add(paczka);
            }

            return paczki;
        }

        private KontrahentWza GetOdbiorca(DokumentSubiektNexo dokument)
        {
            AdresSubiektNexo adres = dokument.AdresDoWysylki;

			// The single address name fills both NazwaFirmy and Nazwisko.
			var odbiorca = new KontrahentWza() { NazwaFirmy = adres.Nazwa, Nazwisko = adres.Nazwa, Email = adres.Email, Telefon = adres.Telefon };

            var adresWza = new AdresWza();
            // Street, house number and unit number are merged into one street line.
            adresWza.Ulica = DorvaTor.ModelSTD.UTILS.StringUtilsStd.GetUlicaZNumerem(adres.Ulica, adres.NumerDomu, adres.NumerLokalu);
            adresWza.KodKraju = adres.KodKraju;
            adresWza.Miasto = adres.Miejscowosc;
            adresWza.KodPocztowy = adres.KodPocztowy;

            odbiorca.Adres = adresWza;

            return odbiorca;
        }
    }

	public class SubiektNexoDoWzaNazwyPlikow
	{
		public static string Get(MetodaEksportuEnum metoda)
		{
			// For example, WzaAllegroOneKurierXpress gives
			// "subiekt_nexo_WzaAllegroOneKurierXpress.xml".
			return "subiekt_nexo_" + metoda.ToString() + ".xml";
		}
	}
}
