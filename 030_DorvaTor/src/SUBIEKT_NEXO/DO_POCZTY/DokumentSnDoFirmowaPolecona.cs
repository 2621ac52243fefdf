/*
 * Maps a Subiekt nexo document to a PrzesylkaFirmowaPoleconaType, where the weight source, the
 * local and poste restante marks and the description all follow an
 * UstawieniaDokumentSnDoFirmowaPolecona object. GetOpis joins up to three description parts.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    internal static class DokumentSnDoFirmowaPolecona
    {
        internal static PrzesylkaFirmowaPoleconaType Go(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoFirmowaPolecona set)
        {
            var finał = new PrzesylkaFirmowaPoleconaType();

            finał.adres = KonwerteryPocztyCommon.GetAdres(dokument);

            finał.masaSpecified = true;

            // The first true flag wins. MasaCalkowita is scaled by 1000 and truncated, so 1.2345
            // gives 1234. If no flag is set, masaSpecified stays true and masa keeps the new
            // object's value.
            if (set.WstawiajMaseZDokumentu) finał.masa = (int)(dokument.MasaCalkowita * 1000);
            else if (set.WstawiajMaseDomyslna) finał.masa = set.DomyslnaWaga;
            else if (set.NieWstawiajMasy) finał.masaSpecified = false;

            finał.miejscowa = set.ZaznaczajMiejscowa;
            finał.posteRestante = set.ZaznaczajPosteRestante;
            finał.opis = GetOpis(dokument, set);
            return finał;
        }

        static string GetOpis(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoFirmowaPolecona set)
        {
            var konstruktor = new List<string>();
            // Parts keep a fixed order: constant text, internal number, external number. Only the
            // constant text is skipped when blank.
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) konstruktor.Add(set.StalyOpisZawartosci);
            if (set.WstawiajNumerDokumentuDoOpisu) konstruktor.Add(dokument.NumerWewnetrznyPelny);
            if (set.DodajNumerOryginaluDoZawartosci) konstruktor.Add(dokument.NumerZewnetrzny);
            return Laczenie.ZlaczStringi(konstruktor, " ; ");    
        }
    }
}
