using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;

namespace DorvaTor.View.PRZEWOZNIK.WALIDACJE
{
    /// <summary>
    /// Reguły walidacji przesyłek profilu (ustawienie WalidacjePrzesylek), zapisywane jako XML.
    /// </summary>
    [Serializable]
    public class UstawieniaWalidacji
    {
        public UstawieniaWalidacji()
        {
            Walidacje = new List<MapowanieWalidacji>();
        }

        public List<MapowanieWalidacji> Walidacje { get; set; }
    }
}
