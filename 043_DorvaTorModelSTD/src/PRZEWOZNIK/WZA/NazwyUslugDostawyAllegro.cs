namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    /// <summary>
    /// Wartości z docs\Allegro\uslugi_przewoznika\Moje_uslugi_dostawy.pdf, 20160819
    /// </summary>
    public static class NazwyUslugDostawyAllegro
    {
        /// <summary>
        /// Marketplace delivery service names compared as exact strings, so spelling and spacing
        /// must stay as they are.
        /// </summary>
        public const string ALLEGRO_INPOST = @"Allegro Inpost";
        public const string ALLEGRO_POCZTA = @"Allegro Poczta";

        public const string ALLEGRO_DPD_ZA_GRANICE = @"Allegro DPD za granicę";
        public const string ALLEGRO_DPD = @"Allegro DPD";

        public const string ALLEGRO_UPS = @"Allegro UPS";

        public const string ALLEGRO_ONE_UPS = @"Allegro One (UPS)";

        /// <summary>
        /// Allegro One Box (One Kurier) - zawsze
        /// </summary>
        public const string ALLEGRO_ONE_BOX_ONEKURIER = @"Allegro One Box (One Kurier)";
        /// <summary>
        /// Allegro One Box (One Kurier) - dostawa jutro - standardowo
        /// </summary>
        public const string ALLEGRO_ONE_BOX_ONEKURIER_JUTRO = @"Allegro One Box (One Kurier) - dostawa jutro";
        /// <summary>
        /// Allegro One Box (One Kurier) - dostawa dzisiaj - kiedy wykonywane jest WZ - np przez PRZYJMIJ_ZAMAWIANY_TOWAR
        /// </summary>
        public const string ALLEGRO_ONE_BOX_ONEKURIER_DZIS = @"Allegro One Box (One Kurier) - dostawa dzisiaj";

        /// <summary>
        /// Allegro One Punkt (One Kurier) - zawsze
        /// </summary>
        public const string ALLEGRO_ONE_PUNKTY_ONEKURIER = @"Allegro One Punkt (One Kurier)";
        /// <summary>
        /// Allegro One Punkt (One Kurier) - dostawa jutro - standardowo
        /// </summary>
        public const string ALLEGRO_ONE_PUNKTY_ONEKURIER_JUTRO = @"Allegro One Punkt (One Kurier) - dostawa jutro";

        /// <summary>
        /// Allegro One Kurier - dostawa za 2 dni - zawsze
        /// </summary>
        public const string ALLEGRO_ONE_KURIER = @"Allegro One Kurier";
        /// <summary>
        /// Allegro One Kurier - dostawa jutro - standardowo
        /// </summary>
        public const string ALLEGRO_ONE_KURIER_JUTRO = @"Allegro One Kurier - dostawa jutro";
        /// <summary>
        /// Allegro One Kurier - dostawa dzisiaj - kiedy wykonywane jest WZ - np przez PRZYJMIJ_ZAMAWIANY_TOWAR
        /// </summary>
        public const string ALLEGRO_ONE_KURIER_DZIS = @"Allegro One Kurier - dostawa dzisiaj";
    }
}
