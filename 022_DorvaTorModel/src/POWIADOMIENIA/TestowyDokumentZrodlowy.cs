/*
 * Supplies fixed sample values for a source document, so the packed-order template can be rendered
 * without a real document. Only the recipient e-mail comes from outside, through the constructor.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;

namespace DorvaTor.Model.POWIADOMIENIA
{
    public class TestowyDokumentZrodlowy : IDaneDoPowiadomien
    {
        private string EmailOdbiorcy;

        public TestowyDokumentZrodlowy(string emailOdbiorcy)
        {
            EmailOdbiorcy = emailOdbiorcy;
        }

        /// <summary>
        /// Matches the full token text, brackets included; for example, "[$#DOKUMENT_WARTOSC#$]"
        /// gives "200,00". The two final and source document-number tokens, and every unknown name,
        /// give an empty string and never null.
        /// </summary>
        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            switch (nazwaParametru)
            {
                case "[$#DOKUMENT_NR_DOKUMENTU#$]": return "FS 15/55/2014";
                case "[$#DOKUMENT_NR_DOK_FINALNEGO#$]": return "";
                case "[$#DOKUMENT_NR_DOK_ZRODLOWEGO#$]": return "";
                case "[$#DOKUMENT_ADR_WYS_EMAIL#$]": return EmailOdbiorcy;
                case "[$#DOKUMENT_WARTOSC#$]": return "200,00";
                case "[$#DOKUMENT_POBRANIE#$]": return "150,00";
                case "[$#DOKUMENT_NR_OGYGINALNY#$]": return "ABC/DEF/1234";
                case "[$#DOKUMENT_LISTY#$]": return "01234567489456 - DPD";
                case "[$#DOKUMENT_POZYCJE#$]": return "Przykładowy towar - 1,00 szt.";
                default: return "";
            }
        }

        /// <summary>
        /// Ignores akcja and returns a new object on each call, describing a DPD shipment of kind
        /// List with a pickup-point address. These fields are set independently of the token values
        /// above.
        /// </summary>
        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            DaneObiektuZrodlowego dane = new DaneObiektuZrodlowego();
            dane.MetodaEksportu = MetodaEksportuEnum.DPD;
            dane.KwotaPobrania = 124.43m;
            dane.IdObiektu = "1234";
            dane.Rodzaj = RodzajObiektu.List;
            dane.Numer = "123456789";
            dane.Pochodzenie = Zrodlo.Nieznane;
            dane.AdresPunktuOdbioru = "Kiosk PRZYKŁAD, 01-100 Warszawa, ul. Marszałkowska 1";
            dane.KodKrajuOdbiorcy = "PL";
            return dane;
        }

    }

}
