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
                        select listId;

                if (bezmanifestu && !wszystkie)
                {
                    z = z.Where(x => string.IsNullOrWhiteSpace(x.NumerDwp));
                }

                var wynik = new List<ListJasWyswietlany>();
                foreach (var lp in z.OrderByDescending(x => x.Id).ToList())
                {
                    var list = new ListJasWyswietlany();
                    DaneNadania nadanie = list;
                    DaneNadaniaKonwerter.Uzupelnij(ref nadanie, lp);
                    wynik.Add(list);
                }

                return wynik;
            }
        }
    }
}
