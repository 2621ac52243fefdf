/*
 * Builds a registered foreign shipment from a Subiekt GT document. It reads the weight and
 * description through the attribute service, using attribute selections stored in the settings.
 */
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    public class SubiektGtDoZagranicznaPolecona
    {
        public static PrzesylkaPoleconaZagranicznaType Go(DokumentSubiektGT dokument, SubiektGtDoZagranicznaPoleconaUstawienia ustawienia)
        {
            AtrybutySubiektGtService atrybutySev = new AtrybutySubiektGtService();

            PrzesylkaPoleconaZagranicznaType przesylka = new PrzesylkaPoleconaZagranicznaType();

            przesylka.adres = KonwerteryPocztyCommon.GetAdres(dokument);

            // The weight comes from whichever attribute the settings point to and is converted to
            // whole grams by truncation.
            var waga = atrybutySev.GetRzeczywista(dokument, ustawienia.Waga);
            int wagaGram = (int)(waga * 1000);
            przesylka.masa = wagaGram;
            // Mass is marked as specified only for a positive weight, so a zero weight leaves it
            // out.
            przesylka.masaSpecified = waga > 0;
            // The document is passed as an attribute source to read the configured text attribute.
            przesylka.opis = atrybutySev.GetTekst((IZrodloAtrybutu)dokument, ustawienia.Opis);
            przesylka.posteRestante = ustawienia.PosteRestante;

            return przesylka;
        }
    }
}
