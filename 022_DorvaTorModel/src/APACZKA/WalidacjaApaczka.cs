/*
 * Checks an Apaczka shipment's sub-packages against configured rules and returns the messages for
 * any breaches. Each sub-package's weight and dimensions are copied into a PaczkaDoWalidacji, and
 * WalidacjaPaczkiService does the actual checking.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.APACZKA
{
    public class WalidacjaApaczka
    {
        private readonly List<MapowanieWalidacji> _reguly;

        public WalidacjaApaczka(List<MapowanieWalidacji> reguly)
        {
            _reguly = reguly ?? throw new ArgumentNullException(nameof(reguly));
        }

        public List<string> Waliduj(ListApaczka list)
        {
            // With no rules, returns an empty list before any package is mapped or checked.
            if (_reguly == null || !_reguly.Any())
                return new List<string>();

            var ret = new List<string>();

            var paczkiDoWalidacji = GetPaczkiDoWalidacji(list.Podpaczki);

            // Only on failure are the service's global messages added, so a valid shipment yields
            // an empty list, never null.
            if(!(new WalidacjaPaczkiService().CzyPoprawne(paczkiDoWalidacji, _reguly, out var problemGlobalny)))
            {
                ret.AddRange(problemGlobalny);
            }

            return ret;
        }

        private List<PaczkaDoWalidacji> GetPaczkiDoWalidacji(List<PodpaczkaApaczka> paczki)
        {
            // Maps weight, length, width and height only. Any other sub-package data does not take
            // part in validation.
            return paczki.Select(x => new PaczkaDoWalidacji()
            {
                Waga = x.Waga,
                Wymiary = new DorvaTor.ModelSTD.COMMON.Wymiary()
                {
                    Dlugosc = x.Dlugosc,
                    Szerokosc = x.Szerokosc,
                    Wysokosc = x.Wysokosc
                }
            }).ToList();           
        }
    }
}
