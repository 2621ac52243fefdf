/*
 * Turns a sales document and its settings into a domestic registered-letter shipment. The address
 * comes from the shared converter, the flags, size and format are copied from the settings, and
 * the category follows the priority argument. Mass and description are chosen by settings flags.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using System.Collections.Generic;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    public class DokumentSnDoPrzesylkaPoleconaKonwerter
    {
        public static PrzesylkaPoleconaKrajowaType Go(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoPolecona set, bool czyPriorytetowa)
        {
            PrzesylkaPoleconaKrajowaType pp = new PrzesylkaPoleconaKrajowaType();
            pp.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            pp.dlaOciemnialych = set.WstawiajDlaOciemnialych;
            pp.egzemplarzBiblioteczny = set.WstawiajEgzemplarzBiblioteczny;
            pp.gabaryt = set.DomyslnyGabaryt;
            pp.Format = set.DomyslnyFormat;
            if (czyPriorytetowa)
            {
                pp.kategoria = KategoriaType.PRIORYTETOWA;
            }
            else
            {
                pp.kategoria = KategoriaType.EKONOMICZNA;
            }
            pp.masaSpecified = true;

            // The first true flag wins, in this order. If none is set, masaSpecified stays true
            // and masa keeps the value the new object started with. MasaCalkowita is multiplied by
            // 1000 and truncated, so 1.2345 becomes 1234.
            if (set.WstawiajMaseZDokumentu == true)
            {
                pp.masa = (int)(dokument.MasaCalkowita * 1000);
            }
            else if (set.WstawiajMaseDomyslna == true)
            {
                pp.masa = set.DomyslnaWaga;
            }
            else if (set.NieWstawiajMasy == true)
            {
                pp.masaSpecified = false;
            }

            pp.posteRestante = set.WstawiajPosteRestante;
            pp.opis = GetOpis(dokument, set);
            return pp;
        }
        /// <summary>
        /// Collects the fixed content text, the full internal number and the external number, in
        /// that order, each only when its setting allows. The parts are passed with the ' ; '
        /// separator to Laczenie.ZlaczStringi.
        /// </summary>
        static string GetOpis(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoPolecona set)
        {
            List<string> opisy = new List<string>();
            if (string.IsNullOrWhiteSpace(set.StalyOpisZawartosci) == false)
            {
                opisy.Add(set.StalyOpisZawartosci);
            }
            if (set.WstawiajNumerDokumentuDoOpisu == true)
            {
                opisy.Add(dokument.NumerWewnetrznyPelny);
            }
            if (set.DodajNumerOryginaluDoZawartosci == true)
            {
                opisy.Add(dokument.NumerZewnetrzny);
            }
            return Laczenie.ZlaczStringi(opisy, " ; ");
        }
    }
}
