/*
 * Represents a Subiekt GT item and answers attribute lookups through GetWartoscAtrybutu, which
 * maps the Subiekt GT kind of an attribute to a property of the item. Plain fields come from
 * PolaZwykle and named custom columns from PolaRozszezone. The constructor creates both of these,
 * along with the list of extra barcodes.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.MODEL.TOWAR
{
    public class TowarSubiektGt : IZrodloAtrybutu
    {
        public TowarSubiektGt()
        {
            // Creating these here means the field lookups and the barcode list of a new item do
            // not hit null. A caller that later sets them to null brings that risk back.
            DodatkoweKodyKreskoweTowaru = new List<string>();
            PolaZwykle = new PolaWlasneTowaru();
            PolaRozszezone = new PolaWlasneSubiektGt();
        }

        public int IdTowaru { get; set; }
        public string SymbolTowaru { get; set; }
        public string NazwaTowaru { get; set; }
        public string OpisTowaru { get; set; }
        public string Uwagi { get; set; }
        public string JednostkaMiaryTowaru { get; set; }
        public string KodKreskowyTowaru { get; set; }
        public List<string> DodatkoweKodyKreskoweTowaru { get; set; }

        public decimal MasaTowaru { get; set; }
        public decimal ObjetoscTowaru { get; set; }
        public decimal WysokoscTowaru { get; set; }
        public decimal SzerokoscTowaru { get; set; }
        public decimal GlebokoscTowaru { get; set; }

        public int IdRodzajuTowaru { get; set; }
        public RodzajTowaruSubiektGt RodzajTowaru { get; set; }

        public PolaWlasneTowaru PolaZwykle { get; set; }
        public PolaWlasneSubiektGt PolaRozszezone { get; set; }

        /// <summary>
        /// Metoda służąca do wyciągania wartości dla towaru na bazie atrybutu
        /// </summary>
        /// <param name="atrybut"></param>
        /// <returns></returns>
        public object GetWartoscAtrybutu(AtrybutBase atrybut)
        {
            #region Walidacja wejścia
            // A null attribute raises ArgumentException, and an attribute not derived from
            // AtrybutSubiektGtBase raises InvalidOperationException naming its runtime type.
            if (atrybut == null)
                throw new ArgumentException("Nie podano atrybutu do odczytania danych z towaru Subiekta GT");

            if (!(atrybut is AtrybutSubiektGtBase))
                throw new InvalidOperationException(string.Format("Podano nieprawidłowy atrybut do odczytania danych z towaru Subiekta GT: {0}", atrybut.GetType()));

            var atrybutGt = (AtrybutSubiektGtBase)atrybut;
            #endregion

            var t = this;

            // The case is chosen by RodzajGt. Each case returns either a constant of the expected
            // type or a property value, which can be null for text fields that were never set.
            switch (atrybutGt.RodzajGt)
            {
                case RodzajAtrybutuSubiektGt.LiczbaCalkowita: return 0; //przykładowa zwracana wartość - najważniejsze żeby zwracać wartość odpowiedniego typu
                case RodzajAtrybutuSubiektGt.LiczbaRzeczywista: return 0M;
                case RodzajAtrybutuSubiektGt.TowarNazwa: return t.NazwaTowaru;
                case RodzajAtrybutuSubiektGt.TowarOpis: return t.OpisTowaru;
                case RodzajAtrybutuSubiektGt.TowarUwagi: return t.Uwagi;
                case RodzajAtrybutuSubiektGt.TowarSymbol: return t.SymbolTowaru;
                case RodzajAtrybutuSubiektGt.TowarPole1: return t.PolaZwykle.Pole1;
                case RodzajAtrybutuSubiektGt.TowarPole2: return t.PolaZwykle.Pole2;
                case RodzajAtrybutuSubiektGt.TowarPole3: return t.PolaZwykle.Pole3;
                case RodzajAtrybutuSubiektGt.TowarPole4: return t.PolaZwykle.Pole4;
                case RodzajAtrybutuSubiektGt.TowarPole5: return t.PolaZwykle.Pole5;
                case RodzajAtrybutuSubiektGt.TowarPole6: return t.PolaZwykle.Pole6;
                case RodzajAtrybutuSubiektGt.TowarPole7: return t.PolaZwykle.Pole7;
                case RodzajAtrybutuSubiektGt.TowarPole8: return t.PolaZwykle.Pole8;
                case RodzajAtrybutuSubiektGt.TowarPoleWlasne:
                    // This case also needs the attribute to be an AtrybutSubiektGtPoleWlasne. Any
                    // other subtype carrying this kind fails the cast with InvalidCastException
                    // before the lookup by the field's column name.
                    var zDefPoleWlasne = (AtrybutSubiektGtPoleWlasne)atrybut;
                    return t.PolaRozszezone.PobierzZawartoscPolaPoNazwie(zDefPoleWlasne.Pole.NazwaKolumny);
                case RodzajAtrybutuSubiektGt.StalyTekst:
                    // Returns an empty string rather than any text held by the attribute.
                    return string.Empty;
                // Any kind not listed above throws here.
                default: throw new InvalidOperationException(string.Format("Nie można ustalić atrybutu: {0} dla pozycji dokumentu Subiekta GT", atrybutGt.RodzajGt));
            }
        }
    }
}
