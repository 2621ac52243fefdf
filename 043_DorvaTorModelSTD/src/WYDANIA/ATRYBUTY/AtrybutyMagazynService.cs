/*
 * Reads attribute values from a warehouse document by upcasting typed warehouse attribute lists to
 * AtrybutBase and delegating to AtrybutyServiceBase. On top of that it applies
 * WyborAtrybutuMagazynUstawienia: CzyWarunekSpelniony decides whether the settings' condition
 * holds, and the settings overload of GetTekst uses that answer to return the chosen attributes'
 * text, an empty string or null.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    public class AtrybutyMagazynService : AtrybutyServiceBase, IAtrybutyService
    {
        public int GetCalkowita(IZrodloAtrybutu dokument, List<AtrybutDokumentuMagazynowegoBase> atrybuty)
        {
            List<AtrybutBase> atrybutyKonwert = Konwertuj(atrybuty);
            return base.GetCalkowita(dokument, atrybutyKonwert);
        }

        private List<AtrybutBase> Konwertuj(List<AtrybutDokumentuMagazynowegoBase> atrybuty)
        {
            // Builds a new list of the same elements; a null list makes Select throw
            // ArgumentNullException.
            return atrybuty.Select(x => (AtrybutBase)x).ToList();
        }

        public decimal GetRzeczywista(IZrodloAtrybutu dokument, List<AtrybutDokumentuMagazynowegoBase> atrybuty)
        {
            List<AtrybutBase> atrybutyKonwert = Konwertuj(atrybuty);
            return base.GetRzeczywista(dokument, atrybutyKonwert);
        }

        public string GetTekst(IZrodloAtrybutu dokument, List<AtrybutDokumentuMagazynowegoBase> atrybuty)
        {
            List<AtrybutBase> atrybutyKonwert = Konwertuj(atrybuty);
            return base.GetTekst(dokument, atrybutyKonwert);
        }


        /// <summary>
        /// Private counterpart of the public GetTekst overload, called by the settings-based
        /// methods below.
        /// </summary>
        private string GetTekstZAtrybutowMagazyn(IZrodloAtrybutu dokument, List<AtrybutDokumentuMagazynowegoBase> atrybuty)
        {
            List<AtrybutBase> atrybutyKonwert = Konwertuj(atrybuty);
            return base.GetTekst(dokument, atrybutyKonwert);
        }

        public string GetTekstPozycji(IZrodloAtrybutu pozycja, List<AtrybutDokumentuMagazynowegoBase> atrybuty)
        {
            List<AtrybutBase> atrybutyKonwert = Konwertuj(atrybuty);
            return base.GetTekstPozycji(pozycja, atrybutyKonwert);
        }

        public string GetTekstTowaru(IZrodloAtrybutu towar, List<AtrybutDokumentuMagazynowegoBase> atrybuty)
        {
            List<AtrybutBase> atrybutyKonwert = Konwertuj(atrybuty);
            return base.GetTekstTowaru(towar, atrybutyKonwert);
        }

        public bool CzyWarunekSpelniony(IZrodloAtrybutu dokument, WyborAtrybutuMagazynUstawienia ustawienia)
        {
            // Flags are tested in the order NieWybieraj, WybierajZawsze, WybierajGdy; the first
            // one set wins, and with none set the result is false.
            if (ustawienia.NieWybieraj)
            {
                return false;
            }
            else if (ustawienia.WybierajZawsze)
            {
                return true;
            }
            else if (ustawienia.WybierajGdy)
            {
                // The compared value is read from WybierajGdyAtrybuty, not from Atrybuty. Both
                // comparisons are ordinal and case-sensitive: text "AB-12" equals only "AB-12" and
                // contains "B-1" but not "b-1"; any other comparison kind yields false.
                string wartosc = this.GetTekstZAtrybutowMagazyn(dokument, ustawienia.WybierajGdyAtrybuty);
                bool wynik = false;
                switch (ustawienia.WybierajGdyRodzajPorownania)
                {
                    case RodzajPorownaniaAtrybutuMagazyn.RownaSie:
                        wynik = (wartosc == ustawienia.WybierajGdyWartoscPorownawcza);
                        break;
                    case RodzajPorownaniaAtrybutuMagazyn.Zawiera:
                        wynik = (wartosc.Contains(ustawienia.WybierajGdyWartoscPorownawcza));
                        break;
                    default:
                        break;
                }

                return wynik;
            }
            return false;
        }


        public string GetTekst(IZrodloAtrybutu dokument, WyborAtrybutuMagazynUstawienia ustawienia)
        {
            // Null means nothing is chosen and an empty string means the condition failed, so
            // callers can tell them apart. WybierajGdy is tested here before WybierajZawsze; with
            // both set, CzyWarunekSpelniony returns true through WybierajZawsze, so the text of
            // Atrybuty is returned either way.
            if (ustawienia.NieWybieraj)
            {
                return null;
            }
            else if (ustawienia.WybierajGdy)
            {
                if (this.CzyWarunekSpelniony(dokument, ustawienia))
                {
                    return this.GetTekstZAtrybutowMagazyn(dokument, ustawienia.Atrybuty);
                }
                return string.Empty;
            }
            else if (ustawienia.WybierajZawsze)
            {
                return GetTekstZAtrybutowMagazyn(dokument, ustawienia.Atrybuty);
            }
            else
            {
                // Reached only when no flag is set; the settings are serialized to XML into the
                // exception for diagnosis.
                throw new KomunikatZOpisemException("Brak mechanizmu obsługi wyboru atrybutu", SerializacjaXml.SerializeObjectToString<WyborAtrybutuMagazynUstawienia>(ustawienia), null);
            }
        }
    }
}
