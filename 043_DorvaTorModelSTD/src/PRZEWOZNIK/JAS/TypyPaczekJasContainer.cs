/*
 * Wraps the list of available TypPaczkiJas entries; the constructor starts it empty rather than
 * null, though the public setter can later replace it, null included.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    [System.Serializable]
    public class TypyPaczekJasContainer
    {
        public TypyPaczekJasContainer()
        {
            DostepneTypy = new System.Collections.Generic.List<TypPaczkiJas>();
        }

        /// <summary>
        /// Lista dostępnych typów paczek
        /// https://endpoint.jas-kurier.pl/test/wsdl/metody/5_Pobierz_Typy_Paczek.pdf 
        /// </summary>
        public System.Collections.Generic.List<TypPaczkiJas> DostepneTypy { get; set; }
    }
}
