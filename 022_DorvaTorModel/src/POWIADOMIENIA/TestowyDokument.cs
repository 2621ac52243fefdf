/*
 * Implements IDaneDoPowiadomien with constant answers for document and status placeholders. The
 * text values and the GetDaneZrodla values are kept in step: the document number and the
 * collection amount are the same in both. Only the shipping e-mail placeholder depends on the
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
    /// Przykładowy dokument ze zmienionym statusem do podglądu i testowej wysyłki powiadomień. Adres
    /// e-mail wysyłki to adres podany w konstruktorze, pozostałe wartości są stałe.
    /// </summary>
    public class TestowyDokument : IDaneDoPowiadomien
    {
        private readonly string _emailOdbiorcy;

        public TestowyDokument(string emailOdbiorcy)
        {
            // If the address is null, the DOKUMENT_ADR_WYS_EMAIL placeholder returns null rather
            // than an empty string.
            _emailOdbiorcy = emailOdbiorcy;
        }

        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            // Any name not listed, including null, gives an empty string through the default
            // branch.
            switch (nazwaParametru)
            {
                case ZastepnikPowiadomienia.DOKUMENT_NR_DOK: return "FS 15/55/2014";
                // The final-document number is left empty, so a template shows nothing at that
                // placeholder.
                case ZastepnikPowiadomienia.DOKUMENT_NR_DOK_FINALNEGO: return "";
                case ZastepnikPowiadomienia.DOKUMENT_NR_DOK_ZRODLOWEGO: return "ZK 12/2014";
                case ZastepnikPowiadomienia.DOKUMENT_NR_OGYGINALNY: return "ABC/DEF/1234";
                case ZastepnikPowiadomienia.DOKUMENT_ADR_WYS_EMAIL: return _emailOdbiorcy;
                // Amounts are fixed text with a comma as the decimal separator; they are not
                // formatted from a number or a culture.
                case ZastepnikPowiadomienia.DOKUMENT_WARTOSC: return "200,00";
                case ZastepnikPowiadomienia.DOKUMENT_POZYCJE: return "Przykładowy towar - 1,00 szt.";
                case ZastepnikPowiadomienia.DOKUMENT_LISTY: return "01234567489456 - DPD";
                // The text 150,00 matches KwotaPobrania = 150m set in GetDaneZrodla.
                case ZastepnikPowiadomienia.DOKUMENT_POBRANIE: return "150,00";
                case ZastepnikPowiadomienia.STATUS_RODZAJ: return "Wysłano";
                case ZastepnikPowiadomienia.STATUS_OPIS: return "Przesyłka przekazana kurierowi";
                case ZastepnikPowiadomienia.STATUS_DATA_STANU: return "2019-01-15 12:00";
                case ZastepnikPowiadomienia.STATUS_DATA_WSTAWIENIA: return "2019-01-15 12:05";
                default: return "";
            }
        }

        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            DaneObiektuZrodlowego dane = new DaneObiektuZrodlowego();
            dane.MetodaEksportu = MetodaEksportuEnum.DPD;
            dane.KwotaPobrania = 150m;
            dane.IdObiektu = "1234";
            // Rodzaj is DokumentZrodlowy, and Numer repeats the DOKUMENT_NR_DOK value, so the
            // stored source data and the filled text name the same document.
            dane.Rodzaj = RodzajObiektu.DokumentZrodlowy;
            dane.Numer = "FS 15/55/2014";
            dane.Pochodzenie = Zrodlo.Nieznane;
            dane.KodKrajuOdbiorcy = "PL";
            return dane;
        }
    }
}
