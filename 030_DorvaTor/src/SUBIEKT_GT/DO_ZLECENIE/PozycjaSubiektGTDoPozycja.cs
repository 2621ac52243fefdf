/*
 * Turns one Subiekt GT document line into an order line. Identity, name and symbol come from the
 * already synchronised product, and quantity and prices come from the document.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.DO_ZLECENIE
{
    public class PozycjaSubiektGTDoPozycja
    {
        public static Pozycja Konwertuj(SubiektGTDoZlecenie ustawienia, Asortyment nowyAsortyment, PozycjaSubiektGT pozycjaZDokumentu)
        {
            var p = new Pozycja();
            p.Audyt = new DaneAudytowe(1);
            p.IdAsortymentu = nowyAsortyment.ID;
            p.Nazwa = nowyAsortyment.Nazwa;
            p.Symbol = nowyAsortyment.Symbol;
            p.Ilosc = pozycjaZDokumentu.Ilosc;
            // Line weight is quantity times unit weight, so 3 units of 1.5 give 4.5.
            p.Waga = (decimal)pozycjaZDokumentu.Ilosc * nowyAsortyment.Waga;
            p.CenaNetto = pozycjaZDokumentu.CenaNetto;
            p.CenaBrutto = pozycjaZDokumentu.CenaBrutto;

            // The product's own rate is used only when the line has no VAT symbol, a VAT id of 0
            // and the setting is on. Otherwise the rate is looked up by symbol and stays at its
            // default when nothing matches.
            if (string.IsNullOrEmpty(pozycjaZDokumentu.VATSymbol) && pozycjaZDokumentu.VATId == 0 && ustawienia.WstawiajVATZAsortymentuValrelioNieMaWPozycji)
            {
                p.StawkaVAT = nowyAsortyment.StawkaVAT;
            }
            else
            {
                p.StawkaVAT =
                ustawienia.MapowanieStawekVAT.Where(s => s.SymbolZrodlowy == pozycjaZDokumentu.VATSymbol)
                    .Select(s => s.StawkaDocelowa)
                    .FirstOrDefault();
            }
            
            return p;
        }
    }
}
