/*
 * Supplies package dimensions for Sello from WymiarySelloUstawienia; the static Get wraps a
 * single-use instance.
 */
namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using MODEL;

    using DorvaTor.ModelSTD.COMMON;

    internal class WymiarySelloService
    {
        private WymiarySelloUstawienia _ustawienia;

        public WymiarySelloService(WymiarySelloUstawienia ustawienia)
        {
            this._ustawienia = ustawienia;
        }

        /// <summary>
        /// The package argument is not read. With CzyDomyslne set it returns the configured
        /// Domyslne, and otherwise a newly constructed Wymiary with its default values.
        /// </summary>
        public Wymiary Get(RekordPaczkiSello paczka)
        {
            if (this._ustawienia.CzyDomyslne)
            {
                return this._ustawienia.Domyslne;
            }
            else
            {
                return new Wymiary();
            }
        }

        public static Wymiary Get(WymiarySelloUstawienia ustawienia, RekordPaczkiSello paczka)
        {
            var serwis = new WymiarySelloService(ustawienia);
            return serwis.Get(paczka);
        }
    }
}
