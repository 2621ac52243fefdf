/*
 * Works out parcel dimensions for a nexo document from the dimension settings. The document is not
 * read: the result is the configured default when CzyDomyslne is set, otherwise a new empty
 * Wymiary. The static Get wraps a one-off service instance for callers without one.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class WymiaryNexoService
    {
        private WymiaryNexoUstawienia _ustawienia;
        public WymiaryNexoService(WymiaryNexoUstawienia ustawienia)
        {
            _ustawienia = ustawienia;
        }

        public Wymiary Get(DokumentSubiektNexo dokument)
        {
            if (_ustawienia.CzyDomyslne) return _ustawienia.Domyslne;
            return new Wymiary();
        }

        public static Wymiary Get(DokumentSubiektNexo dokument, WymiaryNexoUstawienia ustawienia)
        {
            WymiaryNexoService serwis = new WymiaryNexoService(ustawienia);
            return serwis.Get(dokument);
        }
    }
}
