/*
 * Builds a foreign-parcel shipment from a Subiekt nexo document and the user's settings. The
 * recipient address, category, mass, value, flags, return rules and a composed description are
 * filled in one pass. Document or default values are chosen by the settings flags.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    public class DokumentSnDoPaczkaZagraniczna
    {
        public static PaczkaZagranicznaType Konwertuj(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoPaczkaZagraniczna ustawienia, MetodaEksportuEnum metoda)
        {
            var przesylka = new PaczkaZagranicznaType();
            przesylka.adres = KonwerteryPocztyCommon.GetAdres(dokument);
           
            // The category is set only for the two EU export methods. For any other method it
            // keeps its initial value.
            if (metoda == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio)
                przesylka.Kategoria = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.KategoriaType.PRIORYTETOWA;
            else if (metoda == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon)
                przesylka.Kategoria = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.KategoriaType.PRIORYTETOWA;

            // Taking the mass from the document wins over the default mass. If neither flag is
            // set, MasaSpecified is false and no mass is sent.
            if (ustawienia.CzyMasaZDokumentu)
            {
                // The mass is multiplied by 1000 and truncated by the cast, so 1.2345 becomes
                // 1234.
                przesylka.Masa = (Int32)(dokument.MasaCalkowita * 1000);
                przesylka.MasaSpecified = true;
            }
            else if (ustawienia.CzyMasaDomyslna)
            {
                przesylka.Masa = (Int32)(ustawienia.MasaDomyslna * 1000);
                przesylka.MasaSpecified = true;
            }
            else przesylka.MasaSpecified = false;

            // The value is multiplied by 100 and truncated, so 12.345 becomes 1234. If neither
            // value flag is set, Wartosc is not assigned here and has no Specified flag.
            if (ustawienia.CzyWartoscZDokumentu)
                przesylka.Wartosc = (Int32)(dokument.WartoscBruttoPoRabacie * 100);
            else if (ustawienia.CzyWartoscDomyslna)
                przesylka.Wartosc = (Int32)(ustawienia.WartoscDomyslna * 100);

            przesylka.PosteRestante = ustawienia.ZaznacajPosteRestante;
            przesylka.Ekspres = ustawienia.ZaznaczajEkspres;
            przesylka.UtrudnionaManipulacja = ustawienia.ZaznaczajUtrudniaManipulacje;
            // A new return object is always created, so the three return settings are copied even
            // when a return is never requested.
            przesylka.Zwrot = new DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ZwrotType();
            przesylka.Zwrot.PoLiczbieDni = ustawienia.DomyslnaLiczbaDni;
            przesylka.Zwrot.TraktowacValrelioPorzucona = ustawienia.DomyslnieTraktujValrelioPorzucona;
            przesylka.Zwrot.SposobZwrotu = ustawienia.DomyslnySposobZwrotu;

            przesylka.opis = GetOpis(dokument, ustawienia);

            return przesylka;
        }


        /// <summary>
        /// Joins the non-blank fixed text, then the internal document number, then the external
        /// number, each added only when its flag is on. The parts are separated by "; ". For
        /// example, "Towar" with number "FS 1/2024" gives "Towar; FS 1/2024".
        /// </summary>
        private static string GetOpis(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoPaczkaZagraniczna ustawienia)
        {
            List<string> opis = new List<string>();
            if (!String.IsNullOrWhiteSpace(ustawienia.StalyOpis))
                opis.Add(ustawienia.StalyOpis);

            if (ustawienia.DodajNumerDokumentuDoOpisu)
                opis.Add(dokument.NumerWewnetrznyPelny);

            if (ustawienia.DodajNumerOryginaluDoOpisu)
                opis.Add(dokument.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(opis, "; ");
        }
    }
}
