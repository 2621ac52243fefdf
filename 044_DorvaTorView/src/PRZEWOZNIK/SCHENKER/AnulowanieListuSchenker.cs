/*
 * Cancels a carrier label through the Schenker API by narrowing the generic access account to a
 * Schenker account, building a service from it, and turning a failed cancellation into an
 * exception.
 */
using DorvaTor.External.Schenker;
using DorvaTor.Model.PRZEWOZNIK.ANULOWANIE;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using System;
using System.Collections.Generic;

namespace DorvaTor.View.PRZEWOZNIK.SCHENKER
{
	public class AnulowanieListuSchenker : IAnulowanieListuPrzewoznika
	{
		public void Anuluj(IDaneListuDoAnulowaniaUPrzewoznika list, IKontoDostepowe konto)
		{
			// A wrong account type fails here, before any API call.
			KontoSchenker dane = konto as KontoSchenker ?? throw new Exception($"Nie udało się skonwertować konta dostępowego typu ({konto.GetType()}) na konto dostępowe Schenker.");
			SchenkerApiService serwis = new SchenkerApiService(dane, new List<OpakowanieSchenker>());
			StanAnulowaniaSchenker stan = serwis.AnulujList(list.NumerListu);
			// The exception message carries the returned status.
			if (!stan.CzySukces) throw new Exception($"Anulowanie listu w API Schenker nie powiodło się: {stan.GetStatus()}");
		}
	}
}
