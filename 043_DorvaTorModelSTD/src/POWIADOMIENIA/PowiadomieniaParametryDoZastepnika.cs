/*
 * Holds the fixed placeholder texts a notification template may contain, in one group for the
 * shipment itself and one for a status of it. Each constant's name is exactly the text between its
 * [$# and #$] markers, so a placeholder can be found by either.
 */
namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    /// <summary>
    /// Placeholders of a shipment and its status, in the form [$#NAME#$] that Zastepniki passes to
    /// GetParametrDoPowiaomienia. Constants, so they can be used as switch labels.
    /// </summary>
    public static class PowiadomieniaParametryDoZastepnika
    {
        /// <summary>
        /// Shipment group. A switch on these labels matches only the exact text, case and markers
        /// included, so changing a value means templates that still hold the old text no longer
        /// match this label.
        /// </summary>
        public const string LIST_NUMER_LISTU = "[$#LIST_NUMER_LISTU#$]";
        public const string LIST_NAZWA_ODBIORCY = "[$#LIST_NAZWA_ODBIORCY#$]";
        public const string LIST_KRAJ_ODBIORCY = "[$#LIST_KRAJ_ODBIORCY#$]";
        public const string LIST_KOD_POCZTOWY_ODBIORCY = "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]";
        public const string LIST_MIASTO_ODBIORCY = "[$#LIST_MIASTO_ODBIORCY#$]";
        public const string LIST_ULICA_DOM_ODBIORCY = "[$#LIST_ULICA_DOM_ODBIORCY#$]";
        public const string LIST_EMAIL_ODBIORCY = "[$#LIST_EMAIL_ODBIORCY#$]";
        public const string LIST_TELEFON_ODBIORCY = "[$#LIST_TELEFON_ODBIORCY#$]";
        public const string LIST_EMAIL_DO = "[$#LIST_EMAIL_DO#$]";
        public const string LIST_EMAIL_DW = "[$#LIST_EMAIL_DW#$]";
        public const string LIST_METODA_EKSPORTU = "[$#LIST_METODA_EKSPORTU#$]";
        public const string LIST_LINK_SLEDZENIA = "[$#LIST_LINK_SLEDZENIA#$]";
        public const string LIST_LICZBA_PODPACZEK = "[$#LIST_LICZBA_PODPACZEK#$]";
        public const string LIST_KWOTA_POBRANIA = "[$#LIST_KWOTA_POBRANIA#$]";
        public const string LIST_KWOTA_POBRANIA_PL = "[$#LIST_KWOTA_POBRANIA_PL#$]";
        public const string LIST_DATA_EKSPORTU = "[$#LIST_DATA_EKSPORTU#$]";
        public const string LIST_DATA_WYDANIA = "[$#LIST_DATA_WYDANIA#$]";
        public const string LIST_ADRES_PUNKTU_ODBIORU = "[$#LIST_ADRES_PUNKTU_ODBIORU#$]";

        /// <summary>
        /// Status group, kept apart by the STATUS_ prefix. Two constants with the same text could
        /// not both be labels in one switch, since C# rejects duplicate case values, so each new
        /// placeholder needs its own unique text.
        /// </summary>
        public const string STATUS_RODZAJ = "[$#STATUS_RODZAJ#$]";
        public const string STATUS_OPIS = "[$#STATUS_OPIS#$]";
        public const string STATUS_DATA_STANU = "[$#STATUS_DATA_STANU#$]";
        public const string STATUS_DATA_WSTAWIENIA = "[$#STATUS_DATA_WSTAWIENIA#$]";
    }
}
