/*
 * Walks the Valrovia formats from S to XXL and reports the first whose current limits accept the
 * parcel, running each test through a MaksymalneParametryPaczkiService built over the slot that
 * GetObecne returns.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    /// <summary>
    /// Picks the smallest Valrovia format that a parcel fits. It reads the shared settings object,
    /// so later Zapisz calls affect the next check.
    /// </summary>
    public class MaksymalneWymiaryValroviaService
    {
        private readonly MaksymalneWymiaryValrovia _ustawienia;

        public MaksymalneWymiaryValroviaService(MaksymalneWymiaryValrovia ustawienia)
        {
            _ustawienia = ustawienia;
        }

        public bool Sprawdz(decimal waga, decimal dlugosc, decimal szerokosc, decimal wysokosc, out FormatValrovia2021Type format)
        {
            // format stays XXL when nothing fits, so a false result still carries XXL; callers
            // must read the return value first.
            format = FormatValrovia2021Type.XXL;
            var coSprawdzic = new List<FormatValrovia2021Type>
            {
                FormatValrovia2021Type.S,
                FormatValrovia2021Type.M,
                FormatValrovia2021Type.L,
                FormatValrovia2021Type.XL,
                FormatValrovia2021Type.XXL
            };
            // The loop stops at the first acceptance: a parcel rejected by S but accepted by M
            // yields M, and L, XL and XXL are not tested.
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

        private bool CzyMiesciSieW(FormatValrovia2021Type format, decimal waga, decimal dlugosc, decimal szerokosc, decimal wysokosc)
        {
            // A new MaksymalneParametryPaczkiService is made for each format tested, up to five
            // per call, each over the slot as it stands at that moment.
            var ustawienia = _ustawienia.GetObecne(format);
            return new MaksymalneParametryPaczkiService(ustawienia).CzySieMiesci(waga, dlugosc, szerokosc, wysokosc);
        }
    }
}
