using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;

namespace DorvaTor.View.PRZEWOZNIK.UPS
{
    /// <summary>
    /// Checks the parcels of a UPS shipment against the weight and size rules set for it and returns
    /// the messages; an empty list means the shipment passed.
    /// </summary>
    public class WalidacjaUps
    {
        private readonly List<MapowanieWalidacji> _reguly;

        public WalidacjaUps(List<MapowanieWalidacji> reguly)
        {
            _reguly = reguly ?? throw new ArgumentNullException(nameof(reguly));
        }

        public List<string> Waliduj(ListUps list)
        {
            var ret = new List<string>();
            if (!_reguly.Any())
                return ret;

            // Only weight and the three dimensions are passed on.
            var paczkiDoWalidacji = list.Podpaczki.Select(x => new PaczkaDoWalidacji()
            {
                Waga = x.Waga,
                Wymiary = new DorvaTor.ModelSTD.COMMON.Wymiary()
                {
                    Dlugosc = x.Dlugosc,
                    Szerokosc = x.Szerokosc,
                    Wysokosc = x.Wysokosc
                }
            }).ToList();

            if (!new WalidacjaPaczkiService().CzyPoprawne(paczkiDoWalidacji, _reguly, out var bledy))
            {
                ret.AddRange(bledy);
            }
            return ret;
        }
    }
}
