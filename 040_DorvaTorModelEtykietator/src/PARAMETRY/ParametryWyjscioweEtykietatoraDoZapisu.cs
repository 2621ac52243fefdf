/*
 * Holds the outcome of one labelling run that is to be saved: the main and extra record
 * identifiers, list and parcel numbers, the error text, saved label files, and the status and
 * method each as a number, a code and a name. ZamianaKodowParametrowWyjsciowych.Zamien reads these
 * values.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public class ParametryWyjscioweEtykietatoraDoZapisu
    {
        public ParametryWyjscioweEtykietatoraDoZapisu()
        {
            // Dodatkowe starts as an empty list, so callers can add to it without a null check.
            // Glowny and the string values stay null until they are set.
            Dodatkowe = new List<IdentyfikatoryRekordu>();
        }

        public IdentyfikatoryRekordu Glowny { get; set; }
        public List<IdentyfikatoryRekordu> Dodatkowe { get; set; }
        public string NumerListu { get; set; }
        public string NumeryPaczek { get; set; }
        public int IdListuHistoria { get; set; }
        public string KomunikatBledu { get; set; }
        public string ZapisanePlikiEtykiet { get; set; }
		public int Status { get; set; }
        public string StatusKod { get; set; }
        public string StatusNazwa { get; set; }
		public int Metoda { get; set; }
        public string MetodaKod { get; set; }
        public string MetodaNazwa { get; set; }
	}
}
