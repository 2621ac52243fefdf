/*
 * Turns a document item row read from the database into PozycjaDokumentuSubiektGt, and such an
 * item into a PozycjaDoKompletacji for picking. Konwertuj maps columns one by one, defaulting
 * nullable numeric columns to 0. Rows with a product id take product data from the TOW_ columns,
 * and other rows take their name and description from the item text.
 * KonwertujNaPozycjeDoKompletacji copies the identifying fields, sets drobnica, extra-scan and
 * grouping flags, and picks the scan codes according to PoleKoduSkanowaniaSubiektGt.
 */
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.KONWERTERY;
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.MODEL.POZYCJE
{
    public static class PozycjaDokumentuSubiektGtKonwerter
    {

        public static PozycjaDokumentuSubiektGt Konwertuj(DataRow dr)
        {
            PozycjaDokumentuSubiektGt wynik = new PozycjaDokumentuSubiektGt();

            // POZ_ID has no DBNull check, so the row must carry it; Convert.ToInt32 throws on
            // DBNull.
            wynik.IdPozycji = Convert.ToInt32(dr["POZ_ID"]);

            wynik.IdDokumentuHandlowego = dr["POZ_DOK_HAND_ID"] != DBNull.Value ? Convert.ToInt32(dr["POZ_DOK_HAND_ID"]) : 0;
            wynik.LpPozycjiNaDokHandlowego = dr["POZ_DOK_HAND_LP"] != DBNull.Value ? Convert.ToInt32(dr["POZ_DOK_HAND_LP"]) : 0;

            wynik.IdDokumentuMagazynowego = dr["POZ_DOK_MAG_ID"] != DBNull.Value ? Convert.ToInt32(dr["POZ_DOK_MAG_ID"]) : 0;
            wynik.LpPozycjiNaDokMagazynowym = dr["POZ_DOK_MAG_LP"] != DBNull.Value ? Convert.ToInt32(dr["POZ_DOK_MAG_LP"]) : 0;

            wynik.Ilosc = dr["POZ_ILOSC"] != DBNull.Value ? Convert.ToDecimal(dr["POZ_ILOSC"]) : 0M;
            wynik.IloscMagazynowa = dr["POZ_ILOSC_MAG"] != DBNull.Value ? Convert.ToDecimal(dr["POZ_ILOSC_MAG"]) : 0M;

            // DBNull.ToString returns an empty string, so missing text columns become "" rather
            // than null.
            wynik.JednostkaMiaryPozycji = dr["POZ_JM"].ToString();

            wynik.IdTowaru = dr["TOW_ID"] != DBNull.Value ? Convert.ToInt32(dr["TOW_ID"]) : 0;

            //pozycje towarów
            if (wynik.IdTowaru > 0)
            {
                //towary z kartoteki
                wynik.opisPozycji = dr["POZ_OPIS"].ToString();

                wynik.SymbolTowaru = dr["TOW_SYMBOL"].ToString();
                wynik.NazwaTowaru = dr["TOW_NAZWA"].ToString();
                wynik.OpisTowaru = dr["TOW_OPIS"].ToString();
                wynik.Uwagi = dr["TOW_UWAGI"].ToString();
                wynik.JednostkaMiaryTowaru = dr["TOW_JM"].ToString();
                wynik.KodKreskowyTowaru = dr["TOW_KOD_KRESKOWY"].ToString();

                //parametry fizyczne
                wynik.MasaTowaru = dr["TOW_MASA"] != DBNull.Value ? Convert.ToDecimal(dr["TOW_MASA"]) : 0m;
                wynik.ObjetoscTowaru = dr["TOW_OBJETOSC"] != DBNull.Value ? Convert.ToDecimal(dr["TOW_OBJETOSC"]) : 0m;
                wynik.WysokoscTowaru = dr["TOW_WYSOKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["TOW_WYSOKOSC"]) : 0m;
                wynik.SzerokoscTowaru = dr["TOW_SZEROKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["TOW_SZEROKOSC"]) : 0m;
                wynik.GlebokoscTowaru = dr["TOW_GLEBOKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["TOW_GLEBOKOSC"]) : 0m;

                wynik.IdRodzajuTowaru = dr["TOW_RODZAJ"] != DBNull.Value ? Convert.ToInt32(dr["TOW_RODZAJ"]) : 0;
            }
            else
            {
                //towary nieskatalogowane
                string opis = dr["POZ_OPIS"].ToString();
                // A single element means the text has no newline, so the whole text becomes the
                // name.
                string[] wartosci = opis.Split(new char[] { '\n' });
                if (wartosci != null && wartosci.Length == 1)
                {
                    wynik.NazwaTowaru = dr["POZ_OPIS"].ToString();
                }
                else
                {
                    // For "Lampa\nbiała\n60W" the name is "Lampa" and the description is
                    // "\nbiała\n60W", leading newline included; with "\r\n" endings the name keeps
                    // a trailing '\r'.
                    wynik.NazwaTowaru = wartosci[0];
                    // Only the leading first line is cut off; a name repeated later in the text
                    // stays in the description.
                    wynik.OpisTowaru += opis.Substring(wartosci[0].Length);
                    // opisPozycji is set here only for multi-line text; single-line items do not
                    // set it.
                    wynik.opisPozycji = wynik.OpisTowaru;
                }
                wynik.JednostkaMiaryTowaru = dr["POZ_JM"].ToString();
                wynik.IdRodzajuTowaru = dr["POZ_RODZ_TOW"] != DBNull.Value ? Convert.ToInt32(dr["POZ_RODZ_TOW"]) : 0;

                // Kind 2 is mapped to 200 only for uncatalogued items; catalogue items keep
                // TOW_RODZAJ as read.
                if (wynik.IdRodzajuTowaru == 2) { wynik.IdRodzajuTowaru = 200; }
            }


            //wspolne pola i atrybuty
            PolaWlasneTowaru polaWlasneTowaru = new PolaWlasneTowaru();
            // POLE1 to POLE8 are read for both kinds of item, so every row must include these
            // columns or the DataRow indexer throws.
            polaWlasneTowaru.Pole1 = dr["POLE1"].ToString();
            polaWlasneTowaru.Pole2 = dr["POLE2"].ToString();
            polaWlasneTowaru.Pole3 = dr["POLE3"].ToString();
            polaWlasneTowaru.Pole4 = dr["POLE4"].ToString();
            polaWlasneTowaru.Pole5 = dr["POLE5"].ToString();
            polaWlasneTowaru.Pole6 = dr["POLE6"].ToString();
            polaWlasneTowaru.Pole7 = dr["POLE7"].ToString();
            polaWlasneTowaru.Pole8 = dr["POLE8"].ToString();
            wynik.PolaZwykle = polaWlasneTowaru;
            wynik.PolaRozszezone = DataRowDoDokumentSubiektGt.GetPolaWlasne(dr);

            return wynik;
        }

        /// <summary>
        /// Takes the identifying fields as they are, except IdTowaru, which becomes text, so an
        /// uncatalogued item gets "0".
        /// </summary>
        public static PozycjaDoKompletacji KonwertujNaPozycjeDoKompletacji(PozycjaDokumentuSubiektGt pozycja, List<string> cechyDrobnicowe, List<string> cechyDodatkowychSkanow, bool nieGrupujZOpisem, PoleKoduSkanowaniaSubiektGt poleKodu)
        {
            var p = new PozycjaDoKompletacji()
            {
                OpisPozycji = pozycja.opisPozycji,
                Symbol = pozycja.SymbolTowaru,
                Nazwa = pozycja.NazwaTowaru,
                OpisTowaru = pozycja.OpisTowaru,
                IdAsortymentu = pozycja.IdTowaru.ToString(),
                JednostkaMiary = pozycja.JednostkaMiaryPozycji
            };
            p.CzyDrobnica = pozycja.CzyPozycjaDrobnicowa(cechyDrobnicowe);
            p.CzyWymaganyDodatkowySkan = pozycja.CzyPozycjaZDodatkowymSkanem(cechyDodatkowychSkanow);

            p.Ilosc = pozycja.Ilosc;

            //przy włączonym ustawieniu pozycje z opisem nie są grupowane
            if (nieGrupujZOpisem && !string.IsNullOrEmpty(pozycja.opisPozycji))
            {
                p.CzyGrupowac = false;
            }
            else
            {
                p.CzyGrupowac = true;
            }


            switch (poleKodu)
            {
                case PoleKoduSkanowaniaSubiektGt.Ean:

                    // With Ean the main code is the barcode as stored, which may be empty for
                    // items without one.
                    p.Kod = pozycja.KodKreskowyTowaru;
                    p.DodatkoweKody = pozycja.DodatkoweKodyKreskoweTowaru;

                    break;

                case PoleKoduSkanowaniaSubiektGt.SymbolLubEan:

                    //głównym kodem jest kod kreskowy towaru, a gdy go brak - symbol
                    p.Kod = !string.IsNullOrWhiteSpace(pozycja.KodKreskowyTowaru) ? pozycja.KodKreskowyTowaru : pozycja.SymbolTowaru;

                    p.DodatkoweKody = pozycja.DodatkoweKodyKreskoweTowaru;
                    // The symbol is also appended to the extra codes, so scanning it matches the
                    // item even when the barcode is the main code.
                    p.DodatkoweKody.Add(pozycja.SymbolTowaru);

                    break;
                // Any other PoleKoduSkanowaniaSubiektGt value stops the conversion with an
                // exception instead of leaving Kod unset.
                default:
                    throw new InvalidOperationException($"Brak możliwości przetworzenia pozycji do kompletacji dla kodu skanowania: {poleKodu}");
            }

            return p;
        }

    }

}
