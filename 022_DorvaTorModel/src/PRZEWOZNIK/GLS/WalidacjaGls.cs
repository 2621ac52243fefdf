/*
 * Checks a GLS shipment list against a configured set of validation rules. The rules are passed in
 * once at construction. Each call to Waliduj runs only the rules for the list's MetodaEksportu and
 * collects readable error messages.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.GLS

{
    public class WalidacjaGls
    {
        private readonly List<MapowanieWalidacji> _reguly;

        /// <summary>
        /// The list is kept as passed in, so later changes by the caller affect validation.
        /// </summary>
        public WalidacjaGls(List<MapowanieWalidacji> reguly)
        {
            if (reguly == null) throw new ArgumentNullException(nameof(reguly));
            _reguly = reguly;
        }
        /// <summary>
        /// Returns an empty list when no rule fails or no rule matches. A null list, or a null
        /// AdresOdbiorcy when a rule applies, throws.
        /// </summary>
        public List<string> Waliduj(ListGls list)
        {
            if (_reguly == null || !_reguly.Any()) return new List<string>();
            var retVal = new List<string>();
            foreach (var r in _reguly.Where(x => x.Metoda == list.MetodaEksportu))
            {
                switch (r.Regula)
                {
                    case RegulaWalidacji.NazwaOdbiorcyMaksymalnaDlugosc:
                        // Parametr1 is the length limit, and each message has the form "rule
                        // description: helper error".
                        if (!WalidacjeHelpers.CzyCiagNieDluzszyNiz(list.AdresOdbiorcy.Nazwa1, r.Parametr1, out string bladNazwy)) retVal.Add(r.Regula.GetOpis() + ": " + bladNazwy);
                        break;
                    case RegulaWalidacji.UlicaDomLokalOdbiorcyMaksymalnaDlugosc:
                        if (!WalidacjeHelpers.CzyCiagNieDluzszyNiz(list.AdresOdbiorcy.Ulica, r.Parametr1, out string bladUlicy)) retVal.Add(r.Regula.GetOpis() + ": " + bladUlicy);
                        break;
                    // Rules without a case here are silently skipped.
                    default:
                        break;
                }
            }

            return retVal;
        }

    }
}
