/*
 * Turns a found Subiekt nexo contractor into an InPost ShipX recipient. Both the company name and
 * the name are taken from AdresNazwa. Address fields go into a new AdresInPostShipX.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using System;

namespace DorvaTor.SUBIEKT_NEXO.DO_INPOST
{
    public class WyszukanyKontrahentSubiektNexoDoOdbiorcaShipX
    {
        public static KontrahentInPostShipX Konwertuj(SUBIEKT_NEXO.MODEL.WyszukanyKontrahentSubiektNexo kontrahent)
        {
            KontrahentInPostShipX kontrahentInPost = new KontrahentInPostShipX();
            kontrahentInPost.NazwaFirmy = kontrahent.AdresNazwa;
            kontrahentInPost.Nazwa = kontrahent.AdresNazwa;
            kontrahentInPost.Email = kontrahent.Email;
            kontrahentInPost.Telefon = kontrahent.Telefon;
            kontrahentInPost.Adres = new AdresInPostShipX();
            kontrahentInPost.Adres.KodKraju = kontrahent.KodPanstwa;
            kontrahentInPost.Adres.KodPocztowy = kontrahent.KodPocztowy;
            kontrahentInPost.Adres.Miejscowosc = kontrahent.Miejscowosc;
            kontrahentInPost.Adres.Ulica = kontrahent.Ulica;
            kontrahentInPost.Adres.NumerDomu = kontrahent.NumerDomu;
            // ShipX gets no separate flat field here, so a non-blank flat number is appended
            // directly to the house number. For example, "12" and "3" give "12m. 3". A blank or
            // whitespace flat number leaves the house number unchanged.
            if (!String.IsNullOrWhiteSpace(kontrahent.NumerLokalu))
            {
                kontrahentInPost.Adres.NumerDomu += "m. " + kontrahent.NumerLokalu;
            }
            return kontrahentInPost;
        }
    }
}
