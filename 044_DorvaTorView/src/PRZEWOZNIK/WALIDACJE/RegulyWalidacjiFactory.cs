/*
 * Returns the list of validation rules to run for a carrier interface. DPD gets the package size
 * rules plus three recipient field length rules, GLS only two field length rules, Apaczka and
 * Raben only the package size rules, and every other interface an empty list.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.WALIDACJE
{
    /// <summary>
    /// Reguły walidacji, które sprawdza walidator danego interfejsu przewoźnika: wymiary paczek
    /// (WalidacjaPaczkiService) i długości pól odbiorcy. Interfejs bez walidatora nie ma reguł.
    /// </summary>
    public class RegulyWalidacjiFactory
    {
        public List<RegulaWalidacji> Get(InterfejsPrzewoznika interfejs)
        {
            switch (interfejs)
            {
                case InterfejsPrzewoznika.Dpd:
                    // GetRegulyPaczek builds a new list on each call, so adding the DPD rules here
                    // does not change the lists returned for other interfaces.
                    var regulyDpd = GetRegulyPaczek();
                    regulyDpd.Add(RegulaWalidacji.NazwaFirmyOdbiorcyMaksymalnaDlugosc);
                    regulyDpd.Add(RegulaWalidacji.NazwiskoOdbiorcyMaksymalnaDlugosc);
                    regulyDpd.Add(RegulaWalidacji.UlicaDomLokalOdbiorcyMaksymalnaDlugosc);
                    return regulyDpd;
                case InterfejsPrzewoznika.Gls:
                    return new List<RegulaWalidacji>
                    {
                        RegulaWalidacji.NazwaOdbiorcyMaksymalnaDlugosc,
                        RegulaWalidacji.UlicaDomLokalOdbiorcyMaksymalnaDlugosc
                    };
                case InterfejsPrzewoznika.Apaczka:
                case InterfejsPrzewoznika.Raben:
                    return GetRegulyPaczek();
                // An empty list rather than null, so callers can loop over the result without a
                // check.
                default:
                    return new List<RegulaWalidacji>();
            }
        }

        private List<RegulaWalidacji> GetRegulyPaczek()
        {
            return new List<RegulaWalidacji>
            {
                RegulaWalidacji.NajdluzszyBokPaczkiMniejszyNiz,
                RegulaWalidacji.SumaWymiarowPaczkiMniejszaNiz,
                RegulaWalidacji.DrugiNajdluzszyBokPaczkiMniejszyNiz,
                RegulaWalidacji.NajdluzszyBokPaczki2Szerokosc2WysokoscMniejszeNiz
            };
        }
    }
}
