/*
 * Builds a SkyLogistic shipment list from parameters read from the source document and the
 * filled-in carrier fields. GetList creates one SprawdzService and passes it to GetOdbiorca and
 * GetListaTowarowa, which build the recipient and one goods entry per source item. Amounts,
 * currencies, exchange rates and identifiers are read from fields by IdPolaPrzewoznika id, while
 * names, weights and quantities come from the source parameters. An unparsable region or branch id
 * throws and ends the whole conversion.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListSkyLogisticKonwerter
    {
        /// <summary>
        /// Unlike the other values, the cash-on-delivery amount and currency come from the source
        /// parameters; the declared value is read from fields.
        /// </summary>
        public static ListSkyLogistic GetList(OdczytaneParametryStaleZeZrodla parametry,KontoSkyLogistic konto,IZawartoscPola pola, DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY.IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            ListSkyLogistic eksport = new ListSkyLogistic();
            eksport.MetodaEksportu = MetodaEksportuEnum.SkyLogistic;
            // The current time is stored as the import time, not a date from the source
            // parameters.
            eksport.ZapiszDaneZrodla(parametry.GetDaneZrodla(),DateTime.Now,konto);

            // Must follow the MetodaEksportu assignment, because the constructor receives that
            // value.
            SprawdzService sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania,eksport.MetodaEksportu);
            eksport.Odbiorca = GetOdbiorca(parametry.Odbiorca, sprawdz);

            eksport.DeklarowanaWartosc = new WartoscSkyLogistic();
            eksport.DeklarowanaWartosc.Kwota = sprawdz.WezDecimal(IdPolaPrzewoznika.SkyLogisticWartosc, 0);
            eksport.DeklarowanaWartosc.Waluta = sprawdz.GetTekst(IdPolaPrzewoznika.SkyLogisticWartoscWaluta);
            eksport.Pobranie = new WartoscSkyLogistic();
            eksport.Pobranie.Kwota = parametry.Parametry.KwotaPobrania;
            eksport.Pobranie.Waluta = parametry.Parametry.Waluta;
            eksport.NumerDokumentu = sprawdz.GetTekst(IdPolaPrzewoznika.SkyLogisticNumerReferencyjny);
            eksport.Uwagi= sprawdz.GetTekst(IdPolaPrzewoznika.SkyLogisticUwagi);
            // Shipment-level fields use position 0; the totals are read from fields and are not
            // computed from the goods list.
            eksport.TypDostawy = sprawdz.WezEnum<TypDostawySkyLogistic>(IdPolaPrzewoznika.SkyLogisticTypDostawy,0);
            eksport.LacznaLiczba = sprawdz.WezInt(IdPolaPrzewoznika.SkyLogisticLacznaIlosc,0);
            eksport.LacznaWaga = sprawdz.WezDecimal(IdPolaPrzewoznika.SkyLogisticLacznaWaga,0);
            // Goods are converted last, after all shipment-level values are set.
            eksport.ListaTowarowa = GetListaTowarowa(parametry.Towary, sprawdz);

            return eksport;
        }

        /// <summary>
        /// Produces exactly one TowarSkyLogictic per source item, in source order, and reads
        /// per-item fields at that item's position n; an empty source list gives an empty result.
        /// </summary>
        static List<TowarSkyLogictic> GetListaTowarowa(List<OdczytaneParametryTowarow> odczytaneTowary,SprawdzService sprawdz)
        {
            List<TowarSkyLogictic> eksport = new List<TowarSkyLogictic>();
            for (int n = 0; n < odczytaneTowary.Count; n++)
            {
                OdczytaneParametryTowarow baza = odczytaneTowary[n];
                TowarSkyLogictic towar = new TowarSkyLogictic();
                towar.Nazwa = baza.Nazwa;
                towar.Codcn = sprawdz.GetTekst(IdPolaPrzewoznika.SkyLogisticTowarKodCelny, n);
                // The quantity goes through Zaokraglanie.WGoreDoCalkowitej before it is stored in
                // Liczba.
                towar.Liczba = Zaokraglanie.WGoreDoCalkowitej(baza.Ilosc);
                towar.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.SkyLogisticTowarUwagi, n);
                // Name and weight come from the source item; the customs code, notes, amounts,
                // currencies and rates come from fields.
                towar.Waga = baza.Waga;
                towar.DeklarowanaWartosc = new WartoscSkyLogistic();
                towar.DeklarowanaWartosc.Kwota = sprawdz.WezDecimal(IdPolaPrzewoznika.SkyLogisticTowarWartosc, n);
                towar.DeklarowanaWartosc.Waluta = sprawdz.GetTekst(IdPolaPrzewoznika.SkyLogisticTowarWartoscWaluta, n);
                towar.Pobranie = new WartoscSkyLogistic();
                towar.Pobranie.Kwota = sprawdz.WezDecimal(IdPolaPrzewoznika.SkyLogisticTowarPobranie, n);
                towar.Pobranie.Waluta = sprawdz.GetTekst(IdPolaPrzewoznika.SkyLogisticTowarPobranieWaluta, n);
                towar.KursEUR = sprawdz.WezDecimal(IdPolaPrzewoznika.SkyLogisticTowarKursEuro, n);
                towar.KursDeklarowanejWartosci = sprawdz.WezDecimal(IdPolaPrzewoznika.SkyLogisticTowarKursWartosc, n);
                towar.KursPobrania = sprawdz.WezDecimal(IdPolaPrzewoznika.SkyLogisticTowarKursPobranie, n);
                eksport.Add(towar);
            }
            return eksport;
        }

        /// <summary>
        /// Copies the source address fields one to one, then adds the carrier's region and branch
        /// ids and branch reference from fields.
        /// </summary>
        static OdbiorcaSkyLogistic GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla daneOdbiorcy, SprawdzService sprawdz)
        {
            OdbiorcaSkyLogistic odbiorca = new OdbiorcaSkyLogistic();
            odbiorca.Nazwa = daneOdbiorcy.Nazwa;
            odbiorca.KodPocztowy = daneOdbiorcy.KodPocztowy;
            odbiorca.Miejscowosc = daneOdbiorcy.Miejscowosc;
            odbiorca.Ulica = daneOdbiorcy.Ulica;
            odbiorca.NumerDomu = daneOdbiorcy.NumerDomu;
            odbiorca.NumerLokalu = daneOdbiorcy.NumerLokalu;
            odbiorca.Telefon = daneOdbiorcy.Telefon;

            // The region id is optional: a blank field leaves IdRegionu unset, and text such as
            // "12" is stored as 12.
            string idRegionu = sprawdz.GetTekst(IdPolaPrzewoznika.SkyLogisticIdRegionu);
            if (!string.IsNullOrWhiteSpace(idRegionu))
            {
                int idTemp;
                if(int.TryParse(idRegionu,out idTemp))
                {
                    odbiorca.IdRegionu = idTemp;
                }
                else
                {
                    // Text that is not an integer, such as "12a", throws instead of being recorded
                    // in bledyPrzetwarzania, so GetList returns no list at all.
                    throw new InvalidOperationException("Niewłaściwy identyfikator regionu: " + idRegionu);
                }
            }
            // The branch id follows the same rules as the region id: blank is skipped and
            // non-integer text throws.
            string idOddzialu = sprawdz.GetTekst(IdPolaPrzewoznika.SkyLogisticIdOddzialu);
            if (!string.IsNullOrWhiteSpace(idOddzialu))
            {
                int idTemp;
                if(int.TryParse(idOddzialu,out idTemp))
                {
                    odbiorca.IdOddzialu = idTemp;
                }
                else
                {
                    throw new InvalidOperationException("Niewłaściwy identyfikator oddziału: " + idOddzialu);
                }
            }

            // The branch reference is passed through as text, with no parsing.
            odbiorca.RefOddzialu = sprawdz.GetTekst(IdPolaPrzewoznika.SkyLogisticRefOddzialu);

            return odbiorca;
        }

    }
}
