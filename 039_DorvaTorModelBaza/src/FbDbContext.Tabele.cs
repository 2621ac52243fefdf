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
        /// ID_UZYT_WPR. Wersja has no Id: its key is its version number, the column WERSJA.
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
                encja.SetTableName(NazwaWBazie(encja.ClrType.Name));

                foreach (var wlasciwosc in encja.GetProperties())
                {
                    if (wlasciwosc.GetColumnName() == wlasciwosc.Name)
                    {
                        wlasciwosc.SetColumnName(NazwaWBazie(wlasciwosc.Name));
                    }
                }
            }
        }

        private static string NazwaWBazie(string nazwa)
        {
            return Regex.Replace(nazwa, "(?<=[a-z0-9])([A-Z])", "_$1").ToUpperInvariant();
        }
    }
}
