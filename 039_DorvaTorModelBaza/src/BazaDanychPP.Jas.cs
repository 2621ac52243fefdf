using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// The active JAS lists of one account exported within the given whole days, newest first.
        /// bezmanifestu keeps those without a manifest number unless wszystkie asks for every list.
        /// </summary>
        public List<ListJasWyswietlany> GetListyJas(bool bezmanifestu, bool wszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            var dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 0, 0, 0);
            var dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);
            using (var db = new FbDbContext(_connString))
            {
                var z = from listId in db.List
                        join jasId in db.JasList on listId.Id equals jasId.Id
                        where listId.Aktywny == "1" && listId.GuidKonta == guidKonta && listId.DataEksportu >= dataOdMin && listId.DataEksportu <= dataDoMax
                        select new { listId, jasId };

                if (bezmanifestu && !wszystkie)
                {
                    z = z.Where(x => string.IsNullOrWhiteSpace(x.listId.NumerDwp));
                }

                var wynik = new List<ListJasWyswietlany>();
                foreach (var wiersz in z.OrderByDescending(x => x.listId.Id).ToList())
                {
                    var lp = wiersz.listId;
                    var list = new ListJasWyswietlany();
                    DaneNadania nadanie = list;
                    DaneNadaniaKonwerter.Uzupelnij(ref nadanie, lp);
                    // The JAS id fetches the label; the recipient, description, parcels and COD
                    // come from the history row for the manifest.
                    list.IdOperatora = wiersz.jasId.IdOperatora;
                    list.AdresOdbiorcy = string.Join(" ", new[] { lp.OdbiorcaNazwa, lp.OdbiorcaUlica, lp.OdbiorcaNumerDomu, lp.OdbiorcaKodPocztowy, lp.OdbiorcaMiasto }.Where(x => !string.IsNullOrWhiteSpace(x)));
                    list.Opis = lp.OpisZawartosci;
                    list.LiczbaPaczek = lp.LiPaczek ?? 0;
                    list.KwotaPobrania = lp.PobranieKwota ?? 0;
                    wynik.Add(list);
                }

                return wynik;
            }
        }
    }
}
