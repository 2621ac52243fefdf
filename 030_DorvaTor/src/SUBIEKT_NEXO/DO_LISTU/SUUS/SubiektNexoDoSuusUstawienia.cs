/*
 * Serializable defaults for the Suus conversion, with no logic of its own.
 * SubiektNexoDoSuusUstawieniaViewModel decodes it from the stored profile value, edits it and
 * serializes it back. The constructor sets one package and creates the six nested settings. The
 * enum choices, the house number and the Zaznacz flags keep their type defaults.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.SUUS
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a Suus order (SubiektNexoDoSuus): the order
    /// type, trade formula, default house number, packaging symbol and counts, the services to order,
    /// and the texts, insurance, weight and dimensions.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoSuusUstawienia : INotifyPropertyChanged
    {
        public SubiektNexoDoSuusUstawienia()
        {
            // One package by default instead of zero. The returnable package count,
            // LiczbaOpakZwrotnych, is not set and so starts at zero.
            LiczbaOpak = 1;
            NumerReferencyjny = new OpisNexoUstawienia();
            OpisTowarow = new OpisNexoUstawienia();
            Uwagi = new OpisNexoUstawienia();
            Ubezpieczenie = new UbezpieczenieNexoUstawienia();
            Waga = new WagaNexoUstawienia();
            Wymiary = new WymiaryNexoUstawienia();
        }

        /// <summary>
        /// The order type, trade formula and packaging symbol start at each enum's zero value. The
        /// view model lists the choices from the same enums.
        /// </summary>
        public TypZleceniaSuus TypZlecenia { get; set; }

        public FormulaHandlowaSuus DomyslnaFormula { get; set; }

        public string DomyslnyNumerDomu { get; set; }

        public SymbolOpakowaniaSuus DomyslnySymbolOpak { get; set; }

        public int LiczbaOpak { get; set; }

        public int LiczbaOpakZwrotnych { get; set; }

        /// <summary>
        /// Each Zaznacz flag is false on a new instance.
        /// </summary>
        public bool ZaznaczajPietrowanie { get; set; }

        public bool ZaznaczAwizacjeSMS { get; set; }

        public bool ZaznaczPaleciak { get; set; }

        public bool ZaznaczPowiadomienieNadawcy { get; set; }

        public bool ZaznaczPowiadomienieOdbiorcy { get; set; }

        public bool ZaznaczRozladunekBoczny { get; set; }

        public bool ZaznaczWinda { get; set; }

        public bool ZaznaczWniesienie { get; set; }

        public bool ZaznaczZaładunekBoczny { get; set; }

        public OpisNexoUstawienia NumerReferencyjny { get; set; }

        public OpisNexoUstawienia OpisTowarow { get; set; }

        public OpisNexoUstawienia Uwagi { get; set; }

        public UbezpieczenieNexoUstawienia Ubezpieczenie { get; set; }

        public WagaNexoUstawienia Waga { get; set; }

        public WymiaryNexoUstawienia Wymiary { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
