/*
 * Abstract base for warehouse-document attributes that adds a warehouse attribute kind to
 * AtrybutBase; XmlInclude lets XmlSerializer handle the three listed subclasses through this base.
 */
using System;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    [Serializable]
    [XmlInclude(typeof(ProstyAtrybutMagazyn))]
    [XmlInclude(typeof(RzeczywistyAtrybutMagazyn))]
    [XmlInclude(typeof(CalkowityAtrybutMagazyn))]
    public abstract class AtrybutDokumentuMagazynowegoBase : DorvaTor.ModelSTD.ATRYBUTY.AtrybutBase
    {
        public RodzajAtrybutuMagazyn RodzajMagazyn { get; set; }
        protected AtrybutDokumentuMagazynowegoBase()
        {
        }
    }
}
