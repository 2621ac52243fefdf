/*
 * Defines string tokens of the form [$#NAME#$], grouped by prefix: LIST_, DOKUMENT_, ZLECENIE_,
 * STATUS_ and MAG_. The tokens are static members reached through the type name. An instance
 * describes a single placeholder entry with its name, code, lists of object kinds, sources and
 * actions, and a dynamic flag. Nothing in this class links an instance's Kod to any token.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    public class ZastepnikPowiadomienia
    {        
        /// <summary>
        /// Because these are const, the compiler copies each value into every assembly that uses
        /// it, so changing a token means rebuilding those callers too.
        /// </summary>
        public const string LIST_NUMER_LISTU = "[$#LIST_NUMER_LISTU#$]";
        public const string LIST_DATA_WYDANIA = "[$#LIST_DATA_WYDANIA#$]";
        public const string LIST_DATA_EKSPORTU = "[$#LIST_DATA_EKSPORTU#$]";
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
        public const string LIST_ADRES_PUNKTU_ODBIORU = "[$#LIST_ADRES_PUNKTU_ODBIORU#$]";

        /// <summary>
        /// Match on the value rather than the name: DOKUMENT_NR_DOK carries the text
        /// DOKUMENT_NR_DOKUMENTU, so searching a template for the constant's own name would miss
        /// it.
        /// </summary>
        public const string DOKUMENT_NR_DOK = "[$#DOKUMENT_NR_DOKUMENTU#$]";
        public const string DOKUMENT_NR_DOK_FINALNEGO = "[$#DOKUMENT_NR_DOK_FINALNEGO#$]";
        public const string DOKUMENT_NR_DOK_ZRODLOWEGO = "[$#DOKUMENT_NR_DOK_ZRODLOWEGO#$]";
        public const string DOKUMENT_NR_OGYGINALNY = "[$#DOKUMENT_NR_OGYGINALNY#$]";
        public const string DOKUMENT_ADR_WYS_EMAIL = "[$#DOKUMENT_ADR_WYS_EMAIL#$]";
        public const string DOKUMENT_WARTOSC = "[$#DOKUMENT_WARTOSC#$]";
        public const string DOKUMENT_POZYCJE = "[$#DOKUMENT_POZYCJE#$]";
        public const string DOKUMENT_LISTY = "[$#DOKUMENT_LISTY#$]";
        public const string DOKUMENT_POBRANIE = "[$#DOKUMENT_POBRANIE#$]";
        

        public const string ZLECENIE_DOSTAWA_NAZWA = "[$#ZLECENIE_DOSTAWA_NAZWA#$]";
        public const string ZLECENIE_DOSTAWA_KOD_KRAJU = "[$#ZLECENIE_DOSTAWA_KOD_KRAJU#$]";
        public const string ZLECENIE_DOSTAWA_KOD_POCZTOWY = "[$#ZLECENIE_DOSTAWA_KOD_POCZTOWY#$]";
        public const string ZLECENIE_DOSTAWA_ULICA_DOM_LOKAL = "[$#ZLECENIE_DOSTAWA_ULICA_DOM_LOKAL#$]";
        public const string ZLECENIE_DOSTAWA_MIASTO = "[$#ZLECENIE_DOSTAWA_MIASTO#$]";
        public const string ZLECENIE_DOSTAWA_TELEFON = "[$#ZLECENIE_DOSTAWA_TELEFON#$]";
        public const string ZLECENIE_DOSTAWA_EMAIL = "[$#ZLECENIE_DOSTAWA_EMAIL#$]";
        public const string ZLECENIE_ODBIORCA_EMAIL = "[$#ZLECENIE_ODBIORCA_EMAIL#$]";
        public const string ZLECENIE_ZLECENIODAWCA_EMAIL = "[$#ZLECENIE_ZLECENIODAWCA_EMAIL#$]";
        public const string ZLECENIE_NUMER = "[$#ZLECENIE_NUMER#$]";
        public const string ZLECENIE_NUMER_ZEWNETRZNY = "[$#ZLECENIE_NUMER_ZEWNETRZNY#$]";
        public const string ZLECENIE_PODTYTUL = "[$#ZLECENIE_PODTYTUL#$]";
        public const string ZLECENIE_DATA_PRZYJECIA = "[$#ZLECENIE_DATA_PRZYJECIA#$]";
        public const string ZLECENIE_DATA_SPODZIEWANEJ_REALIZACJI = "[$#ZLECENIE_DATA_SPODZIEWANEJ_REALIZACJI#$]";
        public const string ZLECENIE_DATA_ZAPISU = "[$#ZLECENIE_DATA_ZAPISU#$]";

        public const string STATUS_RODZAJ = "[$#STATUS_RODZAJ#$]";
        public const string STATUS_OPIS = "[$#STATUS_OPIS#$]";
        public const string STATUS_DATA_STANU = "[$#STATUS_DATA_STANU#$]";
        public const string STATUS_DATA_WSTAWIENIA = "[$#STATUS_DATA_WSTAWIENIA#$]";
        /// <summary>
        /// Instance data kept separate from the tokens. The three lists have no initializer, so
        /// they stay null until assigned and must be checked before enumeration. CzyDynamiczny
        /// defaults to false.
        /// </summary>
        public string Nazwa { get; set; }
        public string Kod { get; set; }
        /// <summary>
        /// The MAG_ tokens are static fields, not const. They are read at run time rather than
        /// compiled into callers, cannot serve as case labels or attribute arguments, and can be
        /// reassigned by any code.
        /// </summary>
        public static string MAG_DOKUMENT_NR = "[$#MAG_DOKUMENT_NR#$]";
        public static string MAG_DATA_ZMIANY = "[$#MAG_DATA_ZMIANY#$]";
        public static string MAG_DOKUMENT_STATUS = "[$#MAG_DOKUMENT_STATUS#$]";
        public static string MAG_STAN_POZYCJI = "[$#MAG_STAN_POZYCJI#$]";
        public static string MAG_DOKUMENT_RAW = "[$#MAG_DOKUMENT_RAW::%#$";
        public List<RodzajObiektu> DlaObiektow { get; set; }
        public List<Zrodlo> DlaZrodel { get; set; }
        public List<AkcjaWywolaniaPowiadomienia> DlaAkcji { get; set; }
        public bool CzyDynamiczny { get; set; }
    }
}
