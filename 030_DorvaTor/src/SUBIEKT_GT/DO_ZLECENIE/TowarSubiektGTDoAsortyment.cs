/*
 * Converts a Subiekt GT product into an order-side product, taking its retail net and gross
 * prices, dimensions and mass. The VAT symbol and product kind are translated through mappings.
 * Both mappings are required: a missing one throws an exception naming the unmatched value, so a
 * returned product always has a rate and a kind.
 */
using System;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using SLOWNIKI = DorvaTor.Model.SLOWNIKI;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_ZLECENIE
{
    public class TowarSubiektGTDoAsortyment
    {
        public static Asortyment Konwertuj(TowarSubiektGT towarZdokumentu, 
            List<MapowanieStawkiVAT> MapowanieStawekVAT, List<MapowanieSlownika> MapowanieAsortymentu)
        {
            Asortyment a = new Asortyment()
            {
                Audyt = new DaneAudytowe(1),
                Symbol = towarZdokumentu.Symbol,
                Nazwa = towarZdokumentu.Nazwa ,
                Opis = towarZdokumentu.Opis,
                CenaNetto = towarZdokumentu.CenaNettoDetal,
                CenaBrutto = towarZdokumentu.CenaBruttoDetal
            };
            // The first mapping whose source symbol matches wins; a symbol with no entry leaves
            // the rate null and triggers the exception below.
            a.StawkaVAT =
                MapowanieStawekVAT.Where(s => s.SymbolZrodlowy == towarZdokumentu.VATSymbol)
                    .Select(s => s.StawkaDocelowa).FirstOrDefault();
            if (a.StawkaVAT == null)
            {
                throw new Exception("Nie ma mapowania dla stawki VAT: " + towarZdokumentu.VATSymbol);
            }
            
            // Depth becomes the product's length.
            a.Dlugosc = towarZdokumentu.Glebokosc;
            a.Szerokosc = towarZdokumentu.Szerokosc;
            a.Wysokosc = towarZdokumentu.Wysokosc;
            a.Waga = towarZdokumentu.Masa;

            // The kind works the same way: the first matching source value wins, and null means no
            // mapping.
            a.Rodzaj =
                MapowanieAsortymentu.Where(m => m.WartoscZrodlowa == towarZdokumentu.Rodzaj)
                    .Select(m => m.WartoscDocelowa).FirstOrDefault();
            if (a.Rodzaj == null)
            {
                throw new Exception("Nie ma mapowania dla rodzaju asortymentu: " + towarZdokumentu.Rodzaj);
            }

            return a;
        }
    }
}
