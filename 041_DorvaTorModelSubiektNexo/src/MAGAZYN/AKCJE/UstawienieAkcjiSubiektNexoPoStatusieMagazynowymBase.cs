/*
 * Fields common to every post-status action setting: its kind, its display name, and an identifier
 * string that Dodaj fills with a new hyphenless GUID.
 */
using System;
using System.Xml.Serialization;
using DorvaTor.Model.SubiektNexo.MAGAZYN.ENUMS;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE
{
    [Serializable]
    public abstract class UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase
    {
        public TypAkcjiSubiektNexoPoStatusieMagazynowym Typ { get; set; }

        public string NazwaWlasna { get; set; }

        public string Guid { get; set; }
    }
}
