/*
 * Declares the abstract attribute base for this model and registers its five concrete subclasses
 * through XmlInclude, so XmlSerializer can read and write lists typed as the base. An extension
 * method tells whether such a list holds any entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    [Serializable]
    [XmlInclude(typeof(AtrybutSubiektGtStalyTekst))]
    [XmlInclude(typeof(ProstyAtrybutSubiektGt))]
    [XmlInclude(typeof(AtrybutSubiektGtPoleWlasne))]
    [XmlInclude(typeof(CalkowityAtrybutSubiektGt))]
    [XmlInclude(typeof(RzeczywistyAtrybutSubiektGt))]
    public abstract class AtrybutSubiektGtBase: AtrybutBase
    {
        public RodzajAtrybutuSubiektGt RodzajGt { get; set; }
    }

    public static class AtrybutSubiektGtBaseExtensions
    {
        /// <summary>
        /// Returns false for a null or empty list and true otherwise. It does not look inside the
        /// elements, so a list holding only null entries still counts as defined.
        /// </summary>
        public static bool CzyZdefiniowane(this List<AtrybutSubiektGtBase> atrybuty)
        {
            if (atrybuty == null)
            {
                return false;
            }

            if (!atrybuty.Any())
            {
                return false;
            }

            return atrybuty.Any();
        }
    }
}
