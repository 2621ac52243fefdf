/*
 * Builds a ListZwyklyType from one Sello parcel record and its UstawieniaPaczkaDoListZwykly
 * settings. The address comes from the shared KonwerteryPocztyCommon helper, and a fresh
 * identifier is generated on each call. Weight comes from the record or from a default. The size
 * class and poste restante flag come straight from the settings, while czyPriorytetowa picks the
 * category. GetOpis assembles the description from whichever parts the settings enable.
 */
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_POCZTY
{
	public class PaczkaDoListZwykly
	{
		public static ListZwyklyType Konwertuj(RekordPaczkiSello paczka,UstawieniaPaczkaDoListZwykly ustawienia, bool czyPriorytetowa)
		{
			ListZwyklyType doPolecona = new ListZwyklyType();

			doPolecona.Adres = KonwerteryPocztyCommon.GetAdres(paczka);
			// A new GUID in upper case with its dashes removed, which gives 32 hex characters.
			// Every call produces a different value.
			doPolecona.guid = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");
			doPolecona.ilosc = 1;

			//wstawianie wagi
			if (ustawienia.WstawiajWageZSello && paczka.WagaTowaru > 0)
			{
				// WagaTowaru is multiplied by 1000 and truncated toward zero, so 0.4567 becomes
				// 456. A zero or negative WagaTowaru skips this branch and goes to the default
				// settings instead.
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
					// In this branch masaSpecified is left at whatever the new object holds,
					// unlike the two branches above.
					doPolecona.masa = 0;
				}
			}

			doPolecona.gabaryt = ustawienia.DomyslnyGabaryt;
			doPolecona.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
			doPolecona.posteRestante = ustawienia.ZaznaczPosteRestante;
			doPolecona.opis = GetOpis(paczka, ustawienia);

			return doPolecona;
		}

		/// <summary>
		/// Parts are added in a fixed order: fixed text (skipped when blank or whitespace), parcel
		/// symbol, receipt number, nick, auction number, auction title, then goods symbols joined
		/// with ";". Enabled fields are added as they are, and all parts are then joined with " ;
		/// ".
		/// </summary>
		private static string GetOpis(RekordPaczkiSello paczka, UstawieniaPaczkaDoListZwykly set)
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
