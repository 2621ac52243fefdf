/*
 * Holds display labels for Schenker additional services as compile-time constants. Most labels
 * begin with a bracketed service number, and several end with a (wycofana) or (wycofane) note. The
 * CZY_ names pair with yes/no options. Being const, the strings are copied into each calling
 * assembly at compile time, so a changed label reaches other assemblies only once they are
 * rebuilt.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    public static class NazwyUslugSchenker
    {
        /// <summary>
        /// The bracketed number is part of the string itself, so any equality check against these
        /// constants must include it exactly, spacing and all.
        /// </summary>
        public const string CZY_WNIESIENIE = @"[1] Wniesienie";
        public const string CZY_WYLADUNEK = @"[2] Wyładunek";
        public const string CZY_OBROT_PALETAMI = @"[7] Obrót paletami (wycofana)";
        /// <summary>
        /// This label and KWOTA_POBRANIA carry no bracketed number, unlike most others here, so
        /// code must not expect every label to start with one.
        /// </summary>
        public const string LICZBA_PALET_ZWROTNYCH = @"Liczba palet (wycofane)";
        public const string KWOTA_POBRANIA = @"Pobranie";
        public const string CZY_AWIZACJA_DO_SIECI = @"[16] Aw. do sieci";
        public const string CZY_SCEDOWANIE_KOSZTU = @"[26] Scedowanie kosztu (wycofane)";
        public const string CZY_DOKUMENTY_ZWROTNE = @"[27] Dokumenty zwrotne";
        public const string DOKUMENTY_ZWROTNE = @"";
        public const string CZY_DOSTAWA_DO10 = @"[34] Dost. do 10";
        public const string CZY_DOSTAWA_NADZIEN = @"[35] Dost. na dzień";
        public const string CZY_DOSTAWA_DO13 = @"[36] Dost. do 13";
        public const string CZY_DOSTAWA_UZGADNIANA = @"[39] Dost. uzgadniana";
        public const string CZY_DOSTAWA_PO16 = @"[48] Dost. po 16";
        public const string CZY_DOSTAWA_DO10_PREMIUM = @"[55] Dost. do 10 PREMIUM";
        public const string CZY_DOSTAWA_DO13_PREMIUM = @"[56] Dost. do 13 PREMIUM";
        public const string CZY_SYSTEM_PALETOWY11 = @"[64] System palet. 1:1";
        public const string CZY_POLECENIE_ODBIORU = @"[78] Polecenie odbioru";
        public const string CZY_AWIZACJA_EMAIL_ODBIORCY = @"[81] Aw. email odbiorcy";
        public const string EMAIL_DO_AWIZACJI_ODBIORCY = @"";
        public const string CZY_AWIZACJA_SMS_ODBIORCY = @"[82] Aw. sms odbiorcy";
        public const string TELEFON_DO_AWIZACJI_SMS_ODBIORCY = @"";
        public const string CZY_AWIZACJA_TELEFONICZNA_ODBIORCY = @"[83] Aw. tel odbiorcy";
        public const string TELEFON_DO_AWIZACJI_TELEFONICZNEJ_ODBIORCY = @"";
        public const string CZY_ODBIOR_W_DNIU_ZLECENIA = @"[90] Odb. w dniu zlecenia";
        public const string CZY_AWIZACJA_EMAIL_NADAWCY = @"[91] Aw. email nadawcy";
        public const string EMAIL_DO_AWIZACJI_NADAWCY = @"";
        public const string CZY_AWIZACJA_SMS_NADAWCY = @"[92] Aw. sms nadawcy";
        public const string TELEFON_DO_AWIZACJI_SMS_NADAWCY = @"";
        public const string CZY_AWIZACJA_TELEFONICZNA_NADAWCY = @"[93] Aw. tel nadawcy";
        public const string TELEFON_DO_AWIZACJI_TELEFONICZNEJ_NADAWCY = @"";
        public const string CZY_ODBIOR_NA_DZIEN = @"[95] Odb. na dzień";
        public const string CZY_ODBIOR_PORANEK = @"[96] Odb. poranek";
        public const string CZY_ODBIOR_POPOLUDNIE = @"[97] Odb. popoludnie";
        public const string CZY_DOSTAWA_PORANEK = @"[98] Dost. poranek";
        public const string CZY_DOSTAWA_POPOLUDNIE = @"[99] Dost. popołudnie";
        /// <summary>
        /// The bracketed numbers are neither contiguous nor sorted; here 611 and 711 come before
        /// 503 and 504, so the declaration order says nothing about numeric order.
        /// </summary>
        public const string CZY_WINDA_PRZY_ODBIORZE = @"[611] Winda przy odb. (wycofana)";
        public const string CZY_WINDA_PRZY_DOSTAWIE = @"[711] Winda przy dost. (wycofana)";
        public const string CZY_BRAK24_T_ODBIOR = @"[503] Brak 24T przy odb. (wycofana)";
        public const string CZY_BRAK24_T_DOSTAWA = @"[504] Brak 24T przy dost. (wycofana)";
    }
}
