using System;
using System.Data;

namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Who created and last changed a record, when, and whether it is still active.
    /// </summary>
    [Serializable]
    public class DaneAudytowe : ICloneable
    {
        public DaneAudytowe() : this(0)
        {
        }

        /// <summary>
        /// A new active record created and modified now by the given user. The id is taken as long
        /// because some callers pass a long literal; user ids fit in int.
        /// </summary>
        public DaneAudytowe(long idUzytkownika)
        {
            DataUtworzenia = DateTime.Now;
            DataModyfikacji = DataUtworzenia;
            IdUzytkownikaWprowadzajacego = (int)idUzytkownika;
            IdUzytkownikaModyfikujacego = (int)idUzytkownika;
            CzyAktywny = true;
        }

        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytkownikaWprowadzajacego { get; set; }
        public int IdUzytkownikaModyfikujacego { get; set; }
        public bool CzyAktywny { get; set; }

        /// <summary>
        /// Stamps a change made now by the given user.
        /// </summary>
        public void Zmienione(int idUzytkownika)
        {
            DataModyfikacji = DateTime.Now;
            IdUzytkownikaModyfikujacego = idUzytkownika;
        }

        /// <summary>
        /// Marks the record inactive; records are deactivated rather than deleted.
        /// </summary>
        public void Usuniete(int idUzytkownika = 0)
        {
            CzyAktywny = false;
            Zmienione(idUzytkownika);
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Reads the columns DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR and ID_UZYT_MOD (each
        /// with the given prefix); NULL gives DateTime.MinValue or 0. The active flag is left to
        /// the caller, because tables name that column differently.
        /// </summary>
        public static DaneAudytowe Konwertuj(DataRow dr, string prefiks = "")
        {
            return new DaneAudytowe
            {
                DataUtworzenia = dr[prefiks + "DATA_UTWORZENIA"] != DBNull.Value ? Convert.ToDateTime(dr[prefiks + "DATA_UTWORZENIA"]) : DateTime.MinValue,
                DataModyfikacji = dr[prefiks + "DATA_MODYFIKACJI"] != DBNull.Value ? Convert.ToDateTime(dr[prefiks + "DATA_MODYFIKACJI"]) : DateTime.MinValue,
                IdUzytkownikaWprowadzajacego = dr[prefiks + "ID_UZYT_WPR"] != DBNull.Value ? Convert.ToInt32(dr[prefiks + "ID_UZYT_WPR"]) : 0,
                IdUzytkownikaModyfikujacego = dr[prefiks + "ID_UZYT_MOD"] != DBNull.Value ? Convert.ToInt32(dr[prefiks + "ID_UZYT_MOD"]) : 0
            };
        }
    }
}
