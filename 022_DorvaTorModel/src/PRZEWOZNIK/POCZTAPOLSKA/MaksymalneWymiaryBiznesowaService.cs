/*
 * Chooses the first GabarytBiznesowaType, in the order XS to XXL, whose current limits in the
 * shared settings object accept the given weight and dimensions. Each check reads the settings at
 * call time through GetObecne and hands the fit test to MaksymalneParametryPaczkiService.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class MaksymalneWymiaryBiznesowaService
    {
        private readonly MaksymalneWymiaryBiznesowa _ustawienia;

        public MaksymalneWymiaryBiznesowaService(MaksymalneWymiaryBiznesowa ustawienia)
        {
            _ustawienia = ustawienia;
        }

        public bool Sprawdz(decimal waga, decimal dlugosc, decimal szerokosc, decimal wysokosc, out GabarytBiznesowaType format)
        {
            // The out value is XXL even when the method returns false, so callers must check the
            // result before using format.
            format = GabarytBiznesowaType.XXL;
            var coSprawdzic = new List<GabarytBiznesowaType>
            {
                GabarytBiznesowaType.XS,
                GabarytBiznesowaType.S,
                GabarytBiznesowaType.M,
                GabarytBiznesowaType.L,
                GabarytBiznesowaType.XL,
                GabarytBiznesowaType.XXL
            };
            // List order decides the answer: if XS and S reject the parcel and M accepts it, the
            // loop returns M without testing L, XL or XXL.
            foreach (var o in coSprawdzic)
            {
                var czyMiesciSie = CzyMiesciSieW(o, waga, dlugosc, szerokosc, wysokosc);
                if (czyMiesciSie)
                {
                    format = o;
                    return true;
                }
            }
            return false;
        }

        private bool CzyMiesciSieW(GabarytBiznesowaType format, decimal waga, decimal dlugosc, decimal szerokosc, decimal wysokosc)
        {
            var ustawienia = _ustawienia.GetObecne(format);
            return new MaksymalneParametryPaczkiService(ustawienia).CzySieMiesci(waga, dlugosc, szerokosc, wysokosc);
        }
    }
}
