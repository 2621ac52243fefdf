using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using DorvaTor.Model.Baza.DbModels;

namespace DorvaTor.Model.Baza
{
    public partial class FbDbContext : DbContext
    {
        /// <summary>
        /// The program's Firebird tables and columns are named in capitals with underscores: the set
        /// AllegroPostBuyFormData is the table ALLEGRO_POST_BUY_FORM_DATA, the property IdUzytWpr the column
        /// ID_UZYT_WPR, DorWSobote DOR_W_SOBOTE, Uzytkownik2Grupa UZYTKOWNIK_2_GRUPA. Wersja has no
        /// Id: its key is its version number, the column WERSJA. The few names that the program's SQL spells otherwise
        /// stand in InneNazwy.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            modelBuilder.Entity<Wersja>(wersja =>
            {
                wersja.HasKey(x => x.Wersja1);
                wersja.Property(x => x.Wersja1).HasColumnName("WERSJA");
            });

            foreach (var encja in modelBuilder.Model.GetEntityTypes())
            {
                encja.SetTableName(Regex.Replace(NazwaWBazie(encja.ClrType.Name), "(?<=[A-Z])(?=[0-9]_)", "_"));

                foreach (var wlasciwosc in encja.GetProperties())
                {
                    if (wlasciwosc.GetColumnName() == wlasciwosc.Name)
                    {
                        wlasciwosc.SetColumnName(NazwaWBazie(wlasciwosc.Name));
                    }
                }
            }
        }

        private static readonly Dictionary<string, string> InneNazwy = new Dictionary<string, string>
        {
            { "AllegroListUlsuga", "ALLEGRO_LIST_USLUGA" },
            { "B24TDostawa", "B24T_DOSTAWA" },
            { "B24TOdbior", "B24T_ODBIOR" },
            { "DorDo10", "DOR_DO_10" },
            { "DorDo12", "DOR_DO_12" },
            { "DorOd20Do7", "DOR_OD_20_DO_7" },
            { "DorPo17", "DOR_PO_17" },
            { "DorW90Min", "DOR_W_90_MIN" },
            { "Usl1720", "USL_17_20" },
            { "Usl24h", "USL_24H" },
            { "UslDost10", "USL_DOST_10" },
            { "UslDost10Premium", "USL_DOST_10_PREMIUM" },
            { "UslDost13", "USL_DOST_13" },
            { "UslDost13Premium", "USL_DOST_13_PREMIUM" },
            { "UslDostDo12", "USL_DOST_DO_12" },
            { "UslDostPo16", "USL_DOST_PO_16" },
            { "UslSysPalet11", "USL_SYS_PALET_1_1" },
        };

        private static string NazwaWBazie(string nazwa)
        {
            string inna;
            if (InneNazwy.TryGetValue(nazwa, out inna))
            {
                return inna;
            }

            return Regex.Replace(nazwa, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", "_").ToUpperInvariant();
        }
    }
}
