/*
 * Checks the subpackages of a Raben consignment against a list of weight and dimension rules and
 * returns the error messages, an empty list meaning the consignment passes. The rules are fixed at
 * construction, and each call maps the subpackages to plain weight-plus-dimensions records before
 * handing them to WalidacjaPaczkiService.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    public class WalidacjaRaben
    {
        private readonly List<MapowanieWalidacji> _reguly;

        public WalidacjaRaben(List<MapowanieWalidacji> reguly)
        {
            _reguly = reguly ?? throw new ArgumentNullException(nameof(reguly));
        }

        public List<string> Waliduj(ListRaben list)
        {
            // With no rules the method returns before touching list, so even a null list yields an
            // empty result in that case.
            if (_reguly == null || !_reguly.Any())
            {
                return new List<string>();
            }

            List<string> bledy = new List<string>();
            List<PaczkaDoWalidacji> paczki = GetPaczkiDoWalidacji(list.Podpaczki);
            WalidacjaPaczkiService walidacja = new WalidacjaPaczkiService();

            // Messages from the service are copied only when it reports failure.
            if (!walidacja.CzyPoprawne(paczki, _reguly, out List<string> blednePodpaczki))
            {
                bledy.AddRange(blednePodpaczki);
            }

            return bledy;
        }

        private List<PaczkaDoWalidacji> GetPaczkiDoWalidacji(List<PodpaczkaRaben> paczki)
        {
            return paczki.Select(x => new PaczkaDoWalidacji
            {
                Waga = x.Waga,
                Wymiary = new ModelSTD.COMMON.Wymiary()
                {
                    Dlugosc = x.Dlugosc,
                    Szerokosc = x.Szerokosc,
                    Wysokosc = x.Wysokosc
                }
            }).ToList();
        }
    }
}
