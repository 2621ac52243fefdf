/*
 * Checks a waybill before export and returns every problem found, so an empty list means it
 * passed. It first requires a pickup point id when the export method delivers to a point. It then
 * finds the service mapping that matches both the service id and the export method, and compares
 * that mapping's cash-on-delivery flags with whether the waybill has cash on delivery.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;

using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Allegro
{
    public class WalidacjaListuWza
    {
        public static List<string> Waliduj(ListWza list)
        {
            List<string> bledy = new List<string>();

            if (CzyNadanieDoPunktu(list.MetodaEksportu) && String.IsNullOrWhiteSpace(list.Odbiorca.IdPunktuOdbioru))
            {
                bledy.Add("Przy nadaniu do punktu odbioru należy podać identyfikator punktu w sekcji danych odbiorcy.");
            }
            // The match uses GetUnikalneIdUslugi, while the message shows IdUslugi. When no
            // mapping matches, the cash-on-delivery checks are skipped, and because those two
            // checks exclude each other, the result has at most two messages.
            var mapa = AllegroHelpers.GetMapowaniaMetodyNaUsluge().FirstOrDefault(x => x.GuidAllegro == list.GetUnikalneIdUslugi() && x.Metoda == list.MetodaEksportu);
            if (mapa == null)
            {
                bledy.Add($"Nie znaleziono definicji umowy dla guid: {list.IdUslugi} i metody: {list.MetodaEksportu}");
            }
            else
            {
                if (list.CzyPobraniowy() && !mapa.CzyZPobraniem)
                {
                    bledy.Add($"Na liście zdefiniowano pobranie {list.Pobranie.Kwota.Wartosc} i użyta umowa bez pobrania: {mapa.NazwaUslugi}");
                }
                if (!list.CzyPobraniowy() && !mapa.CzyBezPobrania)
                {
                    bledy.Add($"Na liście nie ma zdefiniowanego pobrania a wybrana została umowa pobraniowa: {mapa.NazwaUslugi}");
                }

            }

            return bledy;


        }

        private static bool CzyNadanieDoPunktu(MetodaEksportuEnum metoda)
        {
            return AllegroHelpers.GetMetodyDoPunktu().Contains(metoda);
        }
    }
}
