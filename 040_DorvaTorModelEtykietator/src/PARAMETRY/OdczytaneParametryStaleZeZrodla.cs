/*
 * Collects everything read for one source record: recipient address, general parameters, parcel
 * and goods lists, database name, import time and record identifiers. The constructor creates
 * empty lists but leaves Odbiorca, Parametry and Identyfikatory null. Parametry must therefore be
 * set before GetDaneZrodla or CzyZaPobraniem is called.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public class OdczytaneParametryStaleZeZrodla
    {
        /// <summary>
        /// Starting with empty lists lets callers add items without a null check. The setters can
        /// still assign null, and CzySaPaczki handles that case.
        /// </summary>
        public OdczytaneParametryStaleZeZrodla()
        {
            Paczki = new List<OdczytaneParametryPaczki>();
            Towary = new List<OdczytaneParametryTowarow>();
        }
        public OdczytanyAdresOdbiorcyZeZrodla Odbiorca{ get; set; }

        public OdczytaneParametrowZeZrodla Parametry{ get; set; }

        public List<OdczytaneParametryPaczki> Paczki{ get; set; }
        public List<OdczytaneParametryTowarow> Towary { get; set; }
        public string NazwaBazyDanych { get; set; }
        public DateTime DataImportu { get; set; }
        public IdentyfikatoryRekordow Identyfikatory { get; set; }

        /// <summary>
        /// Throws NullReferenceException if Parametry has not been set; the source kind is always
        /// reported as Etykietator.
        /// </summary>
        public DaneZrodla GetDaneZrodla()
        {
            var d = new DaneZrodla()
            {
                Id = Parametry.IdObiektu,
                Numer = Parametry.NumerObiektu,
                Rodzaj = Zrodlo.Etykietator,
                NazwaBazy = this.NazwaBazyDanych
            };
            return d;
        }

        /// <summary>
        /// Returns false both for a null list and for an empty one.
        /// </summary>
        public bool CzySaPaczki()
        {
            var paczki = this.Paczki;
            if (paczki == null)
            {
                return (false);
            }
            return paczki.Any();
        }

        /// <summary>
        /// True only when KwotaPobrania is strictly positive. Zero, which Odczytaj gives for an
        /// unmapped amount, returns false, and so does a negative amount. A null Parametry throws.
        /// </summary>
        public bool CzyZaPobraniem()
        {
            return (this.Parametry.KwotaPobrania > Decimal.Zero);
        }

    }
}
