using System;
using System.Collections.Generic;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    /// <summary>
    /// The labeller's settings kept in a file: where labels are saved, how the printer is chosen
    /// (not at all, by query, from the list, or by the operator-to-printer mapping) and the
    /// carrier mappings.
    /// </summary>
    [Serializable]
    public class ParametryAlternatywneEtykietatora : IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "ParametryAlternatywneEtykietatora.xml";

        public string SciezkaZapisuEtykiet { get; set; }

        public bool NieUstawiajDrukarki { get; set; }

        public bool UstawiajDrukarkeNaPodstawieZapytania { get; set; }

        public bool UstawiajDrukarkeNaPodstawieWyboruZListy { get; set; }

        public bool UstawiajDrukarkeNaPodstawieMapowania { get; set; }

        public string Drukarka { get; set; }

        /// <summary>
        /// Query that lists the operators offered for the printer mapping.
        /// </summary>
        public string ZapytanieOOperatorow { get; set; }

        public List<OperatorNaDrukarke> Mapowania { get; set; } = new List<OperatorNaDrukarke>();

        public MapowaniePrzewoznikowEtykietatora MapowaniaPrzewoznikow { get; set; } = new MapowaniePrzewoznikowEtykietatora();

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
