/*
 * Splits one warehouse position row into component rows, appending one new row per component
 * definition to a target DataTable. RozbijNaSkladniki loops over the definitions and hands each
 * fresh row to DodajPojedynczySkladnik, which fills it and returns it to be added. Each component
 * row copies the identifiers, document, operator and state columns of the source position and
 * takes the component's product id. Its quantities are the source base quantity times the
 * component multiplier, in the component's units. The DataRow overloads read definitions from
 * fixed column names, while the SkladnikSubiektGt overloads reject a missing or non-positive base
 * quantity with a KomunikatZOpisemException.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.KONWERTERY;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    /// <summary>
    /// Służy do dekompletowania składników towaru
    /// </summary>
    public class DekompletacjaPozycjiSubiektGt
    {

        #region Konstruktor
        public DekompletacjaPozycjiSubiektGt() : base()
        {
        }
        #endregion
        #region Metody

        /// <summary>
        /// [Legacy]
        /// </summary>
        public void RozbijNaSkladniki(DataRow drPozycjaDoRozbicia, List<DataRow> skladnikiPozycji, DataTable dtZdekompletowane)
        {
            // Each definition yields exactly one row, added in list order; an empty list adds
            // nothing.
            foreach (DataRow drDefinicjiSkladnika in skladnikiPozycji)
            {
                // NewRow gives a row with the target table's schema, so every KolPozMag column
                // written below must exist in dtZdekompletowane or the assignment throws.
                DataRow drNowegoSkladnika = dtZdekompletowane.NewRow();
                drNowegoSkladnika = DodajPojedynczySkladnik(drNowegoSkladnika, drPozycjaDoRozbicia, drDefinicjiSkladnika);
                // The row is attached only after it is filled; if DodajPojedynczySkladnik throws,
                // rows already added for earlier components stay in the table.
                dtZdekompletowane.Rows.Add(drNowegoSkladnika);
            }
        }


        /// <summary>
        /// Same loop as the DataRow overload, but definitions come as SkladnikSubiektGt objects and
        /// reach the validating DodajPojedynczySkladnik.
        /// </summary>
        public void RozbijNaSkladniki(DataRow drPozycjaDoRozbicia, List<SkladnikSubiektGt> skladnikiPozycji,  DataTable dtZdekompletowane)
        {
            foreach (SkladnikSubiektGt skladnik in skladnikiPozycji)
            {
                DataRow drNowegoSkladnika = dtZdekompletowane.NewRow();
                drNowegoSkladnika = DodajPojedynczySkladnik(drNowegoSkladnika, drPozycjaDoRozbicia, skladnik);
                dtZdekompletowane.Rows.Add(drNowegoSkladnika);
            }
        }
        /// <summary>
        /// [Legacy]
        /// </summary>
        public DataRow DodajPojedynczySkladnik(DataRow nowyDrSkladnika, DataRow drRozbijanaPozycja, DataRow drDefinicjiSkladnika)
        {
            // Component rows keep the source position's ID and ID_POZYCJI, so one source position
            // produces several rows that share these identifiers.
            nowyDrSkladnika[KolPozMag.ID] = drRozbijanaPozycja[KolPozMag.ID];
            nowyDrSkladnika[KolPozMag.ID_POZYCJI] = drRozbijanaPozycja[KolPozMag.ID_POZYCJI];
            nowyDrSkladnika[KolPozMag.DOK_ID] = drRozbijanaPozycja[KolPozMag.DOK_ID];
            nowyDrSkladnika[KolPozMag.DOK_NUMER] = drRozbijanaPozycja[KolPozMag.DOK_NUMER];
            nowyDrSkladnika[KolPozMag.DOK_ZRODLO] = drRozbijanaPozycja[KolPozMag.DOK_ZRODLO];
            nowyDrSkladnika[KolPozMag.DOK_NAZWA_BAZY] = drRozbijanaPozycja[KolPozMag.DOK_NAZWA_BAZY];

            // The component's product id comes from the KOM_ID_SKLADNIKA column; KOM_ILOSC_PODST,
            // JM_POR_P and the unit columns must also exist in the definition row.
            nowyDrSkladnika[KolPozMag.ID_TOWARU] = drDefinicjiSkladnika["KOM_ID_SKLADNIKA"];
            // Convert.ToDecimal throws InvalidCastException on DBNull, so in this overload null
            // ILOSC, ILOSC_PODST or KOM_ILOSC_PODST stops the split.
            decimal ilosc = Convert.ToDecimal(drRozbijanaPozycja[KolPozMag.ILOSC]);
            decimal iloscPodst = Convert.ToDecimal(drRozbijanaPozycja[KolPozMag.ILOSC_PODST]);
            decimal przelicznik = Convert.ToDecimal(drDefinicjiSkladnika["KOM_ILOSC_PODST"]);
            // The sales quantity is built from the base quantity, not from ILOSC, so it matches
            // ILOSC_PODST. Example: iloscPodst 8 and multiplier 0.5 give 4 in both columns, and JM
            // becomes the component's base unit.
            nowyDrSkladnika[KolPozMag.ILOSC] = iloscPodst * przelicznik;
            nowyDrSkladnika[KolPozMag.JM] = drDefinicjiSkladnika[KolPozMag.JM_PODS];
            nowyDrSkladnika[KolPozMag.ILOSC_PODST] = iloscPodst * przelicznik;
            nowyDrSkladnika[KolPozMag.JM_PODS] = drDefinicjiSkladnika[KolPozMag.JM_PODS];
            // With a comparative converter, the comparative quantity is the component base
            // quantity divided by it. Example: 4 / 2 gives 2. A converter of 0 makes the decimal
            // division throw DivideByZeroException.
            if (drDefinicjiSkladnika["JM_POR_P"] != DBNull.Value)
            {
                decimal por_p =  Convert.ToDecimal(drDefinicjiSkladnika["JM_POR_P"]);
                nowyDrSkladnika[KolPozMag.ILOSC_POR] = iloscPodst * przelicznik / por_p;
                nowyDrSkladnika[KolPozMag.JM_POR] = drDefinicjiSkladnika[KolPozMag.JM_POR];
            }
            else
            {
                // Without a converter, the comparative quantity and unit simply repeat the base
                // quantity and base unit.
                nowyDrSkladnika[KolPozMag.ILOSC_POR] = iloscPodst * przelicznik;
                nowyDrSkladnika[KolPozMag.JM_POR] = drDefinicjiSkladnika[KolPozMag.JM_PODS];
            }
            // ILOSC_BRAKUJACA is rescaled by iloscPodst / ilosc and then by KOM_ILOSC_PODST.
            // A zero ilosc gives a missing quantity of 0.
            decimal wspolczynnikPrzejcia = Convert.ToDecimal(drRozbijanaPozycja[KolPozMag.ILOSC_BRAKUJACA]) * (ilosc != 0 ? iloscPodst / ilosc : 0);
            nowyDrSkladnika[KolPozMag.ILOSC_BRAKUJACA] = wspolczynnikPrzejcia  * przelicznik;
            // Operator and state columns are copied unchanged, so every component row carries the
            // source position's operator and status.
            nowyDrSkladnika[KolPozMag.ID_OPERATORA] = drRozbijanaPozycja[KolPozMag.ID_OPERATORA];
            nowyDrSkladnika[KolPozMag.OPERATOR] = drRozbijanaPozycja[KolPozMag.OPERATOR];
            nowyDrSkladnika[KolPozMag.STAN] = drRozbijanaPozycja[KolPozMag.STAN];
            nowyDrSkladnika[KolPozMag.UWAGI_STAN] = drRozbijanaPozycja[KolPozMag.UWAGI_STAN];
            return nowyDrSkladnika;
        }

        /// <summary>
        /// Unlike the DataRow overload, null ILOSC and ILOSC_BRAKUJACA count as 0 here, while a
        /// null or non-positive ILOSC_PODST throws before any quantity is written.
        /// </summary>
        public DataRow DodajPojedynczySkladnik(DataRow nowyDrSkladnika, DataRow drRozbijanaPozycja, SkladnikSubiektGt definicjaSkladnika)
        {
            nowyDrSkladnika[KolPozMag.ID] = drRozbijanaPozycja[KolPozMag.ID];
            nowyDrSkladnika[KolPozMag.ID_POZYCJI] = drRozbijanaPozycja[KolPozMag.ID_POZYCJI];
            nowyDrSkladnika[KolPozMag.DOK_ID] = drRozbijanaPozycja[KolPozMag.DOK_ID];
            nowyDrSkladnika[KolPozMag.DOK_NUMER] = drRozbijanaPozycja[KolPozMag.DOK_NUMER];
            nowyDrSkladnika[KolPozMag.DOK_ZRODLO] = drRozbijanaPozycja[KolPozMag.DOK_ZRODLO];
            nowyDrSkladnika[KolPozMag.DOK_NAZWA_BAZY] = drRozbijanaPozycja[KolPozMag.DOK_NAZWA_BAZY];
            nowyDrSkladnika[KolPozMag.ID_TOWARU] = definicjaSkladnika.IdSkladnika;


            // ILOSC is used only for the missing-quantity ratio below; a null or zero ILOSC makes
            // the missing quantity 0.
            decimal ilosc = drRozbijanaPozycja[KolPozMag.ILOSC] != DBNull.Value ? Convert.ToDecimal(drRozbijanaPozycja[KolPozMag.ILOSC]) : 0;
            if (drRozbijanaPozycja[KolPozMag.ILOSC_PODST] == DBNull.Value)
            {
                // The position's symbol, name and document are read only to build the error
                // message.
                PozycjaKompletacji pozycja = WyciagnijDanePozycji.Wyciagnij(drRozbijanaPozycja);
                throw new KomunikatZOpisemException("Nie udało się odczytać ilości podstawowej produktu: " + pozycja.Symbol + " - " + pozycja.NazwaTowaru + " podczas dekompletacji dokumentu " + pozycja.Dokument.Id + " " + pozycja.Dokument.Numer,
                    new List<string>
                {
                    "1. Sprawdź towar czy posiada uzupełnione przeliczniki",
                    "2. Sprawdź czy dokumenty zawierające ten towar mają ustawioną właściwą jednostkę miary"
                });
            }
            var iloscPodst = Convert.ToDecimal(drRozbijanaPozycja[KolPozMag.ILOSC_PODST]);
            // A zero or negative base quantity is rejected before it can be multiplied into
            // components.
            if (iloscPodst <= 0)
            {
                PozycjaKompletacji pozycja = WyciagnijDanePozycji.Wyciagnij(drRozbijanaPozycja);

                throw new KomunikatZOpisemException($"Nieprawidłowa ilość podstawowa pozycji ({iloscPodst}) dla towaru  {pozycja.Symbol} {pozycja.NazwaTowaru} dla dokumentu o ID = {pozycja.Dokument.Id} - {pozycja.Dokument.Numer}",
                    new List<string>
                {
                    "1. Sprawdź towar czy posiada uzupełnione przeliczniki jednostek miar",
                    "2. Sprawdź czy dokumenty zawierające ten towar mają ustawioną właściwą jednostkę miary",
                    "3. Sprawdź czy dokumenty zawierające ten towar mają ustawioną właściwą ilość towaru"
                });
            }
            // Both the sales and base quantities become the component quantity in the component
            // unit. Example: iloscPodst 3 and Przelicznik 2 give 6 in ILOSC and ILOSC_PODST.
            nowyDrSkladnika[KolPozMag.ILOSC] = iloscPodst * definicjaSkladnika.Przelicznik;
            nowyDrSkladnika[KolPozMag.JM] = definicjaSkladnika.Jm;
            nowyDrSkladnika[KolPozMag.ILOSC_PODST] = iloscPodst * definicjaSkladnika.Przelicznik;
            nowyDrSkladnika[KolPozMag.JM_PODS] = definicjaSkladnika.Jm;
            // SKL_PRZEL records the multiplier on the row; the DataRow overload does not write
            // this column.
            nowyDrSkladnika[KolPozMag.SKL_PRZEL] = definicjaSkladnika.Przelicznik;
            // Only a positive converter is used, so a zero or negative PrzelicznikJmPorownawcze
            // takes the fallback branch and never divides.
            if (definicjaSkladnika.PrzelicznikJmPorownawcze > 0)
            {
                nowyDrSkladnika[KolPozMag.ILOSC_POR] = iloscPodst * definicjaSkladnika.Przelicznik / definicjaSkladnika.PrzelicznikJmPorownawcze;
                nowyDrSkladnika[KolPozMag.JM_POR] = definicjaSkladnika.JmPorownawcza;
            }
            else
            {
                // Reads back the values just written to the new row, so the comparative columns
                // equal the base quantity and Jm.
                nowyDrSkladnika[KolPozMag.ILOSC_POR] = nowyDrSkladnika[KolPozMag.ILOSC_PODST];
                nowyDrSkladnika[KolPozMag.JM_POR] = nowyDrSkladnika[KolPozMag.JM_PODS];
            }

            // A null missing quantity counts as 0, which makes the component's missing quantity 0.
            decimal iloscBrakujaca = drRozbijanaPozycja[KolPozMag.ILOSC_BRAKUJACA] != DBNull.Value ? Convert.ToDecimal(drRozbijanaPozycja[KolPozMag.ILOSC_BRAKUJACA]) : 0;
            //Wyznaczanie wspolczynnika przejecia na wypadek rozliczania w jednostkach porownawczych
            var wspolczynnikPrzejscia = iloscBrakujaca * (ilosc != 0 ? iloscPodst / ilosc : 0);

            // Example: missing 1, ilosc 2, iloscPodst 8 gives factor 4. The result is 4 ×
            // Przelicznik, the component multiplier.
            nowyDrSkladnika[KolPozMag.ILOSC_BRAKUJACA] = wspolczynnikPrzejscia * definicjaSkladnika.Przelicznik;

            // Operator and state columns are copied from the source position as in the DataRow
            // overload.
            nowyDrSkladnika[KolPozMag.ID_OPERATORA] = drRozbijanaPozycja[KolPozMag.ID_OPERATORA];
            nowyDrSkladnika[KolPozMag.OPERATOR] = drRozbijanaPozycja[KolPozMag.OPERATOR];
            nowyDrSkladnika[KolPozMag.STAN] = drRozbijanaPozycja[KolPozMag.STAN];
            nowyDrSkladnika[KolPozMag.UWAGI_STAN] = drRozbijanaPozycja[KolPozMag.UWAGI_STAN];
            return nowyDrSkladnika;
        }
        #endregion
    }
}
