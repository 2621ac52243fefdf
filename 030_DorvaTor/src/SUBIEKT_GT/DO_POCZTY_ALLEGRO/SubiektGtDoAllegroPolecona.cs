/*
 * Builds a registered business postal shipment from a Subiekt GT document for sending through
 * Allegro, using two settings objects. Go fills the address and Allegro link through shared
 * converters, then sets mass and flags from settings, and GetOpis assembles the description.
 */
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.SUBIEKT_GT.DO_POCZTY;
using DorvaTor.SUBIEKT_GT.MODEL;
using System.Collections.Generic;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    static class SubiektGtDoAllegroPolecona
    {
        internal static PrzesylkaFirmowaPoleconaType Go(DokumentSubiektGT dokument, SubiektGtDoAllegroPoleconaUstawienia set, SubiektGtDoAllegroPocztaUstawienia setAllegro)
        {
            var przesylka = new PrzesylkaFirmowaPoleconaType();

            przesylka.adres = KonwerteryPocztyCommon.GetAdres(dokument);

            przesylka.relatedToAllegro = SubiektGtDoAllegroPoczta.Get(dokument, setAllegro);

            przesylka.masaSpecified = true;
            // Only the first enabled mass option applies. The document weight is multiplied by
            // 1000 and truncated, so 1.2345 gives 1234. If no option is set, masaSpecified stays
            // true and masa is not assigned here.
            if (set.WstawiajMaseZDokumentu)
                przesylka.masa = (int)(dokument.WagaPozycji * 1000);
            else if (set.WstawiajMaseDomyslna)
                przesylka.masa = set.DomyslnaWaga;
            else if (set.NieWstawiajMasy)
                przesylka.masaSpecified = false;

            przesylka.miejscowa = set.ZaznaczajMiejscowa;

            przesylka.posteRestante = set.ZaznaczajPosteRestante;
           
            
            przesylka.opis = GetOpis(dokument, set);

            return przesylka;
        }

        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoAllegroPoleconaUstawienia set)
        {
            var listaStrOpisu = new List<string>();

            // Only the fixed text is skipped when blank. Document numbers are added whenever their
            // flag is on.
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                listaStrOpisu.Add(set.StalyOpisZawartosci);
            if (set.DodajNumerDokumentuDoOpisu)
                listaStrOpisu.Add(dokument.NumerPelny);
            if (set.DodajNumerOryginaluDoOpisu)
                listaStrOpisu.Add(dokument.NumerOryginalu);
            if (set.DodajNumerZrodlowyDoOpisu)
                listaStrOpisu.Add(dokument.NumerZrodlowy);
            if (set.DodajNumerKoncowyDoOpisu)
                listaStrOpisu.Add(dokument.NumerKoncowy);

            // Parts keep the order above, so fixed text "Books" plus document number "FS 12" gives
            // "Books; FS 12".
            return listaStrOpisu.ZlaczStringi("; ");
        }
    }
}
