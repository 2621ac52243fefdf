/*
 * Builds a ListZwyklyFirmowyType from a Sello parcel record and
 * UstawieniaPaczkaDoListZwyklyFirmowy settings. It follows the same steps as the ListZwyklyType
 * conversion but generates no identifier and fills the lowercase adres property. Weight is taken
 * from the record when enabled and positive, otherwise from the configured default. The category
 * follows czyPriorytetowa, and the description is built by GetOpis.
 */
using System.Collections.Generic;
 using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
 using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
 using DorvaTor.ModelSTD.UTILS;
 using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_POCZTY
{
	public class PaczkaDoListZwyklyFirmowy
	{
		public static ListZwyklyFirmowyType Konwertuj
			(RekordPaczkiSello paczka,UstawieniaPaczkaDoListZwyklyFirmowy ustawienia, bool czyPriorytetowa)
		{
			ListZwyklyFirmowyType doPolecona = new ListZwyklyFirmowyType();

			doPolecona.adres = KonwerteryPocztyCommon.GetAdres(paczka);
			doPolecona.ilosc = 1;

			//wstawianie wagi
			if (ustawienia.WstawiajWageZSello && paczka.WagaTowaru > 0)
			{
				// The value is scaled by 1000 and truncated, so 1.2 gives 1200. A WagaTowaru of
				// zero or less falls through to the default branch.
				doPolecona.masa = (int)(paczka.WagaTowaru * 1000);
				doPolecona.masaSpecified = true;
			}
			else
			{
				if (ustawienia.UstawiajWageDomyslna)
				{
					doPolecona.masa = ustawienia.DomyslnaWaga;
					doPolecona.masaSpecified = true;
				}
				else
				{
					// When no default is configured, masaSpecified is cleared and masa is left
					// untouched.
					doPolecona.masaSpecified = false;
				}
			}

			doPolecona.gabaryt = ustawienia.DomyslnyGabaryt;
			doPolecona.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
			doPolecona.posteRestante = ustawienia.ZaznaczPosteRestante;
			doPolecona.opis = GetOpis(paczka, ustawienia);

			return doPolecona;
		}

		/// <summary>
		/// The description parts follow a fixed order, and a blank fixed text is skipped. Every
		/// other enabled field is added unchanged, goods symbols are joined with ";", and the final
		/// parts are joined with " ; ".
		/// </summary>
		private static string GetOpis(RekordPaczkiSello paczka, UstawieniaPaczkaDoListZwyklyFirmowy set)
		{
			List<string> czesciOpisu = new List<string>();
			if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
			{
				czesciOpisu.Add(set.StalyOpisZawartosci);
			}

			if (set.DodajSymbolPaczkiDoOpisu)
			{
				czesciOpisu.Add(paczka.SymbolPaczki);
			}

			if (set.DodajNumerParagonuDoOpisu)
			{
				czesciOpisu.Add(paczka.NumerParagonu);
			}

			if (set.DodajNickKupujacegoDoOpisu)
			{
				czesciOpisu.Add(paczka.NickKupujacego);
			}

			if (set.DodajNumerAukcjiDoOpisu)
			{
				czesciOpisu.Add(paczka.NumerAukcji);
			}

			if (set.DodajNazweAukcjiDoOpisu)
			{
				czesciOpisu.Add(paczka.TytulAukcji);
			}

			if (set.DodajSymboleTowarow)
			{
				czesciOpisu.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
			}

			return Laczenie.ZlaczStringi(czesciOpisu, " ; ");
		}
	}
}
