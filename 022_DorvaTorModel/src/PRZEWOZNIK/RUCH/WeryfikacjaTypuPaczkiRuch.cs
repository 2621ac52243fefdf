/*
 * Checks whether a parcel type may be used at a pickup point. It looks the point up by code,
 * fetches the types allowed for that point's type, and puts any refusal reason in the out message,
 * which stays empty on success.
 */
using System;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    public class WeryfikacjaTypuPaczkiRuch
    {
        private readonly ILokalizacjeRuch _lokalizacje;

        public WeryfikacjaTypuPaczkiRuch(ILokalizacjeRuch lokalizacje)
        {
            _lokalizacje = lokalizacje;
        }

        public bool CzyPoprawny(string kodPoper, DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS.TypPaczkiPWR typ, out string blad)
        {
            blad = string.Empty;
            var lokacja = _lokalizacje.PobierzLokacjeRuch(kodPoper);

            if (lokacja == null)
            {
                blad = $"Nie znaleziono w bazie PrineNo lokalizacji RUCH o kodzie: {kodPoper}";
                return false;
            }


            // For point types that GetDostepne does not list, this call throws, so that case ends
            // in an exception rather than a false result.
            var dostepneTypyPacznek = TypPaczkiDlaPunktuRuchService.GetDostepne(lokacja.TypPunktu);

            if (dostepneTypyPacznek?.Any() != true)
            {
                blad = $"Brak możliwości określenia dozwolonych typów paczki dla typu punktu: {lokacja.TypPunktu}";
                return false;
            }

            if (dostepneTypyPacznek.Contains(typ))
                return true;

            blad = $"Dla punktu odbioru o typie: {lokacja.TypPunktu} nie jest możliwe użycie typu paczki: {typ}";
            return false;
        }
    }
}
