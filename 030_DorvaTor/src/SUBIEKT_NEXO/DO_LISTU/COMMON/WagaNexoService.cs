/*
 * Computes a document's weight from WagaNexoUstawienia. The raw value is rounded using the
 * Zaokraglanie setting.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class WagaNexoService
    {
        private readonly WagaNexoUstawienia _ustawienia = null;

        public WagaNexoService(WagaNexoUstawienia ustawienia)
        {
            this._ustawienia = ustawienia;
        }

        public decimal Get(IWagaZDokumentuNexo dokument)
        {
            return Zaokraglanie.Zaokraglij(GetWaga(dokument), this._ustawienia.Zaokraglanie);
        }

        private decimal GetWaga(IWagaZDokumentuNexo dokument)
        {
            // Domyslna takes priority over the document mass when both flags are set. This is the
            // reverse of the insurance service, which prefers the document value.
            if(this._ustawienia.CzyDomyslna)
            {
                return this._ustawienia.Domyslna;
            }
            if(this._ustawienia.CzyZDokumentu)
            {
                return dokument.MasaCalkowita;
            }
            // With neither flag set the raw weight is 0, and 0 is then passed through the
            // rounding.
            return 0;
        }

        /// <summary>
        /// Builds a one-off service so callers can get the rounded weight in a single call.
        /// </summary>
        public static decimal Get(IWagaZDokumentuNexo dokument, WagaNexoUstawienia ustawienia)
        {
            WagaNexoService serwis = new WagaNexoService(ustawienia);
            return serwis.Get(dokument);
        }

    }
}
