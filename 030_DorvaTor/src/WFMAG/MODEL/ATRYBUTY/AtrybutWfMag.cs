/*
 * Defines the abstract WfMag attribute base type, which adds a WfMag attribute kind to the shared
 * attribute base, and an extension that tells whether a collection of such attributes has any
 * elements.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DorvaTor.WFMAG.MODEL.ATRYBUTY
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read the four listed subclasses through references
    /// typed as this base class.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(AtrybutWfMagStalyTekst))]
    [XmlInclude(typeof(ProstyAtrybutWfMag))]
    [XmlInclude(typeof(CalkowityAtrybutWfMag))]
    [XmlInclude(typeof(RzeczywistyAtrybutWfMag))]
    public abstract class AtrybutWfMagBase : AtrybutBase
    {
        public RodzajAtrybutuWfMag RodzajWfMag { get; set; }
    }

    public static class AtrybutWfMagBaseExtensions
    {
        /// <summary>
        /// Returns true only when the collection is non-null and has at least one element.
        /// </summary>
        public static bool CzyUzupelnione(this IEnumerable<AtrybutWfMagBase> atrybuty)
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
