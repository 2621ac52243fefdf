/*
 * Reads and updates shipment records for the Packeta, PostInt and Raben carriers. Each method
 * opens its own FbDbContext on _connString, runs its queries and disposes the context before
 * returning, so no entity tracking carries over between calls. Single-record readers load a
 * carrier row and its item rows by the shared list id, then build the result with the carrier's
 * converter. The list readers join the generic List table with a carrier table on Id, filter by
 * active flag, account and export date range, and return newest first. The update methods load the
 * matching rows, set fields and call SaveChanges once at the end.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        #region Packeta

        /// <summary>
        /// Throws when no PacketaList row has this id. Item rows are sorted by Id before
        /// conversion, so their order does not depend on the database. The generic List row is not
        /// read here.
        /// </summary>
        public ListPacketa GetListPacketa(int id)
        {
            using (FbDbContext _context = new FbDbContext(_connString))
            {
                PacketaList packetaList= _context.PacketaList.FirstOrDefault(x => x.Id == id);
                if (packetaList == null) { throw new Exception(string.Format("Brak listu Packeta o id: {0}", id)); }
                List<PacketaTowar> packetaTowary = _context.PacketaTowar.Where(x => x.IdList == id).ToList();
                return ListPacketaKonwerter.NaList(packetaList, packetaTowary.OrderBy(x=>x.Id).ToList());
            }
        }

		public List<WyswietlanyListPacketa> GetListyPacketa(bool bezNumeruListu, bool bezmanifestu, DateTime dataOd, DateTime dataDo, string guidKonta)
		{
			// Both bounds are widened to whole days: dataOd becomes 00:00:00 and dataDo becomes
			// 23:59:59 of their days, so the range includes both days in full.
			DateTime dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 0, 0, 0);
			DateTime dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);

			using (FbDbContext _context = new FbDbContext(_connString))
			{
				// In each result, Lp holds the row from List and Packeta holds the matching
				// PacketaList row. Only List rows with Aktywny "1" and the given account pass the
				// filter.
				var joined = _context.List.Join(_context.PacketaList,
													listId => listId.Id,
													packetaId => packetaId.Id,
													(packetaId, listId) => new
													{
														Lp = packetaId,
														Packeta = listId
													}).Where(x => x.Lp.Aktywny == "1" && x.Lp.GuidKonta == guidKonta
														&& x.Lp.DataEksportu >= dataOdMin && x.Lp.DataEksportu <= dataDoMax).AsQueryable();

				// Each optional filter adds one more Where, so the flags combine with AND.
				if (bezNumeruListu) { joined = joined.Where(x => String.IsNullOrWhiteSpace(x.Lp.NumerLp)); }
				if (bezmanifestu) { joined = joined.Where(x => String.IsNullOrWhiteSpace(x.Lp.NumerDwp)); }


				var listy = joined.OrderByDescending(x => x.Lp.Id).ToList();
				// When nothing matches, an empty list is returned, never null.
				if(!listy.Any())
				{
					return new List<WyswietlanyListPacketa>();
				}

				List<WyswietlanyListPacketa> queryResult = new List<WyswietlanyListPacketa>();
				foreach (var l in listy)
				{
					WyswietlanyListPacketa wlp = new WyswietlanyListPacketa();
					wlp.ID = l.Lp.Id;

					// The display object is handled as its DaneNadania base, so the shared sender
					// fields come from the List row before the Packeta-specific fields are filled.
					DaneNadania daneNadania = wlp;
					DaneNadaniaKonwerter.Uzupelnij(ref daneNadania, l.Lp);
					ListPacketaKonwerter.Uzupelni(wlp, l.Packeta);

					queryResult.Add(wlp);
				}
				return queryResult;
			}
		}

		public void ZapiszDaneKurieraPacketa(int idListu, DaneZewnetrznegoKurieraPacketa daneKuriera, int idUzytkownika)
		{
			// Arguments are checked before any database connection is opened.
			if (idListu <= 0) { throw new ArgumentException("Nie podano id listu Packety, który ma być zmieniony."); }
			if (daneKuriera == null) { throw new ArgumentNullException("daneKuriera"); }
			using (FbDbContext _context = new FbDbContext(_connString))
			{
				PacketaList packetaList = _context.PacketaList.FirstOrDefault(x => x.Id == idListu);
				if (packetaList == null) { throw new Exception(string.Format("Nie znaleziono listu Packeta o id: {0}", idListu)); }

				packetaList.IdListuKuriera = daneKuriera.IdListuKuriera;
				packetaList.NumerTracking = daneKuriera.NumerTrackingu;
				packetaList.UrlTracking = daneKuriera.UrlTrackingu;

				// ZapiszNumerListu is given the same context, and SaveChanges runs only after it
				// returns.
				ZapiszNumerListu(_context, idListu, daneKuriera.NumerListu, idUzytkownika);

				_context.SaveChanges();
			}
		}

		#endregion


		#region PostInt 

		/// <summary>
		/// Neither lookup is checked for null, so a missing row reaches the converters as null.
		/// Item rows are converted in the order the query returns them.
		/// </summary>
		public ListPostInt GetListPostInt(int id)
		{
			using (FbDbContext _context = new FbDbContext(_connString))
			{
				ListPostInt wyswietlanyWza = new ListPostInt();

				List lyst = _context.List.FirstOrDefault(x => x.Id == id);
				PostIntList listWza = _context.PostIntList.FirstOrDefault(x => x.Id == id);

				DaneNadania daneNadania = wyswietlanyWza;
				DaneNadaniaKonwerter.Uzupelnij(ref daneNadania, lyst);
				ListPostIntKonwerter.Uzupelnij(wyswietlanyWza, listWza);

				List<PostIntTowar> towActiveTrue = _context.PostIntTowar.Where(x => x.IdList == id).ToList();
				wyswietlanyWza.Pozycje = ListPostIntKonwerter.GetPozycje(towActiveTrue);

				return wyswietlanyWza;
			}
		}

		public List<WyswietlanyListPostInt> GetListyPostInt(bool bezmanifestu, DateTime dataOd, DateTime dataDo, string guidKonta, string idDispatch)
		{
			DateTime dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 0, 0, 0);
			DateTime dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);

			using (FbDbContext _context = new FbDbContext(_connString))
			{
				var joined = _context.List.Join(_context.PostIntList,
													listId => listId.Id,
													postId => postId.Id,
													(postId, listId) => new
													{
														Lp = postId,
														Post = listId
													}).Where(x => x.Lp.Aktywny == "1" && x.Lp.GuidKonta == guidKonta
														&& x.Lp.DataEksportu >= dataOdMin && x.Lp.DataEksportu <= dataDoMax).AsQueryable();

				// The dispatch filter applies only when idDispatch has text. It compares the
				// PostInt row's DispatchId.
				if (!String.IsNullOrWhiteSpace(idDispatch))
				{
					joined = joined.Where(x => x.Post.DispatchId == idDispatch);
				}

				if (bezmanifestu) { joined = joined.Where(x => String.IsNullOrWhiteSpace(x.Lp.NumerDwp)); }


				var listy = joined.OrderByDescending(x => x.Lp.Id).ToList();
				if (!listy.Any()) { return new List<WyswietlanyListPostInt>(); }

				List<WyswietlanyListPostInt> queryResult = new List<WyswietlanyListPostInt>();
				foreach (var l in listy)
				{
					WyswietlanyListPostInt wlp = new WyswietlanyListPostInt();
					wlp.ID = l.Lp.Id;

					DaneNadania daneNadania = wlp;
					DaneNadaniaKonwerter.Uzupelnij(ref daneNadania, l.Lp);
					ListPostIntKonwerter.Uzupelnij(wlp, l.Post);

					queryResult.Add(wlp);
				}
				return queryResult;
			}
		}

		/// <summary>
		/// Ids with no matching PostIntList row are skipped without error. An empty id list updates
		/// nothing.
		/// </summary>
		public void SetPostIntDispatch(List<int> idListow, string dispatchNumer, string dispatchId)
		{
			using (FbDbContext _context = new FbDbContext(_connString))
			{
				List<PostIntList> listy = _context.PostIntList.Where(x => idListow.Contains((int)x.Id)).ToList();

				foreach (PostIntList l in listy)
				{
					l.DispatchId = dispatchId;
					l.DispatchNumer = dispatchNumer;
				}
				_context.SaveChanges();
			}
		}

		/// <summary>
		/// Every matched row gets the same registerNumer, and one SaveChanges writes them all
		/// together.
		/// </summary>
		public void SetPostIntRegister(List<int> IdListow, string registerNumer)
		{
			using (FbDbContext _context = new FbDbContext(_connString))
			{
				List<PostIntList> listy = _context.PostIntList.Where(x => IdListow.Contains((int)x.Id)).ToList();

				foreach (PostIntList l in listy)
				{
					l.RegisterNumer = registerNumer;
				}
				_context.SaveChanges();
			}
		}

		#endregion


		#region Raben

		/// <summary>
		/// Only a missing RabenList row throws. The List row is not checked, and packages are
		/// sorted by Id before conversion.
		/// </summary>
		public ListRaben GetListRaben(long id)
        {
            using (FbDbContext _context = new FbDbContext(_connString))
            {
                RabenList rabenList = _context.RabenList.FirstOrDefault(x => x.Id == id);
                if (rabenList == null) { throw new Exception(string.Format("Brak listu Rabeno id: {0}", id)); }

                List lyst = _context.List.FirstOrDefault(x => x.Id == id);

                List<RabenPaczka> rabenPaczka = _context.RabenPaczka.Where(x => x.IdList == id).ToList();

                ListRaben query = ListRabenKonwerter.NaList(rabenList, rabenPaczka.OrderBy(x => x.Id).ToList()); 

                // The common sender fields are filled after the Raben conversion, on the same
                // object that is returned.
                DaneNadania daneNadania = query;
                DaneNadaniaKonwerter.Uzupelnij(ref daneNadania, lyst);

                return query;
            }
        }

        #endregion
    }
}
