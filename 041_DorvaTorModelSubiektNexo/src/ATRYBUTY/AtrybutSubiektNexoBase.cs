/*
 * Abstract root of the attribute types, adding the RodzajNexo kind to AtrybutBase. The XmlInclude
 * list lets XmlSerializer write and read the derived types through a reference of the base type.
 */
using DorvaTor.Model.SubiektNexo.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY;

using System;
using System.Xml.Serialization;

namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
   [Serializable]
   [XmlInclude(typeof(ProstyAtrybutSubiektNexo))]
   [XmlInclude(typeof(AtrybutSubiektNexoStalyTekst))]
   [XmlInclude(typeof(CalkowityAtrybutSubiektNexo))]
   [XmlInclude(typeof(RzeczywistyAtrybutSubiektNexo))]
   [XmlInclude(typeof(AtrybutPolaWlasnegoSubiektNexo))]
   public abstract class AtrybutSubiektNexoBase : AtrybutBase
   {
      public RodzajAtrybutuSubiektNexo RodzajNexo { get; set; }
   }
}
