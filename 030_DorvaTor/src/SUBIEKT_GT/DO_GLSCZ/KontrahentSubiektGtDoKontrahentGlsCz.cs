namespace DorvaTor.SUBIEKT_GT.DO_GLSCZ
{
    using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
    using DorvaTor.SUBIEKT_GT.INTERFEJSY;

    class KontrahentSubiektGtDoKontrahentGlsCz
    {
        /// <summary>
        /// Builds the street line as "street house", adding " m. flat" only when a flat number is
        /// present.
        /// </summary>
        public static KontrahentGlsCz Konwertuj(KontrahentSubiektGT kontrahent)
        {
            var k = new KontrahentGlsCz();

            k.Nazwa = kontrahent.Adres.Nazwa;
            k.Kraj = kontrahent.Adres.KodKraju;
            k.KodPocztowy = kontrahent.Adres.KodPocztowy;
            k.Miasto = kontrahent.Adres.Miasto;
            k.Adres = kontrahent.Adres.Ulica + " " + kontrahent.Adres.NumerDomu;
            if (!string.IsNullOrEmpty(kontrahent.Adres.NumerLokalu))
            {
                k.Adres = k.Adres + " m. " + kontrahent.Adres.NumerLokalu;
            }
            k.Email = kontrahent.Email;
            k.Telefon = kontrahent.Telefon;

            return k;
        }        
    }
}
