/*
 * Holds a list of OpakowanieSchenker and splits it by CzyPaletowe. GetDlaParcel returns those with
 * false, GetDlaSystem those with true, and GetDlaMetody picks one of the two from a
 * MetodaEksportuEnum value. Each call builds a new list, but its items are the same objects as in
 * Opakowania.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.COMMON.ENUMS;

#pragma warning disable 1591

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    [Serializable]
    public class SlownikOpakowanSchenker
    {
        public SlownikOpakowanSchenker(List<OpakowanieSchenker> opakowania)
        {
            this.Opakowania = opakowania;
        }

        public SlownikOpakowanSchenker(ZapisaneOpakowaniaSchenker ustawienia)
        {
            this.Opakowania=new List<OpakowanieSchenker>();
            // A null or empty saved list leaves the fresh empty list in place; a non-empty one is
            // shared by reference, not copied.
            if (ustawienia.Opakowania?.Any() == true)
            {
                this.Opakowania = ustawienia.Opakowania;
            }
        }

        public List<OpakowanieSchenker> Opakowania { get; set; }

        public List<OpakowanieSchenker> GetDlaParcel()
        {
            return this.Opakowania.Where(x=>x.CzyPaletowe==false).ToList();
        }

        public List<OpakowanieSchenker> GetDlaSystem()
        {
            return this.Opakowania.Where(x => x.CzyPaletowe).ToList();
        }

        public List<OpakowanieSchenker> GetDlaMetody(MetodaEksportuEnum metoda)
        {
            if (metoda==MetodaEksportuEnum.SchenkerParcel)
            {
                return GetDlaParcel();
            }
            else if(metoda==MetodaEksportuEnum.SchenkerSystem)
            {
                return GetDlaSystem();
            }

            // Any method other than SchenkerParcel or SchenkerSystem ends here.
            throw new InvalidOperationException($"Brak możliwości wyznaczenia opakowań dla metody: {metoda} ");
        }
    }
}
