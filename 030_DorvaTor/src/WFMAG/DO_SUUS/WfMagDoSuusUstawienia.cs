/*
 * Holds the settings for turning a WF-MAG document into a Suus order, stored in the file named by
 * NazwaPliku through IUstawienieZapisywalneDoPliku. WfmagDoSuus copies the plain values, such as
 * the formula, order type, packaging counts and default dimensions, as they are. Each
 * AtrybutWfMagBase list names the document attributes from which it reads a value.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
namespace DorvaTor.WFMAG.DO_SUUS
{
    public class WfMagDoSuusUstawienia:IUstawienieZapisywalneDoPliku
    {
        public const string NazwaPliku = "wfmag_suus_ustawienia.xml";
        public FormulaHandlowaSuus DomyslnaFormula { get; set; }
        public TypZleceniaSuus TypZlecenia { get; set; }
        public UstawieniaUslugSuus UslugiDodatkowe { get; set; } = new UstawieniaUslugSuus();
        public int LiczbaOpakZwrotnych { get; set; }
        public int LiczbaOpak { get; set; }
        public SymbolOpakowaniaSuus DomyslnySymbolOpak { get; set; }
        public List<AtrybutWfMagBase> Ubezpieczenie { get; set; } = new List<AtrybutWfMagBase>();
        public List<AtrybutWfMagBase> NumerReferencyjny { get; set; } = new List<AtrybutWfMagBase>();
        public List<AtrybutWfMagBase> OpisTowarow { get; set; } = new List<AtrybutWfMagBase>();
        public List<AtrybutWfMagBase> Uwagi { get; set; } = new List<AtrybutWfMagBase>();
        public List<AtrybutWfMagBase> LiczbaPaczek { get; set; } = new List<AtrybutWfMagBase>();
        public Wymiary WymiaryDomyslne { get; set; } = new Wymiary();
        public List<AtrybutWfMagBase> Waga { get; set; } = new List<AtrybutWfMagBase>();
        /// <summary>
        /// GetOdbiorca writes this value into the house-number field of every delivery address,
        /// while the whole street line goes into the street field.
        /// </summary>
        public string DomyslnyNumerDomu { get; set; } = ".";
        public string GetNazwaPliku()
        {
            return NazwaPliku;
        }

    }
}
