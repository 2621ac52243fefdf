/*
 * Validation rule kinds: 0–3 bound package dimensions and 4–8 bound the length of recipient
 * fields, each an upper limit according to its description; the limit value itself is not part of
 * the enum.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMON.ENUMS
{
    public enum RegulaWalidacji
    {
        [Description("Najdłuższy bok paczki mniejszy niż")]
        NajdluzszyBokPaczkiMniejszyNiz = 0,
        [Description("Suma wszystkich wymiarów paczki mniejsza niż")]
        SumaWymiarowPaczkiMniejszaNiz = 1,
        [Description("Drugi najdłuższy bok paczki mniejszy niż")]
        DrugiNajdluzszyBokPaczkiMniejszyNiz = 2,
        /// <summary>
        /// According to its description, a package with longest side 60, width 40 and height 30
        /// scores 60 + 80 + 60 = 200 under this rule.
        /// </summary>
        [Description("Najdluższy bok paczki + 2x szerokość + 2x wysokość mniejsze niż")]
        NajdluzszyBokPaczki2Szerokosc2WysokoscMniejszeNiz = 3,
        [Description("Nazwa odbiorcy - maksymalna dlugość")]
        NazwaOdbiorcyMaksymalnaDlugosc = 4,
        [Description("Ulica odbiorcy - maksymalna dlugość")]
        UlicaOdbiorcyMaksymalnaDlugosc = 5,
        [Description("Nazwa firmy odbiorcy - maksymalna dlugość")]
        NazwaFirmyOdbiorcyMaksymalnaDlugosc = 6,
        [Description("Nazwisko odbiorcy - maksymalna dlugość")]
        NazwiskoOdbiorcyMaksymalnaDlugosc = 7,
        [Description("Ulica, dom, lokal odbiorcy - maksymalna dlugość")]
        UlicaDomLokalOdbiorcyMaksymalnaDlugosc = 8,

    }
}
