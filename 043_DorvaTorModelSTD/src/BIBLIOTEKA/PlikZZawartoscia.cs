/*
 * Pairs a PlikZBazy header with the file's raw bytes; both start as null.
 */
namespace DorvaTor.ModelSTD.BIBLIOTEKA
{
    public class PlikZZawartoscia
    {
        public PlikZBazy DaneNaglowkowe { get; set; }
        public byte[] Zawartosc { get; set; }

        public PlikZZawartoscia() { }
    }
}
