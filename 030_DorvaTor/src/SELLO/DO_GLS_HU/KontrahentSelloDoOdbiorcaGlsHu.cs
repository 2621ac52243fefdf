/*
 * Builds a GLS Hungary address from a searched Sello contractor. Only the phone number is cleaned,
 * and the other fields are copied as they are.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_GLS_HU
{
    class KontrahentSelloDoOdbiorcaGlsHu
    {
        public static AdresGlsHu Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            AdresGlsHu adres = new AdresGlsHu();
            adres.Email = kontrahent.Email;
            adres.Telefon = DorvaTor.Model.UTILS.StringUtils.OczyscTelefon(kontrahent.Telefon);
            adres.Nazwa = kontrahent.NazwaFirmy;
            // The contact person is set only when Nazwa has non-whitespace text; otherwise it
            // keeps the value AdresGlsHu starts with.
            if (!string.IsNullOrWhiteSpace(kontrahent.Nazwa))
            {
                adres.OsobaKontaktowa = kontrahent.Nazwa;
            }
            adres.KodKraju = kontrahent.KodKraju;
            adres.KodPocztowy = kontrahent.KodPocztowy;
            adres.Miasto = kontrahent.Miejscowosc;
            adres.Ulica = kontrahent.Adres;
            // Adres is not split, so all of it goes to Ulica and NumerDomu is set empty
            // explicitly.
            adres.NumerDomu = string.Empty;
            return adres;
        }
    }
}
