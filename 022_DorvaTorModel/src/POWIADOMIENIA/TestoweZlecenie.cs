/*
 * Implements IDaneDoPowiadomien with constant answers. Placeholder names are resolved by a switch
 * over ZastepnikPowiadomienia constants, and GetDaneZrodla builds a fresh DaneObiektuZrodlowego on
 * every call, with a number equal to the ZLECENIE_NUMER value.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;

namespace DorvaTor.Model.POWIADOMIENIA
{
    /// <summary>
    /// Przykładowe zlecenie do podglądu i testowej wysyłki powiadomień. Adresy e-mail zlecenia to
    /// adres podany w konstruktorze, pozostałe wartości są stałe.
    /// </summary>
    public class TestoweZlecenie : IDaneDoPowiadomien
    {
        private readonly string _email;

        public TestoweZlecenie(string email)
        {
            // The address is kept as given. If it is null, the three e-mail placeholders return
            // null instead of an empty string.
            _email = email;
        }

        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            // Any name not listed, including null, falls through to the default and gives an empty
            // string, so unknown placeholders come out blank.
            switch (nazwaParametru)
            {
                case ZastepnikPowiadomienia.ZLECENIE_DOSTAWA_NAZWA: return "Jan Kowalski";
                case ZastepnikPowiadomienia.ZLECENIE_DOSTAWA_KOD_KRAJU: return "PL";
                case ZastepnikPowiadomienia.ZLECENIE_DOSTAWA_KOD_POCZTOWY: return "01-100";
                case ZastepnikPowiadomienia.ZLECENIE_DOSTAWA_ULICA_DOM_LOKAL: return "Marszałkowska 1/2";
                case ZastepnikPowiadomienia.ZLECENIE_DOSTAWA_MIASTO: return "Warszawa";
                case ZastepnikPowiadomienia.ZLECENIE_DOSTAWA_TELEFON: return "500600700";
                // The delivery, recipient and ordering-party e-mail placeholders all return the
                // same constructor address.
                case ZastepnikPowiadomienia.ZLECENIE_DOSTAWA_EMAIL: return _email;
                case ZastepnikPowiadomienia.ZLECENIE_ODBIORCA_EMAIL: return _email;
                case ZastepnikPowiadomienia.ZLECENIE_ZLECENIODAWCA_EMAIL: return _email;
                case ZastepnikPowiadomienia.ZLECENIE_NUMER: return "ZL/1/2019";
                case ZastepnikPowiadomienia.ZLECENIE_NUMER_ZEWNETRZNY: return "ABC/1234";
                case ZastepnikPowiadomienia.ZLECENIE_PODTYTUL: return "Przykładowe zlecenie";
                case ZastepnikPowiadomienia.ZLECENIE_DATA_PRZYJECIA: return "2019-01-14";
                case ZastepnikPowiadomienia.ZLECENIE_DATA_SPODZIEWANEJ_REALIZACJI: return "2019-01-16";
                case ZastepnikPowiadomienia.ZLECENIE_DATA_ZAPISU: return "2019-01-14 10:00";
                default: return "";
            }
        }

        /// <summary>
        /// The same values are returned for every action.
        /// </summary>
        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            DaneObiektuZrodlowego dane = new DaneObiektuZrodlowego();
            // The collection amount is zero here, where TestowyDokument uses 150 and TestowyList
            // 124.43.
            dane.KwotaPobrania = 0m;
            // IdObiektu is a string, so the id is text rather than a number.
            dane.IdObiektu = "1";
            dane.Rodzaj = RodzajObiektu.Zlecenie;
            dane.Numer = "ZL/1/2019";
            // MetodaEksportu is not set here, unlike in the other two sample classes.
            dane.Pochodzenie = Zrodlo.Nieznane;
            dane.KodKrajuOdbiorcy = "PL";
            return dane;
        }
    }
}
