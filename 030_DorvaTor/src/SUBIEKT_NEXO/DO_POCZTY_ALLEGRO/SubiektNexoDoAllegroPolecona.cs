/*
 * Converts a sales document into a PrzesylkaFirmowaPoleconaType shipment. Address and Allegro data
 * come from shared helpers, while mass, the local and poste restante flags, and the description
 * follow the letter's own settings.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_POCZTY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    static class SubiektNexoDoAllegroPolecona
    {
        internal static PrzesylkaFirmowaPoleconaType Go(
                                        DokumentSubiektNexo dokument,
                                        SubiektNexoDoAllegroPoleconaUstawienia set,
                                        SubiektNexoDoAllegroPocztaUstawienia setAllegro)
        {
            var paczka = new PrzesylkaFirmowaPoleconaType();

            paczka.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            paczka.relatedToAllegro = SubiektNexoDoAllegroPoczta.Konwertuj(dokument, setAllegro);
            // masaSpecified starts true and is cleared only by NieWstawiajMasy. If no mass option
            // is set, it stays true and masa keeps the new object's value. Document mass is
            // multiplied by 1000 and truncated, so 1.2345 becomes 1234.
            paczka.masaSpecified = true;
            if (set.WstawiajMaseZDokumentu)
                paczka.masa = (int)(dokument.MasaCalkowita * 1000);
            else if (set.WstawiajMaseDomyslna)
                paczka.masa = set.DomyslnaWaga;
            else if (set.NieWstawiajMasy)
                paczka.masaSpecified = false;
            paczka.miejscowa = set.ZaznaczajMiejscowa;
            paczka.posteRestante = set.ZaznaczajPosteRestante;
            paczka.opis = GetOpis(dokument, set);

            return paczka;
        }

        private static string GetOpis(DokumentSubiektNexo dokument, SubiektNexoDoAllegroPoleconaUstawienia set)
        {
            // Parts are collected in a fixed order: constant text, internal number, then external
            // number. They are joined with " ; ", and a blank constant text is left out.
            var listaStrasfa = new List<string>();

            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                listaStrasfa.Add(set.StalyOpisZawartosci);
            if (set.WstawiajNumerDokumentuDoOpisu) listaStrasfa.Add(dokument.NumerWewnetrznyPelny);
            if (set.DodajNumerOryginaluDoZawartosci) listaStrasfa.Add(dokument.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(listaStrasfa, " ; ");
        }
    }
}
