/*
 * Checkout forms and their items are read and soft-deleted through a context that each method
 * opens on _connString and disposes before it returns. No data is shared between calls except the
 * connection string. Rows count as active when their flag equals the stored form of true from
 * KonwertujFlageBool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.Baza.KONWERTERY;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// The active checkout forms saved within the given whole days (DateTime.MinValue leaves a bound
        /// open), newest first. The buyer's nick and e-mail narrow the result when given, matched as
        /// LIKE patterns.
        /// </summary>
        public List<TransakcjaDoWyswietleniaRest> PobierzTransakcjeRest(DateTime dataOd, DateTime dataDo, ParametryPobieraniaTransakcji parametry)
        {
            using (var db = new FbDbContext(_connString))
            {
                // The stored form of true is computed once and captured, so the query compares the
                // column with a plain value.
                var aktywny = KonwertujFlageBool(true);
                var z = db.AllegroCheckoutform.Where(x => x.CzyAktywny == aktywny);
                // The default DateTime.MinValue skips this bound, and so does the upper one below.
                if (dataOd > DateTime.MinValue)
                {
                    // The start is moved back to midnight, so a dataOd of 14:30 still includes
                    // forms saved earlier that day.
                    var dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 0, 0, 0);
                    z = z.Where(x => x.DataUtworzenia >= dataOdMin);
                }

                if (dataDo > DateTime.MinValue)
                {
                    // The end is moved forward to 23:59:59 of the dataDo day, so the whole last
                    // day up to that second is included.
                    var dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);
                    z = z.Where(x => x.DataUtworzenia <= dataDoMax);
                }

                // When parametry is null, both buyer filters are skipped. The text is passed to
                // LIKE unchanged, so without % or _ it matches only the whole value.
                if (!string.IsNullOrWhiteSpace(parametry?.NickKupujacego))
                {
                    z = z.Where(x => EF.Functions.Like(x.KupujacyLogin, parametry.NickKupujacego));
                }

                if (!string.IsNullOrWhiteSpace(parametry?.EmailKupujacego))
                {
                    z = z.Where(x => EF.Functions.Like(x.KupujacyEmail, parametry.EmailKupujacego));
                }

                // "Newest first" is taken here as highest Id first.
                var formularze = z.OrderByDescending(x => x.Id).ToList();
                // Distinct account ids let all accounts load in one query instead of one per form.
                // Forms without an account are left out of this list.
                var idKont = formularze.Where(x => x.IdKonta.HasValue).Select(x => (int)x.IdKonta.Value).Distinct().ToList();
                var konta = db.AllegroKonto.Where(x => idKont.Contains(x.Id)).ToList();

                var wynik = new List<TransakcjaDoWyswietleniaRest>();
                foreach (var formularz in formularze)
                {
                    var transakcja = TransakcjaDoWyswietleniaRestKonwerter.Konwertuj(formularz);
                    // What the converter leaves out: the form's state, its items and the account's name.
                    transakcja.DataAllegro = formularz.DataModAllegro ?? DateTime.MinValue;
                    // GetValueOrDefault turns a null column into 0, so an empty state becomes the
                    // enum member with value 0.
                    transakcja.Status = (StatusFormularzaEnum)formularz.Status.GetValueOrDefault();
                    transakcja.StatusZamowienia = (StatusZamowieniaEnum)formularz.StatusZamowienia.GetValueOrDefault();
                    transakcja.StatusWysylki = (StatusWysylkiEnum)formularz.StatusWysylki.GetValueOrDefault();
                    transakcja.RodzajGrupowania = (RodzajZamowieniaEnum)formularz.RodzajGr.GetValueOrDefault();
                    transakcja.LiczbaPozycji = formularz.LiczbaPoz.GetValueOrDefault();
                    transakcja.NumeryAukcji = formularz.Aukcje;
                    transakcja.NazwyAukcji = formularz.AukcjeNazwy;
                    // A form with no account, or with an account id that no longer matches a row,
                    // gets an empty name.
                    transakcja.NazwaKonta = konta.FirstOrDefault(x => x.Id == formularz.IdKonta)?.Nazwa ?? string.Empty;
                    wynik.Add(transakcja);
                }

                return wynik;
            }
        }

        /// <summary>
        /// The active items of a checkout form, in the order they were saved.
        /// </summary>
        public List<PozycjaZamowieniaAllegro> GetAllegroCheckoutFormItems(string idFormularza)
        {
            using (var db = new FbDbContext(_connString))
            {
                var aktywny = KonwertujFlageBool(true);
                // ToList runs the query first, so the projection copies only IdOferty in memory.
                return db.AllegroCheckoutformIt.Where(x => x.IdFod == idFormularza && x.CzyAktywny == aktywny).OrderBy(x => x.Id).ToList()
                    .Select(x => new PozycjaZamowieniaAllegro { IdOferty = x.IdOferty }).ToList();
            }
        }

        /// <summary>
        /// The form and its items are made inactive, so the next synchronisation, which fetches the
        /// forms without an active row, downloads the order again.
        /// </summary>
        public void UsunFormularz(long idRekordu, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                // When no form has this record id, the method returns without saving anything.
                var formularz = db.AllegroCheckoutform.FirstOrDefault(x => x.Id == idRekordu);
                if (formularz == null)
                {
                    return;
                }

                // The active value is taken before the form's flag changes. Items are matched by
                // the form's IdFod, not by the record id.
                var aktywny = KonwertujFlageBool(true);
                formularz.CzyAktywny = KonwertujFlageBool(false);
                formularz.IdUzytMod = idUzytkownika;
                formularz.DataModyfikacji = DateTime.Now;
                foreach (var pozycja in db.AllegroCheckoutformIt.Where(x => x.IdFod == formularz.IdFod && x.CzyAktywny == aktywny).ToList())
                {
                    pozycja.CzyAktywny = KonwertujFlageBool(false);
                }

                // A single SaveChanges writes the form and its items together.
                db.SaveChanges();
            }
        }
    }
}
