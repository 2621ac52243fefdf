/*
 * Turns lists of SloWartosc rows into three shapes of dictionary value: name and id, name, id and
 * description, or those plus the dictionary id. Each shape has a public list method that loops
 * over the rows and calls a private method of the same shape for each row. A null or empty input
 * list gives a new empty list, never null. Null text fields become empty strings.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;
using System.Linq;
namespace DorvaTor.Model.Baza.KONWERTERY
{
    /// <summary>
    /// Static and stateless, so its methods can be called from anywhere without setup.
    /// </summary>
    public static class WartoscSlownikaKonwerter
    {
        #region Skrócone
        /// <summary>
        /// The result has one entry per input row, in the same order.
        /// </summary>
        public static List<WartoscSlownikaNazwa> KonwertujSkrocone(List<SloWartosc> rekordy)
        {
            // Any() is checked after the null test, which short-circuits, so a null list never
            // reaches Any().
            if (rekordy == null || rekordy.Any() == false) return new List<WartoscSlownikaNazwa>();
            List<WartoscSlownikaNazwa> slowniki = new List<WartoscSlownikaNazwa>();
            foreach (var rekord in rekordy)
            {
                // A null row gives a null element, and it is still added. For example, rows [a,
                // null] give [x, null].
                WartoscSlownikaNazwa element = KonwertujSkrocona(rekord);
                slowniki.Add(element);
            }
            return slowniki;
        }
        /// <summary>
        /// Nazwa falls back to string.Empty when null, and Id is copied as is.
        /// </summary>
        private static WartoscSlownikaNazwa KonwertujSkrocona(SloWartosc rekord)
        {
            if (rekord == null) return null;
            return new WartoscSlownikaNazwa()
            {
                Nazwa = rekord.Nazwa ?? string.Empty,
                ID = rekord.Id
            };
        }
        #endregion

        #region NazwaOpis
        /// <summary>
        /// Same loop as KonwertujSkrocone, but each element also carries Opis.
        /// </summary>
        public static List<WartoscSlownikaNazwaOpis> KonwertujNazwaOpis(List<SloWartosc> rekordy)
        {
            if (rekordy == null || rekordy.Any() == false) return new List<WartoscSlownikaNazwaOpis>();
            List<WartoscSlownikaNazwaOpis> slowniki = new List<WartoscSlownikaNazwaOpis>();
            foreach (var rekord in rekordy)
            {
                WartoscSlownikaNazwaOpis element = KonwertujNazwaOpis(rekord);
                slowniki.Add(element);
            }
            return slowniki;
        }
        /// <summary>
        /// Overloads the public name, taking one row instead of a list, so the list call inside the
        /// loop resolves to this method.
        /// </summary>
        private static WartoscSlownikaNazwaOpis KonwertujNazwaOpis(SloWartosc rekord)
        {
            if (rekord == null) return null;
            // Both Nazwa and Opis fall back to string.Empty, so a caller never sees null text on a
            // non-null element.
            return new WartoscSlownikaNazwaOpis()
            {
                Nazwa = rekord.Nazwa ?? string.Empty,
                ID = rekord.Id,
                Opis = rekord.Opis ?? string.Empty
            };
        }
        #endregion

        #region NazwaOpisId
        /// <summary>
        /// Same loop again, for the shape that also keeps the dictionary id.
        /// </summary>
        public static List<WartoscSlownikaNazwaOpisId> KonwertujNazwaOpisId(List<SloWartosc> rekordy)
        {
            if (rekordy == null || rekordy.Any() == false) return new List<WartoscSlownikaNazwaOpisId>();
            List<WartoscSlownikaNazwaOpisId> slowniki = new List<WartoscSlownikaNazwaOpisId>();
            foreach (var rekord in rekordy)
            {
                WartoscSlownikaNazwaOpisId element = KonwertujNazwaOpisId(rekord);
                slowniki.Add(element);
            }
            return slowniki;
        }

        /// <summary>
        /// Also an overload of the public name by parameter type.
        /// </summary>
        private static WartoscSlownikaNazwaOpisId KonwertujNazwaOpisId(SloWartosc rekord)
        {
            if (rekord == null) return null;
            // IdSlownika and Id are copied without change, and the two text fields fall back to
            // string.Empty.
            return new WartoscSlownikaNazwaOpisId()
            {
                IdSlownika = rekord.IdSlownika,
                ID = rekord.Id,
                Nazwa = rekord.Nazwa ?? string.Empty,
                Opis = rekord.Opis ?? string.Empty
            };
        }
        #endregion
    }
}
