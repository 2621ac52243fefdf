/*
 * Reads Polkurier and Pharmalink shipment records for display and for loading a single Pharmalink
 * shipment. Each method opens its own FbDbContext on _connString and disposes it when it returns,
 * so every query is materialized with ToList inside the using block. The two listing methods join
 * the general list table with a carrier table on the shared Id. They keep active rows of one
 * account whose DataEksportu falls within whole days, optionally narrow to rows lacking a list or
 * manifest number, and sort newest Id first. Each record is then built in two steps: general
 * fields from the list row, then carrier fields from the carrier row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Update.Internal;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Dynamic;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.Baza
{
	public partial class BazaDanychPP : IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository, DorvaTor.Model.ALLEGRO.INTERFEJSY.IHistoriaAllegroCore, IBazaOpakowania, IBazaKodowKreskowych, IHistoriaJasFbg, IHistoriaDsv, IHistoriaGlsDe, IHistoriaGlsHu, IUsuwanieListu, IHistoriaInPostShipX, IHistoriaNosniki, IHistoriaWza, IHistoriaStatusyDoObsluzenia, IHistoriaSchenker, ILokalizacjeRuch, DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY.IHistoriaPostInt, IHistoriaCzechLogistic, IPobieranieSlownikaCore, IHistoriaMagazynCore, IBazaDokumentowMagazynowych, IUzytkownicyPoKodzie, IUzytkownicyPoId, IHistoriaPacketa, IHistoriaRaben, IPobieranieNadan, DorvaTor.Model.PRZEWOZNIK.INTERFEJSY.IBazaPobierzDaneListuDoAnulowania, IHistoriaPolkurier, IHistoriaPharmalink, IHistoriaOlza, IUpsBazaTokenow, IUpsZapisywanieTokenu, IUpsPobieranieTokenu
	{
		#region polkurier pharmalink

		public List<WyswietlanyListPolkurier> GetListyPolkurier(bool bezNumeruListu, bool bezmanifestu, DateTime dataOd, DateTime dataDo, string guidKonta)
		{
			// Widens the range to whole days: a dataOd at 14:30 becomes 00:00:00 of that day and a
			// dataDo at 09:00 becomes 23:59:59 of its day, so both end days are included.
			var dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 00, 00, 00);
			var dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);

			// Results must be read with ToList before the context is disposed at the end of this
			// block.
			using (var kontekst = new FbDbContext(_connString))
			{
				var lp = kontekst.List;
				var lppol = kontekst.PolkurierList;

				// An inner join, so list rows with no Polkurier row of the same Id are dropped;
				// Aktywny is compared as the string "1".
				var zapytanie = lp.Join(lppol, listId => listId.Id, polkurierId => polkurierId.Id, (listId, polkurierId) => new { Polkurier = polkurierId, Lp = listId })
					.Where(x => x.Lp.Aktywny == "1" && x.Lp.GuidKonta == guidKonta && x.Lp.DataEksportu >= dataOdMin && x.Lp.DataEksportu <= dataDoMax);

				// The optional filters combine with AND: with both flags set, only lists missing
				// both NumerLp and NumerDwp remain. Null, empty and whitespace all count as
				// missing.
				if (bezNumeruListu == true)
				{
					zapytanie = zapytanie.Where(x => String.IsNullOrWhiteSpace(x.Lp.NumerLp));
				}

				if (bezmanifestu == true)
				{
					zapytanie = zapytanie.Where(x => String.IsNullOrWhiteSpace(x.Lp.NumerDwp));
				}

				// Highest Id first; ToList runs the query here.
				var listy = zapytanie.OrderByDescending(x => x.Lp.Id).ToList();

				// No match gives an empty list, not null.
				if (listy.Any() == false)
				{
					return new List<WyswietlanyListPolkurier>();
				}

				List<WyswietlanyListPolkurier> outListy = new List<WyswietlanyListPolkurier>();

				List<long> idListow = listy.Select(x => x.Polkurier.Id).ToList();

				var paczki = kontekst.PolkurierPaczka.Where(x => idListow.Contains(x.IdList)).ToList();

				foreach (var rekord in listy)
				{
					var paczkiTemp = paczki.Where(pk => pk.IdList == rekord.Polkurier.Id).ToList();

					WyswietlanyListPolkurier list = new WyswietlanyListPolkurier() { ID = rekord.Lp.Id };

					// The display object is handed to the general converter as its DaneNadania
					// base, which fills the fields shared by all carriers from the list row.
					// UzupelnijWspolne then adds the Polkurier-specific data from the joined row.
					DaneNadania standard = list;
					DaneNadaniaKonwerter.Uzupelnij(ref standard, rekord.Lp);
					ListPolkurierKonwerter.UzupelnijWspolne(list, rekord.Polkurier);

					outListy.Add(list);
				}

				return outListy;

			}

		}

		/// <summary>
		/// Loads one Pharmalink shipment by Id, throwing an Exception with the Id in its message
		/// when no Pharmalink row exists.
		/// </summary>
		public ListPharmalink GetListPharmalink(long id)
		{
			using (var kontekst = new FbDbContext(_connString))
			{
				var lppl = kontekst.PharmalinkList.FirstOrDefault(x => x.Id == id);
				if (lppl == null)
				{
					throw new Exception($"Brak listu Pharmalink o id: {id}");
				}

				// The general list row shares the same Id and is read separately, after the
				// Pharmalink row is confirmed.
				var lp = kontekst.List.FirstOrDefault(x => x.Id == id);

				List<PharmalinkPaczka> paczki = kontekst.PharmalinkPaczka.Where(x => x.IdList == id).ToList();

				// Packages are sorted by Id before conversion, so their order in the result is
				// fixed rather than left to the database.
				ListPharmalink list = ListPharmalinkKonwerter.NaList(lppl, paczki.OrderBy(x => x.Id).ToList());

				// The converted object is filled through its DaneNadania base, so general fields
				// from the list row are added to the same instance that is returned.
				var standard = (DaneNadania)list;
				DaneNadaniaKonwerter.Uzupelnij(ref standard, lp);

				return list;
			}
		}

		/// <summary>
		/// Same filtering, ordering and two-step building as GetListyPolkurier, applied to the
		/// Pharmalink tables.
		/// </summary>
		public List<WyswietlanyListPharmalink> GetListyPharmalink(bool bezNumeruListu, bool bezmanifestu, DateTime dataOd, DateTime dataDo, string guidKonta)
		{
			var dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 00, 00, 00);
			var dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);

			using (var kontekst = new FbDbContext(_connString))
			{
				var lp = kontekst.List;
				var lpPharmalink = kontekst.PharmalinkList;

				// The join is on the shared Id, as in the Polkurier query.
				var zapytanie = lp.Join(lpPharmalink, listId => listId.Id, pharmalinkId => pharmalinkId.Id, (listId, pharmalinkId) => new { Pharmalink = pharmalinkId, Lp = listId })
					.Where(x => x.Lp.Aktywny == "1" && x.Lp.GuidKonta == guidKonta && x.Lp.DataEksportu >= dataOdMin && x.Lp.DataEksportu <= dataDoMax);

				// The flag filters narrow the query only when set, treating null, empty or
				// whitespace numbers as missing.
				if (bezNumeruListu == true)
				{
					zapytanie = zapytanie.Where(x => String.IsNullOrWhiteSpace(x.Lp.NumerLp));
				}

				if (bezmanifestu == true)
				{
					zapytanie = zapytanie.Where(x => String.IsNullOrWhiteSpace(x.Lp.NumerDwp));
				}

				// Newest Id first; the query runs here.
				var listy = zapytanie.OrderByDescending(x => x.Lp.Id).ToList();

				// An empty match returns a new empty list rather than null.
				if (listy.Any() == false)
				{
					return new List<WyswietlanyListPharmalink>();
				}

				List<WyswietlanyListPharmalink> outListy = new List<WyswietlanyListPharmalink>();

				List<long> idListow = listy.Select(x => x.Pharmalink.Id).ToList();

				var paczki = kontekst.PharmalinkPaczka.Where(x => idListow.Contains(x.IdList)).ToList();

				foreach (var rekord in listy)
				{
					var paczkiTemp = paczki.Where(pl => pl.IdList == rekord.Pharmalink.Id).ToList();

					WyswietlanyListPharmalink list = new WyswietlanyListPharmalink() { ID = rekord.Lp.Id };

					// General fields are filled first through the DaneNadania base, then
					// UzupelnijWspolne adds the Pharmalink-specific data from the joined row.
					DaneNadania standard = list;
					DaneNadaniaKonwerter.Uzupelnij(ref standard, rekord.Lp);
					ListPharmalinkKonwerter.UzupelnijWspolne(list, rekord.Pharmalink);

					outListy.Add(list);
				}

				return outListy;

			}
		}

		#endregion
	}
}
