/*
 * Snapshot of a scanned position: product id, code, quantity and whether an extra scan is needed.
 */
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.KOMPLETACJA
{
    public class ZeskanowanaPozycja
    {
        /// <summary>
        /// Copies values at construction, so later changes to the source position do not show here.
        /// </summary>
        public ZeskanowanaPozycja(IPozycjaDoKompletacji pozycja)
        {
            IdAsortymentu = pozycja.IdAsortymentu;
            Kod = pozycja.Kod;
            Ilosc = pozycja.Ilosc;
            CzyWymaganyDodatkowySkan = pozycja.CzyWymaganyDodatkowySkan;
        }

        /// <summary>
        /// Used for a bare barcode scan: IdAsortymentu stays null and no extra scan is required.
        /// </summary>
        public ZeskanowanaPozycja(string kodKreskowy, decimal ilosc)
        {
            Kod = kodKreskowy;
            Ilosc = ilosc;
            CzyWymaganyDodatkowySkan = false;
        }

        public string IdAsortymentu { get; set; }
        public string Kod { get; set; }
        public decimal Ilosc { get; set; }
        public bool CzyWymaganyDodatkowySkan { get; set; }
    }
}
