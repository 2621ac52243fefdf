using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER
{
    public static class PolkurierHelpers
    {
        /// <summary>
        /// Typy przesyłek Polkurier do wyboru: kod to nazwa wartości TypPaczkiPolkurier, nazwa jej opis.
        /// </summary>
        public static List<KodNazwa> GetTypyPrzesylki()
        {
            return Enum.GetValues(typeof(TypPaczkiPolkurier)).Cast<TypPaczkiPolkurier>()
                .Select(x => new KodNazwa(x.ToString(), x.GetOpisAlboWartosc()))
                .ToList();
        }

        /// <summary>
        /// Nowa przesyłka zaczyna jako standardowa.
        /// </summary>
        public static KodNazwa GetDomyslnyTypPrzesylki()
        {
            return GetTypyPrzesylki().First(x => x.Kod == TypPaczkiPolkurier.ST.ToString());
        }
    }
}
