/*
 * Answers whether a RodzajUstawienia belongs to a fixed set of eight kinds filled in by the
 * constructor: one document-layout kind and seven service kinds.
 */
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    public class UstawieniaZarzadzalne
    {
        List<RodzajUstawienia> _zarzadzalne;

        public UstawieniaZarzadzalne()
        {
            _zarzadzalne = new List<RodzajUstawienia>();

            _zarzadzalne.Add(RodzajUstawienia.SubiektNexoDokumentyLayout);

            // lista usług
            _zarzadzalne.Add(RodzajUstawienia.SubiektNexoDoDhl);
            _zarzadzalne.Add(RodzajUstawienia.SubiektNexoDoDpd);
            _zarzadzalne.Add(RodzajUstawienia.SubiektNexoDoDsv);
            _zarzadzalne.Add(RodzajUstawienia.SubiektNexoDoSuus);
            _zarzadzalne.Add(RodzajUstawienia.SubiektNexoDoGlsDe);
            _zarzadzalne.Add(RodzajUstawienia.SubiektNexoDoJasFbg);
            _zarzadzalne.Add(RodzajUstawienia.SubiektNexoDoSwiatPrzesylek);
        }

        /// <summary>
        /// A linear Contains over the list; any kind not added in the constructor, including an
        /// undefined enum value, gives false.
        /// </summary>
        public bool CzyZarzadzalne(RodzajUstawienia rodzaj)
        {
            return _zarzadzalne.Contains(rodzaj);
        }
    }
}
