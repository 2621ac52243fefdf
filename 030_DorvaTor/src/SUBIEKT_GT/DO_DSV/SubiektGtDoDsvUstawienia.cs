/*
 * Holds the user's mapping from Subiekt GT documents to DSV shipments and is saved to an XML file
 * through IUstawienieZapisywalneDoPliku. Each List<AtrybutSubiektGtBase> property says where to
 * read a per-document value, and SubiektGtDoDsvKonwerter resolves it with
 * AtrybutySubiektGtService. Plain-typed properties are constants copied unchanged into every
 * shipment. All attribute lists start as empty lists rather than null.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.DO_DSV
{
    [Serializable]
    public class SubiektGtDoDsvUstawienia : IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// GetNazwaPliku returns this shared static value, so every instance resolves to the same
        /// file name.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gtdsv_ustawienia.xml";
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
        #region SZABLON
        /// <summary>
        /// Resolved as text and stored in the list's Szablon.
        /// </summary>
        public List<AtrybutSubiektGtBase> Szablon { get; set; } = new List<AtrybutSubiektGtBase>();
        #endregion SZABLON

        #region PRODUKT

        public ProduktDsvEnum TypProduktu { get; set; } = ProduktDsvEnum.Road;
        public bool NadanieWOddziale { get; set; } = false;

        #endregion PRODUKT

        #region ODBIORCA

        /// <summary>
        /// Pickup hours are kept as "HH:mm" strings and copied as-is into GodzinaOdbioruOd and
        /// GodzinaOdbioruDo; nothing here parses or checks them.
        /// </summary>
        public string GodzinaOdbioruOd { get; set; } = "08:00";
        public string GodzinaOdbioruDo { get; set; } = "17:00";

        #endregion ODBIORCA

        #region RAZEM
        /// <summary>
        /// These three mappings feed the list's cash-on-delivery currency, insured value (read as a
        /// decimal) and insurance currency.
        /// </summary>
        public List<AtrybutSubiektGtBase> WalutaPobrania { get; set; } = new List<AtrybutSubiektGtBase>();
        public List<AtrybutSubiektGtBase> Ubezpieczenie { get; set; } = new List<AtrybutSubiektGtBase>();
        public List<AtrybutSubiektGtBase> WalutaUbezpieczenia { get; set; } = new List<AtrybutSubiektGtBase>();
        #endregion RAZEM

        #region INCOTERM

        /// <summary>
        /// With no initializer, KodIncoterm holds the enum's zero value until set. GetIncoterm
        /// casts it numerically to the DSV payment code, and LokacjaIncoterm stays null unless
        /// assigned.
        /// </summary>
        public TypIncotermDsvEnum KodIncoterm { get; set; }
        public string LokacjaIncoterm { get; set; }

        #endregion INCOTERM

        #region REFERENCJE
        /// <summary>
        /// Each reference mapping is skipped by GetReferencje unless CzyZdefiniowane is true for it
        /// and it resolves to non-empty text.
        /// </summary>
        public List<AtrybutSubiektGtBase> ReferencjeInvoice { get; set; } = new List<AtrybutSubiektGtBase>();
        public List<AtrybutSubiektGtBase> ReferencjeShippper { get; set; } = new List<AtrybutSubiektGtBase>();
        public List<AtrybutSubiektGtBase> ReferencjeOrder { get; set; } = new List<AtrybutSubiektGtBase>();
        public List<AtrybutSubiektGtBase> ReferencjeConsignee { get; set; } = new List<AtrybutSubiektGtBase>();
        public List<AtrybutSubiektGtBase> ReferencjeInne { get; set; } = new List<AtrybutSubiektGtBase>();
        #endregion REFERENCJE

        #region USTAWIENIA UBEZPIECZENIA
        public KategoriaUbezpieczeniaDsv KategoriaUbezpieczenia { get; set; }
        #endregion USTAWIENIA UBEZPIECZENIA
        #region PACZKI
        /// <summary>
        /// Resolved as an integer and becomes the single package's Liczba; the two weights that
        /// follow are resolved as decimals.
        /// </summary>
        public List<AtrybutSubiektGtBase> LiczbaPaczek { get; set; } = new List<AtrybutSubiektGtBase>();
        public List<AtrybutSubiektGtBase> WagaNettoPaczki { get; set; } = new List<AtrybutSubiektGtBase>();
        public List<AtrybutSubiektGtBase> WagaCalkowita { get; set; } = new List<AtrybutSubiektGtBase>();
        public List<AtrybutSubiektGtBase> OpisPaczki { get; set; } = new List<AtrybutSubiektGtBase>();
        public List<AtrybutSubiektGtBase> OznaczeniePaczki { get; set; } = new List<AtrybutSubiektGtBase>();
        public TypPaczkiDsvEnum TypPaczki { get; set; } = TypPaczkiDsvEnum.BAG;
        /// <summary>
        /// The dimension, volume and loading-metre decimals default to 0 and go unchanged into the
        /// package for every document.
        /// </summary>
        public decimal Dlugosc { get; set; }
        public decimal Szerokosc { get; set; }
        public decimal Wysokosc { get; set; }
        public decimal ObjetoscCalkowita { get; set; }
        public decimal MetryLadowne { get; set; }
        public int MiejscPaletowych { get; set; }
        public int TemperaturaMax { get; set; }
        public int TemperaturaMin { get; set; }
        public bool Pietrowanie { get; set; }
        #endregion PACZKI
    }
}
