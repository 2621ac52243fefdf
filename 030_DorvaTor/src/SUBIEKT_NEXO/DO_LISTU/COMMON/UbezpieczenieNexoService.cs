/*
 * Works out an insurance amount for a document from UbezpieczenieNexoUstawienia. It picks a base
 * value first and then, if enabled, raises it to KwotaPobrania.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class UbezpieczenieNexoService
    {
        private UbezpieczenieNexoUstawienia _ustawienia = null;

        public UbezpieczenieNexoService(UbezpieczenieNexoUstawienia ustawienia)
        {
            this._ustawienia = ustawienia;
        }

        public decimal Get(DokumentSubiektNexo dokument)
        {

            // Stays 0 when neither CzyZWartosciDokumentu nor CzyDomyslne is set.
            decimal ubezpieczenie = 0;
            // The document value takes priority over Domyslne when both flags are set.
            if (this._ustawienia.CzyZWartosciDokumentu)
            {
                ubezpieczenie = dokument.WartoscBruttoPoRabacie;
            }
            else if (this._ustawienia.CzyDomyslne)
            {
                ubezpieczenie = this._ustawienia.Domyslne;
            }

            if (this._ustawienia.CzyZwiekszajDoPobrania)
            {
                // Only ever raises the amount. Example: a base of 100 with KwotaPobrania 150 gives
                // 150, while a base of 200 stays 200.
                if (dokument.KwotaPobrania > ubezpieczenie)
                    ubezpieczenie = dokument.KwotaPobrania;
            }

            return ubezpieczenie;
        }

        public static decimal Get(DokumentSubiektNexo dokument, UbezpieczenieNexoUstawienia ustawienia)
        {
            UbezpieczenieNexoService serwis = new UbezpieczenieNexoService(ustawienia);
            return serwis.Get(dokument);
        }
    }
}
