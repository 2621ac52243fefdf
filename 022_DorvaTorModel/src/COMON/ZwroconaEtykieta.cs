using DorvaTor.Model.COMON.ENUMS;

namespace DorvaTor.Model.COMON
{
    public class ZwroconaEtykieta
    {
        public ZwroconaEtykieta()
        {

        }

        /// <summary>
        /// Raw label file content; the kind says how to read it.
        /// </summary>
        public byte[] Zawartosc { get; set; }
        public RodzajPlikuEtykiety Rodzaj { get; set; }

        public string NumerPaczki { get; set; }

		/// <summary>
		/// Identyfikator paczki pobrany z polskapoczta. bez niego ciężko pobrać etykietę.
		/// </summary>
		public string IdentyfikatorPaczki { get;set; }
	}
}
