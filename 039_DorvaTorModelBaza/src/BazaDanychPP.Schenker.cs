/*
 * Reads Schenker shipments, where each shipment has a general row in List and a Schenker row in
 * SchenkerList that share the same id. GetListySchenker joins the two tables into a short display
 * list. GetListSchenker loads one shipment fully: DaneNadaniaKonwerter fills the common shipping
 * data, and the Schenker fields, parcels, dangerous goods and references come from their own
 * tables. The private converters turn parcel and dangerous-goods rows into model objects,
 * replacing missing numbers with zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// The active Schenker lists of one account exported within the given whole days, newest first.
        /// </summary>
        public List<WyswietlanyListSchenker> GetListySchenker(bool bezmanifestu, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // The start is moved to midnight and the end to 23:59:59 of its day, so a range from
            // one day to that same day covers the whole day, whatever times were passed.
            var dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 0, 0, 0);
            var dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);
            using (var db = new FbDbContext(_connString))
            {
                // The join matches the List id, widened to long, with the SchenkerList id, so a
                // list without a Schenker row is left out. Only rows with Aktywny "1" that belong
                // to the given account count.
                var z = from listId in db.List
                        join schenkerId in db.SchenkerList on (long)listId.Id equals schenkerId.Id
                        where listId.Aktywny == "1" && listId.GuidKonta == guidKonta && listId.DataEksportu >= dataOdMin && listId.DataEksportu <= dataDoMax
                        select new { Schenker = schenkerId, Lp = listId };

                if (bezmanifestu)
                {
                    // With bezmanifestu set, only shipments whose NumerDwp is null, empty or
                    // whitespace remain.
                    z = z.Where(x => string.IsNullOrWhiteSpace(x.Lp.NumerDwp));
                }

                // Sorting by descending List id puts the newest shipments first.
                var listy = z.OrderByDescending(x => x.Lp.Id).ToList();
                var wynik = new List<WyswietlanyListSchenker>();
                foreach (var lista in listy)
                {
                    var list = new WyswietlanyListSchenker();
                    // The list is viewed through its base type DaneNadania because the converter
                    // takes that type by reference. The object added to the result is list itself.
                    DaneNadania nadanie = list;
                    DaneNadaniaKonwerter.Uzupelnij(ref nadanie, lista.Lp);
                    // A missing product type becomes 0 cast to the enum.
                    list.TypProduktu = (TypProduktuSchenker)lista.Schenker.TypProduktu.GetValueOrDefault();
                    wynik.Add(list);
                }

                return wynik;
            }
        }

        /// <summary>
        /// The whole shipment with its parcels (in the order they were saved), dangerous goods and
        /// references; a missing shipment is an error.
        /// </summary>
        public ListSchenker GetListSchenker(int id)
        {
            using (var db = new FbDbContext(_connString))
            {
                // Both rows are looked up by the same id, and a shipment is complete only when
                // both exist.
                var schenker = db.SchenkerList.FirstOrDefault(x => x.Id == id);
                var lp = db.List.FirstOrDefault(x => x.Id == id);
                if (schenker == null || lp == null)
                {
                    throw new Exception($"Brak listu Schenker w bazie programu o id: {id}");
                }

                var wynik = new ListSchenker();
                DaneNadania nadanie = wynik;
                DaneNadaniaKonwerter.Uzupelnij(ref nadanie, lp);

                wynik.TypProduktu = (TypProduktuSchenker)schenker.TypProduktu.GetValueOrDefault();
                // Missing pickup and delivery dates become DateTime.MinValue.
                wynik.OdbiorOd = schenker.OdbiorDataOd ?? DateTime.MinValue;
                wynik.OdbiorDo = schenker.OdbiorDataDo ?? DateTime.MinValue;
                wynik.UstawDateDoreczenia = KonwertujFlageBool(schenker.DoreczenieData);
                wynik.DoreczenieOd = schenker.DoreczenieDataOd ?? DateTime.MinValue;
                wynik.DoreczenieDo = schenker.DoreczenieDataDo ?? DateTime.MinValue;
                wynik.Komentarz = schenker.Komentarz;
                wynik.InstrukcjeDoreczenia = schenker.InstrukcjeDor;
                wynik.Nadawca = SchenkerListKonwerter.GetNadawca(schenker);
                wynik.Odbiorca = SchenkerListKonwerter.GetOdbiorca(schenker);
                wynik.Platnik = SchenkerListKonwerter.GetPlatnik(schenker);
                wynik.Uslugi = SchenkerListKonwerter.GetUslugi(schenker);
                // CzyOdbiorNaDzien is set from the stored flag after GetUslugi has built the
                // services object.
                wynik.Uslugi.CzyOdbiorNaDzien = KonwertujFlageBool(schenker.UslOdbDzien);

                // ToList runs each query first, so the conversion after it runs in memory on the
                // loaded rows.
                wynik.Paczki = db.SchenkerPaczka.Where(x => x.IdList == id).OrderBy(x => x.Id).ToList().Select(x => KonwertujPaczkeSchenker(x)).ToList();
                wynik.Adr = db.SchenkerListAdr.Where(x => x.IdList == id).OrderBy(x => x.Id).ToList().Select(x => KonwertujAdrSchenker(x)).ToList();
                // A missing reference type becomes 0 cast to the enum.
                wynik.Referencje = db.SchenkerListRef.Where(x => x.IdList == id).OrderBy(x => x.Id).ToList()
                    .Select(x => new ReferencjaSchenker((TypReferencjiSchenker)x.Typ.GetValueOrDefault(), x.Numer)).ToList();
                return wynik;
            }
        }

        private static PaczkaSchenker KonwertujPaczkeSchenker(SchenkerPaczka paczka)
        {
            // Ids are narrowed to int, and missing numbers, counts and sizes become 0. The
            // stacking and non-standard flags are converted from their stored form.
            return new PaczkaSchenker
            {
                Id = (int)paczka.Id,
                IdListu = (int)paczka.IdList,
                IdHistorii = paczka.IdListPaczka,
                IdOpakowania = paczka.IdOpakowania.GetValueOrDefault(),
                Nazwa = paczka.Nazwa,
                KodOpakowania = paczka.KodOpakowania,
                LiczbaOpakowan = paczka.LiOpakowan.GetValueOrDefault(),
                TypZabezpieczenia = paczka.TypZabezp,
                Waga = paczka.Waga.GetValueOrDefault(),
                Objetosc = paczka.Objetosc.GetValueOrDefault(),
                Dlugosc = paczka.Dlugosc.GetValueOrDefault(),
                Szerokosc = paczka.Szerokosc.GetValueOrDefault(),
                Wysokosc = paczka.Wysokosc.GetValueOrDefault(),
                CzyPietrowanie = KonwertujFlageBool(paczka.Pietrowanie),
                CzyNiestandard = KonwertujFlageBool(paczka.Niestandard),
                Numer = paczka.Numer
            };
        }

        private static AdrSchenker KonwertujAdrSchenker(SchenkerListAdr adr)
        {
            // Missing weight and package count become 0, and the quantity-exemption flag is
            // converted from its stored form.
            return new AdrSchenker
            {
                NumerUN = adr.Un,
                Grupa = adr.Grupa,
                Waga = adr.Waga.GetValueOrDefault(),
                LiczbaOpakowan = adr.LiOpakowan.GetValueOrDefault(),
                TypOpakowania = adr.TypOpakowania,
                WylaczenieNaIlosc = KonwertujFlageBool(adr.WylNaIlosc),
                Uwagi = adr.Uwagi,
                NazwaTechniczna = adr.NazwaTechniczna
            };
        }
    }
}
