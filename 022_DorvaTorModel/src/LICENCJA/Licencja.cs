using System;
using System.Text;
using DorvaTor.Model.ADMINISTRACJA;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.Model.LICENCJA
{
    /// <summary>
    /// Licencja jednego produktu. Powstaje z klucza licencyjnego, z danych zarejestrowanej wersji demo
    /// (IdDemo, EmailDemo) albo jako pusta licencja produktu. Tylko licencja aktywna (CzyAktywna) włącza
    /// funkcje programu.
    /// Klucz nie jest tu dekodowany: żaden format klucza nie jest znany, więc licencja z klucza
    /// pozostaje nieaktywna i nierozpoznana. Wersja demo jest rejestrowana i sprawdzana u producenta;
    /// sam identyfikator z pliku ustawień jej nie włącza.
    /// </summary>
    public class Licencja : IDaneLicencjiDoWersjonowania, ILicencjaDoAutomatu
    {
        /// <summary>
        /// Licencja z klucza licencyjnego.
        /// </summary>
        public Licencja(string klucz, string nazwaProgramu, string wersjaProgramu, DateTime dataPublikacji)
        {
            UstawProgram(nazwaProgramu, wersjaProgramu, dataPublikacji);
            Klucz = klucz ?? string.Empty;
            Produkt = RodzinaProduktu.Nierozpoznany;
            RodzajLicencji = string.IsNullOrWhiteSpace(Klucz) ? RodzajeLicencji.Brak : RodzajeLicencji.Niezidentyfikowana;
            StatusLicencji = string.IsNullOrWhiteSpace(Klucz) ? "Brak klucza licencyjnego" : "Nierozpoznany klucz licencyjny";
        }

        public Licencja(string klucz, DaneAplikacji aplikacja)
            : this(klucz, aplikacja?.Nazwa, aplikacja?.Wersja, aplikacja?.DataPublikacji ?? DateTime.MinValue)
        {
        }

        /// <summary>
        /// Licencja wersji demo danego produktu, zarejestrowanej pod identyfikatorem idDemo.
        /// </summary>
        public Licencja(int idDemo, string emailDemo, RodzinaProduktu rodzina, string nazwaProgramu, string wersjaProgramu, DateTime dataPublikacji)
        {
            UstawProgram(nazwaProgramu, wersjaProgramu, dataPublikacji);
            Klucz = string.Empty;
            IdDemo = idDemo;
            EmailDemo = emailDemo ?? string.Empty;
            Produkt = rodzina;
            RodzajLicencji = idDemo > 0 ? RodzajDemo(rodzina) : RodzajeLicencji.Brak;
            // Identyfikator demo pochodzi z pliku ustawień, więc sam niczego nie dowodzi: wersja demo
            // jest aktywna dopiero po potwierdzeniu u producenta (WeryfikujLicencje), a ta weryfikacja
            // nie jest dostępna, więc licencja demo pozostaje nieaktywna.
            CzyAktywna = false;
            StatusLicencji = idDemo > 0 ? "Wersja demo nie jest potwierdzona przez producenta" : "Wersja demo nie jest zarejestrowana";
        }

        /// <summary>
        /// Pusta, nieaktywna licencja produktu.
        /// </summary>
        public Licencja(RodzinaProduktu rodzina, string nazwaProgramu, string wersjaProgramu, DateTime dataPublikacji)
        {
            UstawProgram(nazwaProgramu, wersjaProgramu, dataPublikacji);
            Klucz = string.Empty;
            Produkt = rodzina;
            RodzajLicencji = RodzajeLicencji.Brak;
            StatusLicencji = "Brak licencji";
        }

        public string Klucz { get; private set; }
        public int IdDemo { get; private set; }
        public string EmailDemo { get; private set; }
        public RodzinaProduktu Produkt { get; private set; }
        public RodzajeLicencji RodzajLicencji { get; private set; }
        public bool CzyAktywna { get; private set; }
        public string Aplikacja { get; private set; }
        public string Wersja { get; private set; }
        public DateTime DataWydania { get; private set; }
        public DateTime DataDo { get; private set; }
        public DateTime DataWeryfikacjiOnLine { get; private set; }
        public string StatusLicencji { get; private set; }
        public string WiadomoscOdProducenta { get; private set; }

        /// <summary>
        /// Sprawdza licencję ponownie: licencja, której termin minął, przestaje być aktywna.
        /// Weryfikacja u producenta nie jest dostępna, więc DataWeryfikacjiOnLine się nie zmienia.
        /// </summary>
        public void WeryfikujLicencje()
        {
            if (CzyAktywna && DataDo < DateTime.Now)
            {
                CzyAktywna = false;
                StatusLicencji = "Licencja wygasła " + DataDo.ToString("yyyy-MM-dd");
            }
            WiadomoscOdProducenta = "Weryfikacja licencji u producenta jest niedostępna.";
        }

        public string GetPodsumowanie()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Produkt: " + Produkt);
            sb.AppendLine("Rodzaj licencji: " + RodzajLicencji.GetOpisAlboWartosc());
            sb.AppendLine("Stan: " + (CzyAktywna ? "aktywna" : "nieaktywna") + " - " + StatusLicencji);
            if (CzyAktywna && DataDo < DateTime.MaxValue)
            {
                sb.AppendLine("Ważna do: " + DataDo.ToString("yyyy-MM-dd"));
            }
            if (!string.IsNullOrWhiteSpace(WiadomoscOdProducenta))
            {
                sb.AppendLine(WiadomoscOdProducenta);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Rejestracja wersji demo odbywa się u producenta. Usługa rejestracji nie jest dostępna, więc
        /// nie powstaje żaden identyfikator i zwracane jest 0 (rejestracja nieudana).
        /// </summary>
        public static int RejestruDemo(DaneRejestrowe demo)
        {
            if (demo == null)
            {
                throw new ArgumentNullException(nameof(demo));
            }
            return 0;
        }

        private void UstawProgram(string nazwaProgramu, string wersjaProgramu, DateTime dataPublikacji)
        {
            Aplikacja = nazwaProgramu ?? string.Empty;
            Wersja = wersjaProgramu ?? string.Empty;
            DataWydania = dataPublikacji;
            DataDo = DateTime.MinValue;
            DataWeryfikacjiOnLine = DateTime.MinValue;
            WiadomoscOdProducenta = string.Empty;
        }

        private static RodzajeLicencji RodzajDemo(RodzinaProduktu rodzina)
        {
            switch (rodzina)
            {
                case RodzinaProduktu.DorvaTor: return RodzajeLicencji.DorvaTorFree;
                case RodzinaProduktu.Allegro: return RodzajeLicencji.AllegroFree;
                case RodzinaProduktu.ProsteZlecneia: return RodzajeLicencji.ProsteZleceniaFree;
                default: return RodzajeLicencji.Brak;
            }
        }
    }
}
