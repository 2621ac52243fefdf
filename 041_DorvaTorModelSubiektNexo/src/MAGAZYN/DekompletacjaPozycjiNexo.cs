/*
 * Splits a kit position row into one new row per component, each appended to a result table.
 * RozbijNaSkladniki loops over the component definitions, narrows the unit rows to the current
 * component and passes a fresh row to DodajPojedynczySkladnik. That method copies document and
 * operator data from the kit row, scales the kit's base quantity by the component amount, and
 * converts the result to the component's storage unit through a matching conversion factor. A
 * missing base quantity or conversion factor stops the split with an exception, and rows already
 * added for earlier components stay in the table.
 */
using DorvaTor.Model.SubiektNexo.TOWARY;
using KOLUMNY = DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN
{
    public class DekompletacjaPozycjiNexo
    {
        public void RozbijNaSkladniki(DataRow drPozycja, List<SkladnikSubiektNexo> skladnikiPozycji, DataTable dtZdekompletowane, List<DataRow> skladnikiAsortymenty, List<PrzelicznikMiarySubiektNexo> przeliczniki)
        {
            foreach (var skladnik in skladnikiPozycji)
            {
                // Ids are compared as text, so the column and property types need not match. The
                // filtered list must hold the component's storage-unit row, because
                // DodajPojedynczySkladnik reads that row without a null check.
                var miarySkladnika = skladnikiAsortymenty.Where(x => x[KOLUMNY.KolPozMag.ID_TOWARU].ToString() == skladnik.SkladnikId.ToString()).ToList();
                DataRow nowyZdekompletowanySkladnik = dtZdekompletowane.NewRow();
                nowyZdekompletowanySkladnik = DodajPojedynczySkladnik(nowyZdekompletowanySkladnik, drPozycja, skladnik, miarySkladnika, przeliczniki);
                dtZdekompletowane.Rows.Add(nowyZdekompletowanySkladnik);
            }
        }

        /// <summary>
        /// Fills and returns the row it is given. ID, ID_POZYCJI and the DOK_ fields are copied
        /// from the kit row, so every component still points at the kit's position and source
        /// document.
        /// </summary>
        public DataRow DodajPojedynczySkladnik(DataRow nowyDrSkladnika, DataRow drRozbijanaPozycja, SkladnikSubiektNexo definicjaSkladnika, List<DataRow> miarySkladnika, List<PrzelicznikMiarySubiektNexo> przeliczniki)
        {
            nowyDrSkladnika[KOLUMNY.KolPozMag.ID] = drRozbijanaPozycja[KOLUMNY.KolPozMag.ID];
            nowyDrSkladnika[KOLUMNY.KolPozMag.ID_POZYCJI] = drRozbijanaPozycja[KOLUMNY.KolPozMag.ID_POZYCJI];
            nowyDrSkladnika[KOLUMNY.KolPozMag.DOK_ID] = drRozbijanaPozycja[KOLUMNY.KolPozMag.DOK_ID];
            nowyDrSkladnika[KOLUMNY.KolPozMag.DOK_NUMER] = drRozbijanaPozycja[KOLUMNY.KolPozMag.DOK_NUMER];
            nowyDrSkladnika[KOLUMNY.KolPozMag.DOK_ZRODLO] = drRozbijanaPozycja[KOLUMNY.KolPozMag.DOK_ZRODLO];
            nowyDrSkladnika[KOLUMNY.KolPozMag.DOK_NAZWA_BAZY] = drRozbijanaPozycja[KOLUMNY.KolPozMag.DOK_NAZWA_BAZY];

            nowyDrSkladnika[KOLUMNY.KolPozMag.ID_TOWARU] = definicjaSkladnika.SkladnikId;
            nowyDrSkladnika[KOLUMNY.KolPozMag.ID_MIARY] = definicjaSkladnika.SkladnikMiaraId;

            // A null stored quantity counts as zero. It is used only further down, as the divisor
            // in the missing-quantity ratio.
            var iloscMagazynowaDekompletowanego = drRozbijanaPozycja[KOLUMNY.KolPozMag.ILOSC] != DBNull.Value ? Convert.ToDecimal(drRozbijanaPozycja[KOLUMNY.KolPozMag.ILOSC]) : decimal.Zero;

            // Every component amount is derived from the base quantity, so a null value aborts
            // with a message naming the kit's symbol and name.
            if (drRozbijanaPozycja[KOLUMNY.KolPozMag.ILOSC_PODST] == DBNull.Value)
            {
                var nazwa = drRozbijanaPozycja[KOLUMNY.KolPozMag.NAZWA].ToString();
                var symbol = drRozbijanaPozycja[KOLUMNY.KolPozMag.SYMBOL].ToString();

                throw new KomunikatZOpisemException($"Nie udało się odczytać ilości podstawowej produktu: {symbol} - {nazwa}", new List<string>()
            {
                "1. Sprawdź towar czy posiada uzupełnione przeliczniki",
                "2. Sprawdź czy dokumenty zawierające ten towar mają ustawioną właściwą jednostkę miary"
            });
            }

            var iloscPodstDekompletowanego = Convert.ToDecimal(drRozbijanaPozycja[KOLUMNY.KolPozMag.ILOSC_PODST]);
            // ILOSC is expressed in the component's own unit, SkladnikJm. Example: a kit base
            // quantity of 4 and a component amount of 2.5 give 10.
            var iloscDekompletujacySkladnik = iloscPodstDekompletowanego * definicjaSkladnika.Ilosc;
            nowyDrSkladnika[KOLUMNY.KolPozMag.ILOSC] = iloscDekompletujacySkladnik;
            nowyDrSkladnika[KOLUMNY.KolPozMag.JM] = definicjaSkladnika.SkladnikJm;

            // Picks the component's unit row flagged CZY_JM_MAG = "T". Its JM name becomes the
            // target unit for the base quantity.
            var miaraPodstawowa = ZnajdzMiarePodstawowa(definicjaSkladnika, miarySkladnika);
            var nazwaMiaraPodstawowa = miaraPodstawowa[KOLUMNY.KolPozMag.JM].ToString();
            var przelicznikMiar = 1m;
            // Unit names are compared as text. When they match, the factor stays 1 and no search
            // runs, which also keeps WyszukajPrzelicznik from throwing on equal units.
            if (nazwaMiaraPodstawowa != definicjaSkladnika.SkladnikJm)
            {
                var przelicznik = WyszukajPrzelicznik(definicjaSkladnika.SkladnikJm, nazwaMiaraPodstawowa, miarySkladnika, przeliczniki);

                if (przelicznik == null)
                {
                    throw new System.InvalidOperationException($"Nie udało się znaleźć przelicznika miary z {definicjaSkladnika.SkladnikJm} na {nazwaMiaraPodstawowa}  w towarze {definicjaSkladnika.SkladnikSymbol}");
                }
                przelicznikMiar = przelicznik.IloscMiaryNadrzednej;
            }
            // Continuing the example, a factor of 12 from SkladnikJm to the storage unit turns 10
            // into 120.
            var iloscPodstSkladnika = iloscPodstDekompletowanego * definicjaSkladnika.Ilosc * przelicznikMiar;
            nowyDrSkladnika[KOLUMNY.KolPozMag.ILOSC_PODST] = iloscPodstSkladnika;
            nowyDrSkladnika[KOLUMNY.KolPozMag.JM_PODS] = miaraPodstawowa[KOLUMNY.KolPozMag.JM];
            nowyDrSkladnika[KOLUMNY.KolPozMag.SKL_PRZEL] = definicjaSkladnika.Ilosc;

            // The ordering-unit fields are reset to 0 and an empty name instead of being copied
            // from the kit.
            nowyDrSkladnika[KOLUMNY.KolPozMag.ILOSC_POR] = 0;
            nowyDrSkladnika[KOLUMNY.KolPozMag.JM_POR] = "";

            // The kit's missing quantity is scaled by ILOSC_PODST / ILOSC, then by the component
            // amount. Example: missing 3, ILOSC 2, ILOSC_PODST 4 gives 6, times Ilosc 2.5 gives
            // 15.
            var brakujacePodstDekompletowanego = (drRozbijanaPozycja[KOLUMNY.KolPozMag.ILOSC_BRAKUJACA] != DBNull.Value ? Convert.ToDecimal(drRozbijanaPozycja[KOLUMNY.KolPozMag.ILOSC_BRAKUJACA]) : decimal.Zero) * (iloscMagazynowaDekompletowanego != decimal.Zero ? iloscPodstDekompletowanego / iloscMagazynowaDekompletowanego : decimal.Zero);
            nowyDrSkladnika[KOLUMNY.KolPozMag.ILOSC_BRAKUJACA] = brakujacePodstDekompletowanego * definicjaSkladnika.Ilosc;

            nowyDrSkladnika[KOLUMNY.KolPozMag.ID_OPERATORA] = drRozbijanaPozycja[KOLUMNY.KolPozMag.ID_OPERATORA];
            nowyDrSkladnika[KOLUMNY.KolPozMag.OPERATOR] = drRozbijanaPozycja[KOLUMNY.KolPozMag.OPERATOR];
            nowyDrSkladnika[KOLUMNY.KolPozMag.STAN] = drRozbijanaPozycja[KOLUMNY.KolPozMag.STAN];
            nowyDrSkladnika[KOLUMNY.KolPozMag.UWAGI_STAN] = drRozbijanaPozycja[KOLUMNY.KolPozMag.UWAGI_STAN];

            return nowyDrSkladnika;
        }

        private DataRow ZnajdzMiarePodstawowa(SkladnikSubiektNexo definicjaSkladnika, List<DataRow> miarySkladnika)
        {
            return miarySkladnika.FirstOrDefault(x => x[KOLUMNY.KolPozMag.ID_TOWARU].ToString() == definicjaSkladnika.SkladnikId.ToString() && x[KolPozMagNexo.CZY_JM_MAG].ToString() == "T");
        }

        /// <summary>
        /// Returns the conversion whose parent unit is jmDo and whose child unit is jmZ, or null
        /// when there is none, and the caller turns null into an exception. The caller uses its
        /// IloscMiaryNadrzednej as the multiplier from jmZ to jmDo.
        /// </summary>
        private PrzelicznikMiarySubiektNexo WyszukajPrzelicznik(string jmZ, string jmDo, List<DataRow> miary, List<PrzelicznikMiarySubiektNexo> przeliczniki)
        {
            if (jmZ == jmDo) throw new System.InvalidOperationException($"Nie można wyszukiwać przeliczników dla tych samych jednostek: z {jmZ} do {jmDo}}}");

            var miaraZ = miary.FirstOrDefault(x => x[KOLUMNY.KolPozMag.JM].ToString() == jmZ);
            var miaraDo = miary.FirstOrDefault(x => x[KOLUMNY.KolPozMag.JM].ToString() == jmDo);

            return przeliczniki.FirstOrDefault(x => x.JednostkaMiaryNadrzedna == jmDo && x.JednostkaMiaryPodrzedna == jmZ);
        }
    }
}
