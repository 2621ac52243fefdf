/*
 * Adapts the shared attribute service to Subiekt GT attribute lists: each public method upcasts
 * the list to AtrybutBase and hands it to the matching base method. On top of that, it decides
 * from a WyborAtrybutuSubiektGtUstawienia whether an attribute condition holds and which text to
 * return. GetTekst relies on CzyWarunekSpelniony. Both read the condition text from
 * WybierajGdyAtrybuty, while the returned text comes from the separate Atrybuty list.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    public class AtrybutySubiektGtService : AtrybutyServiceBase, IAtrybutyService
    {
        public int GetCalkowita(IZrodloAtrybutu dokument, List<AtrybutSubiektGtBase> atrybuty)
        {
            List<AtrybutBase> konwertowanaLista = Konwertuj(atrybuty);
            return base.GetCalkowita(dokument, konwertowanaLista);
        }

        /// <summary>
        /// Builds a new list holding the same objects. A null list throws from Select, and an empty
        /// one gives an empty list.
        /// </summary>
        private List<AtrybutBase> Konwertuj(List<AtrybutSubiektGtBase> atrybuty)
        {
            return atrybuty.Select(x => (AtrybutBase)x).ToList();
        }

        public decimal GetRzeczywista(IZrodloAtrybutu dokument, List<AtrybutSubiektGtBase> atrybuty)
        {
            List<AtrybutBase> konwertowanaLista = Konwertuj(atrybuty);
            return base.GetRzeczywista(dokument, konwertowanaLista);
        }

        public string GetTekst(IZrodloAtrybutu dokument, List<AtrybutSubiektGtBase> atrybuty)
        {
            List<AtrybutBase> konwertowanaLista = Konwertuj(atrybuty);
            return base.GetTekst(dokument, konwertowanaLista);
        }

        /// <summary>
        /// The text of a document position built from the attributes, each value passed through
        /// its operations.
        /// </summary>
        public string GetTekstPozycji(IZrodloAtrybutu pozycja, List<AtrybutSubiektGtBase> atrybuty)
        {
            return base.GetTekstPozycji(pozycja, Konwertuj(atrybuty));
        }

        /// <summary>
        /// The text of a product built from the attributes, each value passed through its
        /// operations.
        /// </summary>
        public string GetTekstTowaru(IZrodloAtrybutu towar, List<AtrybutSubiektGtBase> atrybuty)
        {
            return base.GetTekstTowaru(towar, Konwertuj(atrybuty));
        }

        /// <summary>
        /// Metoda zwraca tekst na podstawie atrybutów z listy <paramref name="atrybuty"/> bez weryfikowania, czy atrybuty spełniają jakikolwiek warunek
        /// </summary>
        /// <param name="dokument"></param>
        /// <param name="atrybuty"></param>
        /// <returns></returns>
        private string GetTekstZAtrybutowSubiektGt(IZrodloAtrybutu dokument, List<AtrybutSubiektGtBase> atrybuty)
        {
            List<AtrybutBase> konwertowanaLista = Konwertuj(atrybuty);
            return base.GetTekst(dokument, konwertowanaLista);
        }

        /// <summary>
        /// Flags are checked in the order NieWybieraj, WybierajZawsze, WybierajGdy. NieWybieraj
        /// therefore wins over the rest, and WybierajZawsze makes the condition true without
        /// reading the document.
        /// </summary>
        public bool CzyWarunekSpelniony(IZrodloAtrybutu dokument, WyborAtrybutuSubiektGtUstawienia ustawienia)
        {
            if (ustawienia.NieWybieraj)
            {
                return false;
            }

            if (ustawienia.WybierajZawsze)
            {
                return true;
            }

            if (ustawienia.WybierajGdy)
            {
                // The compared text comes from WybierajGdyAtrybuty only, built by the base text
                // method with no condition of its own.
                string tekstAtrybutu = GetTekstZAtrybutowSubiektGt(dokument, ustawienia.WybierajGdyAtrybuty);

                bool czyWarunekSpelniony = false;
                switch (ustawienia.WybierajGdyRodzajPorownania)
                {
                    case RodzajPorownaniaAtrybutuSubiektGt.RownaSie:
                        // Uses ordinal equality; two nulls count as equal.
                        czyWarunekSpelniony = (tekstAtrybutu == ustawienia.WybierajGdyWartoscPorownawcza);
                        break;
                    case RodzajPorownaniaAtrybutuSubiektGt.Zawiera:
                        // Runs an ordinal substring test: with comparison value "PL", the text
                        // "PL-123" passes and "pl-123" does not.
                        czyWarunekSpelniony = tekstAtrybutu.Contains(ustawienia.WybierajGdyWartoscPorownawcza);
                        break;
                    // Any other comparison kind leaves the result false.
                    default:
                        break;
                }

                return czyWarunekSpelniony;
            }

            // With no flag set, the condition counts as not met.
            return false;
        }

        /// <summary>
        /// Metoda zwraca tekst z ustawień <paramref name="ustawienia"/> na podstawie dokumentu <paramref name="dokument"/>
        /// </summary>
        /// <param name="dokument"></param>
        /// <param name="ustawienia"></param>
        /// <returns>Metoda zwraca null, gdy ustawienia są ustawione na <see cref="WyborAtrybutuSubiektGtUstawienia.NieWybieraj"/></returns>
        public string GetTekst(IZrodloAtrybutu dokument, WyborAtrybutuSubiektGtUstawienia ustawienia)
        {
            if (ustawienia.NieWybieraj)
            {
                return null;
            }

            // Unlike CzyWarunekSpelniony, this method checks WybierajGdy before WybierajZawsze.
            // With both set, the text is still returned, because CzyWarunekSpelniony returns true
            // for WybierajZawsze.
            if (ustawienia.WybierajGdy)
            {
                if (CzyWarunekSpelniony(dokument, ustawienia))
                {
                    return GetTekstZAtrybutowSubiektGt(dokument, ustawienia.Atrybuty);
                }

                // An unmet condition gives an empty string, while NieWybieraj gives null, so
                // callers can tell the two apart.
                return string.Empty;
            }

            if (ustawienia.WybierajZawsze)
            {
                return GetTekstZAtrybutowSubiektGt(dokument, ustawienia.Atrybuty);
            }

            // Reached only when none of the three flags is set; the settings are attached to the
            // exception as JSON.
            throw new ModelSTD.WYJATKI.KomunikatZOpisemException("Brak mechanizmu obsługi wyboru atrybutu", Model.COMON.Serializacja.SerializeObjectToJsonString(ustawienia), null);
        }
    }
}
