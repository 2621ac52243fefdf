/*
 * Builds a domestic unregistered postal shipment record from one Sello parcel record. Saved
 * settings choose the weight, format and description, and a flag chooses the priority or economy
 * category. Konwertuj fills the fields and calls GetOpis, which gathers the enabled text parts in
 * a fixed order.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_POCZTY
{
   public class SelloDoNierejestrowanaKrajowa
    {

        public static PrzesylkaNierejestrowanaKrajowaType Konwertuj(RekordPaczkiSello paczka, SelloDoNierejestrowanaKrajowaUstawienia ustawienia,bool czyPriorytetowa)
        {
            var przesylkaNierejestrowana = new PrzesylkaNierejestrowanaKrajowaType (); 
            przesylkaNierejestrowana.Adres = KonwerteryPocztyCommon.GetAdres(paczka);
            // The Guid text has dashes; uppercasing and removing them leaves 32 uppercase hex
            // characters, fresh on every call.
            przesylkaNierejestrowana.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
            przesylkaNierejestrowana.ilosc = 1;
            // The Sello weight is used only when enabled and above zero. Otherwise the default
            // weight is used if enabled, else mass is 0. The int cast truncates, so 0.4567 gives
            // 456.
            if (ustawienia.WstawiajWageZSello == true && paczka.WagaTowaru > 0)
                przesylkaNierejestrowana.masa = (int)(paczka.WagaTowaru * 1000);
            else if (ustawienia.UstawiajWageDomyslna == true)
                przesylkaNierejestrowana.masa = ustawienia.DomyslnaWaga;
            else
                przesylkaNierejestrowana.masa = 0;
            przesylkaNierejestrowana.format = ustawienia.DomyslnyFormat;
            // The caller decides the category; the settings are not consulted here.
            przesylkaNierejestrowana.kategoria = (czyPriorytetowa) ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
            przesylkaNierejestrowana.opis = GetOpis(paczka, ustawienia);
            return przesylkaNierejestrowana;
        }


        private static string GetOpis(RekordPaczkiSello paczka, SelloDoNierejestrowanaKrajowaUstawienia set)
        {
            // Parts are collected in a fixed order: fixed text, parcel symbol, receipt number,
            // buyer nick, auction number, auction title, goods symbols.
            List<String> listaZrodla = new List<string>();

            // Only the fixed text is skipped when blank; the other fields are added whenever their
            // flag is set, even if empty.
            if(string.IsNullOrWhiteSpace( set.StalyOpisZawartosci) == false)
            listaZrodla.Add(set.StalyOpisZawartosci);
            if (set.DodajSymbolPaczkiDoOpisu == true)
                listaZrodla.Add(paczka.SymbolPaczki);
            if (set.DodajNumerParagonuDoOpisu == true)
                listaZrodla.Add(paczka.NumerParagonu);
            if (set.DodajNickKupujacegoDoOpisu == true)
                listaZrodla.Add(paczka.NickKupujacego);
            if (set.DodajNumerAukcjiDoOpisu == true)
                listaZrodla.Add(paczka.NumerAukcji);
            if (set.DodajNazweAukcjiDoOpisu == true)
                listaZrodla.Add(paczka.TytulAukcji);
            if (set.DodajSymboleTowarow == true)
                listaZrodla.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
                                          
            // Parts are separated by " ; ", while goods symbols inside their own part use ";"
            // alone.
            return Laczenie.ZlaczStringi(listaZrodla, " ; ");
             
        }
         






    }
}
