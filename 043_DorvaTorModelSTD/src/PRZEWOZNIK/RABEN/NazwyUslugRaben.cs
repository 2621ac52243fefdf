/*
 * Holds the display labels for Raben additional services as compile-time constants; each label
 * starts with a bracketed ordinal from 1 to 10, followed by the service name and, for most, its
 * code.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    public static class NazwyUslugRaben
    {
        /// <summary>
        /// Being const, these strings are copied into calling assemblies at compile time, so a
        /// changed label reaches those assemblies only once they are rebuilt.
        /// </summary>
        public const string ZWROT_PALET_ROP = @"[1] Zwrot palet ROP";
        public const string ZWROT_DOKUMENTOW_ROD = @"[2] Zwrot dokumentów ROD";
        public const string AWIZACJA_TELEFONICZNA_CALL = @"[3] Awizacja telefoniczna CALL";
        public const string AWIZACJA_ISMS = @"[4] Awizacja ISMS";
        public const string ZALADUNEK_HLO = @"[5] Załadunek HLO";
        public const string ROZLADUNEK_HUN = @"[6] Rozładunek HUN";
        public const string SOBOTA = @"[7] Doręczenie w sobotę SAT";
        public const string DOR_FIZ_HND = @"[8] Doręczenie do osoby fizycznej HMD";
        public const string DOR_ND = @"[9] ND";
        public const string DOR_FIX = @"[10] FIX";
    }
}
