using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.ModelSTD.COMON
{
    /// <summary>
    /// A status the users give an object of the program (a shipment, an order, a delivery), one
    /// row of the STATUS table. Rodzaj is the status chosen from the dictionary.
    /// </summary>
    [Serializable]
    public class StatusWewnetrzny : IAudytowalny, ICloneable
    {
        public StatusWewnetrzny()
        {
            Audyt = new DaneAudytowe();
        }

        public int ID { get; set; }
        public DaneAudytowe Audyt { get; set; }
        public int IdObiektu { get; set; }
        public RodzajObiektu RodzajObiektu { get; set; }
        public WartoscSlownika Rodzaj { get; set; }
        public DateTime DataStanu { get; set; }
        public string Komentarz { get; set; }

        /// <summary>
        /// Płytka kopia: Rodzaj i Audyt wskazują te same obiekty co oryginał.
        /// </summary>
        public object Clone() => MemberwiseClone();

        /// <summary>
        /// Reads a STATUS row whose columns carry the given prefix (e.g. "STAWEW_" when joined to
        /// another table). Returns null when the row has no status (the id is NULL). The kind is
        /// looked up in wartosci by id; an id missing there gives a value with that id only.
        /// </summary>
        public static StatusWewnetrzny Konwertuj(DataRow wiersz, List<WartoscSlownika> wartosci, string prefiks)
        {
            if (wiersz[prefiks + "ID"] == DBNull.Value)
                return null;

            var idRodzaju = wiersz[prefiks + "ID_RODZAJU"] != DBNull.Value ? Convert.ToInt32(wiersz[prefiks + "ID_RODZAJU"]) : 0;
            var status = new StatusWewnetrzny
            {
                ID = Convert.ToInt32(wiersz[prefiks + "ID"]),
                Audyt = DaneAudytowe.Konwertuj(wiersz, prefiks),
                IdObiektu = wiersz[prefiks + "ID_OBIEKTU"] != DBNull.Value ? Convert.ToInt32(wiersz[prefiks + "ID_OBIEKTU"]) : 0,
                RodzajObiektu = wiersz[prefiks + "ID_RODZAJU_OBIEKTU"] != DBNull.Value ? (RodzajObiektu)Convert.ToInt32(wiersz[prefiks + "ID_RODZAJU_OBIEKTU"]) : RodzajObiektu.Brak,
                Rodzaj = wartosci?.FirstOrDefault(x => x.ID == idRodzaju) ?? new WartoscSlownika { ID = idRodzaju },
                DataStanu = wiersz[prefiks + "DATA_STANU"] != DBNull.Value ? Convert.ToDateTime(wiersz[prefiks + "DATA_STANU"]) : DateTime.MinValue,
                Komentarz = wiersz[prefiks + "UWAGA"].ToString()
            };
            // Only "1" means active.
            status.Audyt.CzyAktywny = wiersz[prefiks + "CZY_AKTYWNY"].ToString() == "1";
            return status;
        }
    }
}
