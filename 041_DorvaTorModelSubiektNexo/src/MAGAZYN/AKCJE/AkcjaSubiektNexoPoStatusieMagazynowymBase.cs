/*
 * Serializable base for an action carried out on a source document: subclasses implement Wykonaj,
 * which returns a bool outcome, and Typ records which kind of action the instance is.
 */
using System;
using System.Xml.Serialization;
using DorvaTor.Model.SubiektNexo.FLAGI;
using DorvaTor.Model.SubiektNexo.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.ENUMS;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE
{
    [Serializable]
    public abstract class AkcjaSubiektNexoPoStatusieMagazynowymBase
    {
        public abstract bool Wykonaj(DorvaTor.ModelSTD.COMMON.DaneZrodla dokument);

        public TypAkcjiSubiektNexoPoStatusieMagazynowym Typ { get; set; }
    }
}
