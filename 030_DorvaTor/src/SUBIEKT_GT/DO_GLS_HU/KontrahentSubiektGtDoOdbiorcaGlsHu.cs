/*
 * Copies a KontrahentSubiektGT contractor's name, phone, email and address into a new AdresGlsHu.
 * Unlike the GLS DE mapping, the house and flat numbers are not merged: the flat number goes on
 * its own into NumerDomuInfo.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_GLS_HU
{
    class KontrahentSubiektGtDoOdbiorcaGlsHu
    {
        public static AdresGlsHu Konwertuj(KontrahentSubiektGT kontrahent)
        {
            var odbiorca = new AdresGlsHu();

            odbiorca.Nazwa = kontrahent.Adres.Nazwa;
            odbiorca.Telefon = kontrahent.Telefon;
            odbiorca.Email = kontrahent.Email;
            odbiorca.KodKraju = kontrahent.Adres.KodKraju;
            odbiorca.KodPocztowy = kontrahent.Adres.KodPocztowy;
            odbiorca.Miasto = kontrahent.Adres.Miasto;
            odbiorca.Ulica = kontrahent.Adres.Ulica;
            odbiorca.NumerDomu = kontrahent.Adres.NumerDomu;
            odbiorca.NumerDomuInfo = kontrahent.Adres.NumerLokalu;
            return odbiorca;
        }
    }
}
