/*
 * Implements IDaneDoPowiadomien with constant answers for shipment-list placeholders, and it is
 * the only sample class that also fills AdresPunktuOdbioru in its source data. The text values are
 * kept in step with GetDaneZrodla: the list number, the collection amount and the pickup-point
 * address are the same on both sides. Only the recipient e-mail placeholders depend on the
 * constructor argument.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;

namespace DorvaTor.Model.POWIADOMIENIA
{
    /// <summary>
    /// Przykładowy list przewozowy do podglądu i testowej wysyłki powiadomień. Adres e-mail odbiorcy
    /// to adres podany w konstruktorze, pozostałe wartości są stałe.
    /// </summary>
    public class TestowyList : IDaneDoPowiadomien
    {
        private readonly string _emailOdbiorcy;

        public TestowyList(string emailOdbiorcy)
        {
            // If the address is null, LIST_EMAIL_ODBIORCY and LIST_EMAIL_DO return null instead of
            // an empty string.
            _emailOdbiorcy = emailOdbiorcy;
        }

        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            // Names not listed, including null, fall to the default branch and give an empty
            // string.
            switch (nazwaParametru)
            {
                case ZastepnikPowiadomienia.LIST_NUMER_LISTU: return "01234567489456";
                case ZastepnikPowiadomienia.LIST_DATA_WYDANIA: return "2019-01-15";
                case ZastepnikPowiadomienia.LIST_DATA_EKSPORTU: return "2019-01-14";
                case ZastepnikPowiadomienia.LIST_NAZWA_ODBIORCY: return "Jan Kowalski";
                case ZastepnikPowiadomienia.LIST_KRAJ_ODBIORCY: return "PL";
                case ZastepnikPowiadomienia.LIST_KOD_POCZTOWY_ODBIORCY: return "01-100";
                case ZastepnikPowiadomienia.LIST_MIASTO_ODBIORCY: return "Warszawa";
                case ZastepnikPowiadomienia.LIST_ULICA_DOM_ODBIORCY: return "Marszałkowska 1/2";
                case ZastepnikPowiadomienia.LIST_EMAIL_ODBIORCY: return _emailOdbiorcy;
                case ZastepnikPowiadomienia.LIST_TELEFON_ODBIORCY: return "500600700";
                // The To placeholder and the recipient e-mail placeholder return the same address,
                // while the copy placeholder LIST_EMAIL_DW stays empty.
                case ZastepnikPowiadomienia.LIST_EMAIL_DO: return _emailOdbiorcy;
                case ZastepnikPowiadomienia.LIST_EMAIL_DW: return "";
                case ZastepnikPowiadomienia.LIST_METODA_EKSPORTU: return "DPD";
                // The tracking text ends in the same number as LIST_NUMER_LISTU.
                case ZastepnikPowiadomienia.LIST_LINK_SLEDZENIA: return "https://tracktrace.dpd.com.pl/parcelDetails?p1=01234567489456";
                case ZastepnikPowiadomienia.LIST_LICZBA_PODPACZEK: return "1";
                // The text 124,43 and its currency form in the next line match KwotaPobrania =
                // 124.43m set below.
                case ZastepnikPowiadomienia.LIST_KWOTA_POBRANIA: return "124,43";
                case ZastepnikPowiadomienia.LIST_KWOTA_POBRANIA_PL: return "124,43 zł";
                // This address is the same text as AdresPunktuOdbioru in GetDaneZrodla.
                case ZastepnikPowiadomienia.LIST_ADRES_PUNKTU_ODBIORU: return "Kiosk PRZYKŁAD, 01-100 Warszawa, ul. Marszałkowska 1";
                default: return "";
            }
        }

        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            DaneObiektuZrodlowego dane = new DaneObiektuZrodlowego();
            dane.MetodaEksportu = MetodaEksportuEnum.DPD;
            dane.KwotaPobrania = 124.43m;
            dane.IdObiektu = "1234";
            dane.Rodzaj = RodzajObiektu.List;
            // Numer repeats the LIST_NUMER_LISTU value, so the source data and the filled text
            // refer to the same list.
            dane.Numer = "01234567489456";
            dane.Pochodzenie = Zrodlo.Nieznane;
            // Of the three sample classes, only this one sets a pickup-point address.
            dane.AdresPunktuOdbioru = "Kiosk PRZYKŁAD, 01-100 Warszawa, ul. Marszałkowska 1";
            dane.KodKrajuOdbiorcy = "PL";
            return dane;
        }
    }
}
