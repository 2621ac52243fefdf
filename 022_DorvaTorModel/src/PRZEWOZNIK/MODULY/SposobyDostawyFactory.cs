/*
 * Builds a lookup from export method to its delivery-method source when the object is constructed,
 * creating both registered modules from the same settings store. Callers then ask DlaMetody for a
 * method and get the stored module or a fallback.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.MODULY
{
    /// <summary>
    /// Maps each export method to its delivery-method module; only CzechLogistic and OlzaLogistic are
    /// registered, and any other method yields an empty list instead of null.
    /// </summary>
    public class SposobyDostawyFactory : ISposobyDostawyPoMetodzie
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly Dictionary<MetodaEksportuEnum, IZwracajacySposobyDostawy> _moduly;
        public SposobyDostawyFactory(IBazaUstawien bazaUstawien)
        {
            // Checked before any module is built, so Utworz is never handed null.
            if (bazaUstawien == null) throw new ArgumentNullException("bazaUstawien");

            _bazaUstawien = bazaUstawien;

            _moduly = new Dictionary<MetodaEksportuEnum, IZwracajacySposobyDostawy>();
            // The explicit cast throws InvalidCastException during construction if a module does
            // not implement IZwracajacySposobyDostawy.
            _moduly.Add(MetodaEksportuEnum.CzechLogistic, (IZwracajacySposobyDostawy)SposobyDostawyDoMapowaniaCzechLogistic.Utworz(bazaUstawien));
            _moduly.Add(MetodaEksportuEnum.OlzaLogistic, (IZwracajacySposobyDostawy)SposobyDostawyDoMapowaniaOlzaLogistic.Utworz(bazaUstawien));
        }
        public IZwracajacySposobyDostawy DlaMetody(MetodaEksportuEnum metoda)
        {
            if (_moduly.ContainsKey(metoda))
            {
                // Registered methods return the same stored instance on every call, so callers
                // share it.
                return _moduly[metoda];
            }
            else
            {
                // A fresh fallback object is created on each call rather than cached.
                return new PusteSposobyDostawy();
            }
        }
    }
}
