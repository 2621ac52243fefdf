using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    /// <summary>
    /// Picks a parcel locker size from a weight, using the weight ranges set in the carrier's
    /// settings. A range holds weights from WagaOd to WagaDo, both ends included; the first range
    /// in the list that holds the weight wins.
    /// </summary>
    public class GabarytZWagi
    {
        private readonly List<ZakresWagDlaGabarytu> _zakresy;

        public GabarytZWagi(List<ZakresWagDlaGabarytu> zakresy)
        {
            _zakresy = zakresy ?? new List<ZakresWagDlaGabarytu>();
        }

        /// <summary>
        /// Throws when no range holds the weight, with the weight in the message, so the caller
        /// can ask the operator instead.
        /// </summary>
        public TypPaczkiPaczkomat Wyznacz(decimal waga)
        {
            ZakresWagDlaGabarytu zakres = _zakresy.FirstOrDefault(x => x != null && x.WagaOd <= waga && waga <= x.WagaDo);
            if (zakres == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    "Nie znaleziono gabarytu dla wagi {0} kg w zakresach wag ustawionych dla gabarytów paczkomatu", waga));
            }
            return zakres.Gabaryt;
        }
    }
}
