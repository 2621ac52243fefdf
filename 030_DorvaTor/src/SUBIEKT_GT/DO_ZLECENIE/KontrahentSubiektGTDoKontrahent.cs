/*
 * Builds the order-side contractor from the buyer fields of a Subiekt GT document, turning missing
 * text into empty strings so those fields are never null. The contractor kind goes through a
 * dictionary mapping and the head office through AdresSubiektGTDoAdres. Synchronizuj.Kontrahenta
 * calls this before comparing the result with the stored contractor.
 */
using DorvaTor.SUBIEKT_GT.MODEL;
using System.Collections.Generic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.SUBIEKT_GT.DO_ZLECENIE
{
    internal class KontrahentSubiektGTDoKontrahent
    {
        public static KontrahentPelny
            Konwertuj(DokumentSubiektGT dokument, List<MapowanieSlownika> mapowanieRodzajuKontrahenta,
                List<MapowanieSlownika> mapowanieRodzajuAdresow, List<WartoscSlownika> wartosci, List<Kraj> kraje)
        {
            var k = new KontrahentPelny();
            k.Symbol = dokument.SymbolOdbiorcy;
            // A natural person gets only first name and surname, while a company keeps those as
            // well as its short and full names.
            if (dokument.CzyOsobaFizyczna)
            {
                k.Nazwisko = dokument.NazwiskoOdbiorcy ?? "";
                k.Imie = dokument.ImieOdbiorcy ?? "";
            }
            else
            {
                k.NazwaFirmy = dokument.Nazwa ?? "";
                k.NazwaFirmyPelna = dokument.NazwaPelna ?? "";
                k.Nazwisko = dokument.NazwiskoOdbiorcy  ?? "";
                k.Imie = dokument.ImieOdbiorcy ?? "";
                
            }

            // The first mapping whose source value equals the buyer kind wins. With no match the
            // kind stays at its default and nothing is thrown, unlike the product kind in
            // TowarSubiektGTDoAsortyment.
            k.Rodzaj = mapowanieRodzajuKontrahenta.Where(m => m.WartoscZrodlowa == dokument.RodzajOdbiorcy)
                .Select(m => m.WartoscDocelowa).FirstOrDefault();

            
            k.Audyt = new DaneAudytowe(1);
            k.Email = dokument.EmailOdbiorcy ?? "";
            k.Telefon = dokument.TelefonOdbiorcy ?? "";
            k.CzyJednorazowy = dokument.OdbiorcaJednorazowy;
            k.NIP = dokument.NIPOdbiorcy ?? "";

            // A null address list leaves the head office unset, the same as a list without a main
            // address.
            if (dokument.Adresy != null)
            {
                // Only the first main-type address becomes the head office; when none exists the
                // head office is left unset.
                var adr = dokument.Adresy.Where(a => a.Typ == TypAdresuSubiektGT.Glowny).FirstOrDefault();
                if (adr != null)
                    k.AdresSiedziby = AdresSubiektGTDoAdres.Konwertuj(adr, wartosci, kraje, mapowanieRodzajuAdresow);
            
            
            }

            return k;
        }
    }
}
