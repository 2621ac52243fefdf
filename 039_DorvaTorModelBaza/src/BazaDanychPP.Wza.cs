/*
 * Reads and updates WZA shipments. Each one is a List row plus an AllegroList row with the same
 * id, with parcels in AllegroPaczka and services in AllegroListUlsuga. Status changes first load
 * the AllegroList row through PobierzListWza, which throws when the row is missing. They then
 * stamp the List row's modifier and end with one SaveChanges, so the status and the List changes
 * are stored together. ZapiszSzczegolyPaczkiWza pairs the returned parcel numbers with the saved
 * parcels by position. Cancelling takes two steps: a request (Anulowanie) and then the confirmed
 * cancellation (Anulowano), which also deactivates the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// The active WZA lists of one account exported within the given whole days, newest first, each
        /// with its parcels (in the order they were saved) and additional services.
        /// </summary>
        public List<WyswietlanyListWza> GetListyWza(bool bezmanifestu, bool bezListu, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // The time of day is dropped from dataOd, and dataDo is moved to 23:59:59 of its day.
            // For example, dataDo at 10:30 still includes lists exported at 18:00 that same day.
            var dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 0, 0, 0);
            var dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);
            using (var db = new FbDbContext(_connString))
            {
                // Only lists that have an AllegroList row with the same id are included, so lists
                // of other carriers drop out.
                var z = from listId in db.List
                        join wzaId in db.AllegroList on (long?)listId.Id equals wzaId.Id
                        where listId.Aktywny == "1" && listId.GuidKonta == guidKonta && listId.DataEksportu >= dataOdMin && listId.DataEksportu <= dataDoMax
                        select new { Wza = wzaId, Lp = listId };

                if (bezListu)
                {
                    // With bezListu set, only lists whose NumerLp is empty or whitespace remain.
                    z = z.Where(x => string.IsNullOrWhiteSpace(x.Lp.NumerLp));
                }

                if (bezmanifestu)
                {
                    // With bezmanifestu set, only lists whose NumerDwp is empty or whitespace
                    // remain; both filters can apply together.
                    z = z.Where(x => string.IsNullOrWhiteSpace(x.Lp.NumerDwp));
                }

                // Higher ids come first, which is taken as newest first.
                var listy = z.OrderByDescending(x => x.Lp.Id).ToList();
                if (!listy.Any())
                {
                    return new List<WyswietlanyListWza>();
                }

                // Parcels and services for all found lists are loaded in two queries, then split
                // per list in memory below. Ordering by Id keeps each list's items in the order
                // they were saved.
                var idListow = listy.Select(x => (long)x.Lp.Id).ToList();
                var paczki = db.AllegroPaczka.Where(x => idListow.Contains(x.IdList)).OrderBy(x => x.Id).ToList();
                var uslugi = db.AllegroListUlsuga.Where(x => idListow.Contains(x.IdList)).OrderBy(x => x.Id).ToList();

                var wynik = new List<WyswietlanyListWza>();
                foreach (var lista in listy)
                {
                    var list = AllegroListKonwerter.ZBazy(lista.Lp, lista.Wza);
                    // A list with no parcels gets an empty collection from the filter, not null.
                    list.Paczki = AllegroPaczkaKonwerter.Konwertuj(paczki.Where(x => x.IdList == lista.Lp.Id).ToList());
                    list.UslugiDodatkowe = uslugi.Where(x => x.IdList == lista.Lp.Id).Select(x => x.IdUslugi).ToList();
                    wynik.Add(list);
                }

                return wynik;
            }
        }

        /// <summary>
        /// The status and the service id (idAllegro) are stored together with the List modification
        /// stamp in one save.
        /// </summary>
        public void ZapiszStanTworzeniaListuWza(long idListu, StatusListuWza status, string idAllegro, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                var wza = PobierzListWza(db, idListu);
                wza.Status = (short)status;
                wza.IdAllegro = idAllegro;
                OznaczModyfikacjeListu(db, idListu, idUzytkownika);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The returned parcels carry their numbers in the order the parcels were saved, one for each
        /// (as AllegroHelpers.DopasujNumeryDoPaczek pairs them); the first number becomes the list's
        /// number and the list counts as created.
        /// </summary>
        public void ZapiszSzczegolyPaczkiWza(long idListu, List<PaczkaWzaZwracana> paczkiZNumerami, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                var wza = PobierzListWza(db, idListu);
                // These parcels are ordered by Id so that index i matches the i-th returned
                // number. A different count throws before anything is changed.
                var zapisanePaczki = db.AllegroPaczka.Where(x => x.IdList == idListu).OrderBy(x => x.Id).ToList();
                if (zapisanePaczki.Count != paczkiZNumerami.Count)
                {
                    throw new InvalidOperationException($"Nieprawidłowa liczba paczek: zapisanych = {zapisanePaczki.Count}, z numerami: {paczkiZNumerami.Count}");
                }

                var idPaczekListu = zapisanePaczki.Select(x => x.IdListPaczka).ToList();
                var paczkiListu = db.ListPaczka.Where(x => idPaczekListu.Contains(x.Id)).ToList();
                for (int i = 0; i < zapisanePaczki.Count; ++i)
                {
                    zapisanePaczki[i].Numer = paczkiZNumerami[i].NumerPaczki;
                    // The matching ListPaczka row gets the same number; if it is missing, only the
                    // AllegroPaczka row is numbered.
                    var paczkaListu = paczkiListu.FirstOrDefault(x => x.Id == zapisanePaczki[i].IdListPaczka);
                    if (paczkaListu != null)
                    {
                        paczkaListu.Numer = paczkiZNumerami[i].NumerPaczki;
                    }
                }

                // The status is set to Utworzony even when no main list number is found.
                wza.Status = (short)StatusListuWza.Utworzony;
                var numerListu = AllegroHelpers.GetGlownyNumerListu(paczkiZNumerami);
                if (!string.IsNullOrEmpty(numerListu))
                {
                    ZapiszNumerListu(db, (int)idListu, numerListu, idUzytkownika);
                }
                else
                {
                    // Without a list number, only the List row's modifier and modification date
                    // are stamped.
                    OznaczModyfikacjeListu(db, idListu, idUzytkownika);
                }

                db.SaveChanges();
            }
        }

        /// <summary>
        /// The cancellation was accepted by the service: its id is kept for checking its status later.
        /// </summary>
        public void OznaczListWzaJakoZgloszonyDoAnulowania(long idListu, string guidAnulowania, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                var wza = PobierzListWza(db, idListu);
                wza.GuidAnulowania = guidAnulowania;
                wza.Status = (short)StatusListuWza.Anulowanie;
                OznaczModyfikacjeListu(db, idListu, idUzytkownika);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Cancelled at the service: the list is marked cancelled and removed (made inactive) here.
        /// </summary>
        public void OznaczListWzaJakoAnulowany(long idListu, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                var wza = PobierzListWza(db, idListu);
                wza.Status = (short)StatusListuWza.Anulowano;
                // The status change and the deactivation done by UsunListCmd are saved together by
                // the single SaveChanges below.
                UsunListCmd(db, (int)idListu, idUzytkownika);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// This helper is used by every status writer, so a missing WZA row stops the call before
        /// any change is saved.
        /// </summary>
        private static DbModels.AllegroList PobierzListWza(FbDbContext db, long idListu)
        {
            var wza = db.AllegroList.FirstOrDefault(x => x.Id == idListu);
            if (wza == null)
            {
                throw new InvalidOperationException($"Brak listu WzA o identyfikatorze: {idListu}");
            }

            return wza;
        }

        /// <summary>
        /// A missing List row is skipped without an error. The changes are only tracked here; the
        /// caller's SaveChanges stores them.
        /// </summary>
        private static void OznaczModyfikacjeListu(FbDbContext db, long idListu, int idUzytkownika)
        {
            var list = db.List.FirstOrDefault(x => x.Id == idListu);
            if (list != null)
            {
                list.IdUzytMod = idUzytkownika;
                list.DataModyfikacji = DateTime.Now;
            }
        }
    }
}
