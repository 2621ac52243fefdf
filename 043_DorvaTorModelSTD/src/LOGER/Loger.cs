using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using DorvaTor.ModelSTD.LOGER.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.LOGER
{
    /// <summary>
    /// The program's log. Each entry is one line of a daily file "{process}_{yyyy-MM-dd}.log" in
    /// the folder given to OdsiezKonfiguracje: "MM-dd HH:mm:ss.fff X/ Class: message", where X is
    /// E (error), W (important information), I (information), D (messages, SQL, timings) or V
    /// (verbose), the form the log viewer reads. Line breaks inside a message become " | ".
    /// Until OdsiezKonfiguracje is called the default KonfiguracjaLogowania applies and the file
    /// goes to the temporary folder. Safe to call from several threads.
    /// </summary>
    public sealed class Loger
    {
        private const string FORMAT_CZASU = "MM-dd HH:mm:ss.fff";

        public static Loger Instance { get; } = new Loger();

        private readonly object _blokada = new object();
        private readonly string _nazwaProcesu = Process.GetCurrentProcess().ProcessName;
        private KonfiguracjaLogowania _konfiguracja = new KonfiguracjaLogowania();
        private string _katalog = Path.GetTempPath();
        private IOdczytywanieWyjatkuService _odczytywanieWyjatku;

        private Loger()
        {
        }

        /// <summary>
        /// Reads the logging configuration from the settings files and from now on writes to
        /// katalogLogow, describing exceptions with odczytywanieWyjatku.
        /// </summary>
        public void OdsiezKonfiguracje(IBazaUstawienPlikowych bazaUstawien, string katalogLogow, IOdczytywanieWyjatkuService odczytywanieWyjatku)
        {
            var konfiguracja = bazaUstawien.ZPliku<KonfiguracjaLogowania>(KonfiguracjaLogowania.NAZWA_PLIKU);
            lock (_blokada)
            {
                _konfiguracja = konfiguracja;
                _katalog = katalogLogow;
                _odczytywanieWyjatku = odczytywanieWyjatku;
            }
        }

        public bool CzyBlad => CzyLogowany(TypLogu.BLAD);
        public bool CzySqlWlasny => CzyLogowany(TypLogu.SQL_WLASNY);
        public bool CzySqlZewnetrzny => CzyLogowany(TypLogu.SQL_ZEWNETRZNY);
        public bool CzyKomunikaty => CzyLogowany(TypLogu.KOMUNIKATY);
        public bool CzyWaznaInformacja => CzyLogowany(TypLogu.WAZNA_INFORMACJA);
        public bool CzyWydajnoscOperacji => CzyLogowany(TypLogu.WYDAJNOSC_OPERACJA);
        public bool CzyWydajnoscMetody => CzyLogowany(TypLogu.WYDAJNOSC_METODY);
        public bool CzyInformacja => CzyLogowany(TypLogu.INFORMACJA);

        public void ZalogujBlad(Exception wyjatek)
        {
            if (CzyBlad)
                Zapisz("E/", getInformacjeOWyjatku(wyjatek));
        }

        public void ZalogujBlad(string wiadomosc)
        {
            if (CzyBlad)
                Zapisz("E/", wiadomosc);
        }

        public void ZalogujBlad(string wiadomosc, Exception wyjatek)
        {
            if (CzyBlad)
                Zapisz("E/", wiadomosc + Environment.NewLine + getInformacjeOWyjatku(wyjatek));
        }

        public void ZalogujWaznaInformacje(string wiadomosc, string szczegoly = null)
        {
            if (CzyWaznaInformacja)
                Zapisz("W/", szczegoly == null ? wiadomosc : wiadomosc + Environment.NewLine + szczegoly);
        }

        public void ZalogujInformacje(string wiadomosc, string szczegoly = null)
        {
            if (CzyInformacja)
                Zapisz("I/", szczegoly == null ? wiadomosc : wiadomosc + Environment.NewLine + szczegoly);
        }

        /// <summary>
        /// A message sent to or received from an outside service at the given address.
        /// </summary>
        public void ZalogujKomunikat(string adres, string tresc)
        {
            if (CzyKomunikaty)
                Zapisz("D/", adres + Environment.NewLine + tresc);
        }

        /// <summary>
        /// A full exchange with an outside service; logged with the messages.
        /// </summary>
        public void ZalogujVerbose(string wiadomosc)
        {
            if (CzyKomunikaty)
                Zapisz("V/", wiadomosc);
        }

        /// <summary>
        /// SQL run against a source program's database.
        /// </summary>
        public void ZalogujSqlZewnetrzny(string sql)
        {
            if (CzySqlZewnetrzny)
                Zapisz("D/", "SQL zewnętrzny: " + sql);
        }

        /// <summary>
        /// SQL run against the program's own database.
        /// </summary>
        public void ZalogujSqlWewnetrzny(string sql)
        {
            if (CzySqlWlasny)
                Zapisz("D/", "SQL własny: " + sql);
        }

        /// <summary>
        /// Time taken by the calling method, with the number of items it handled (-1: not given)
        /// and an optional description.
        /// </summary>
        public void ZalogujWydajnoscMetody(TimeSpan czas, long liczbaElementow = -1, string opis = null)
        {
            if (!CzyWydajnoscMetody)
                return;
            var wiadomosc = new StringBuilder($"{GetNazwaMetody(GetMetodaWywolujaca())}: {czas.TotalMilliseconds.ToString("0", CultureInfo.InvariantCulture)} ms");
            if (liczbaElementow >= 0)
                wiadomosc.Append($", elementów: {liczbaElementow}");
            if (opis != null)
                wiadomosc.Append(", " + opis);
            Zapisz("D/", wiadomosc.ToString());
        }

        public void ZalogujWydajnoscOperacji(string operacja, long czasMs)
        {
            ZalogujWydajnoscOperacji(operacja, -1, czasMs);
        }

        /// <summary>
        /// Time in milliseconds taken by a named operation, with the number of items it handled
        /// (-1: not given).
        /// </summary>
        public void ZalogujWydajnoscOperacji(string operacja, long liczbaElementow, long czasMs)
        {
            if (CzyWydajnoscOperacji)
                Zapisz("D/", liczbaElementow >= 0 ? $"{operacja}: {czasMs} ms, elementów: {liczbaElementow}" : $"{operacja}: {czasMs} ms");
        }

        /// <summary>
        /// Full description of the exception (system data, all inner exceptions, stack traces).
        /// </summary>
        public string getInformacjeOWyjatku(Exception wyjatek)
        {
            if (wyjatek == null)
                return string.Empty;
            return _odczytywanieWyjatku?.GetInformacje(wyjatek) ?? wyjatek.ToString();
        }

        /// <summary>
        /// The messages of the exception chain followed by its full description.
        /// </summary>
        public string GetWiadomosciZInformacjami(Exception wyjatek)
        {
            if (wyjatek == null)
                return string.Empty;
            var serwis = _odczytywanieWyjatku;
            return serwis == null ? wyjatek.ToString() : serwis.GetWiadomosci(wyjatek) + Environment.NewLine + serwis.GetInformacje(wyjatek);
        }

        private bool CzyLogowany(TypLogu typ)
        {
            return typ >= _konfiguracja.MinimalnyTyp;
        }

        private void Zapisz(string znak, string wiadomosc)
        {
            var teraz = DateTime.Now;
            var tresc = Regex.Replace((wiadomosc ?? string.Empty).TrimEnd(), @"\r\n?|\n", " | ");
            var wiersz = $"{teraz.ToString(FORMAT_CZASU, CultureInfo.InvariantCulture)} {znak} {GetNazwaKlasy(GetMetodaWywolujaca())}: {tresc}";

            lock (_blokada)
            {
                try
                {
                    Directory.CreateDirectory(_katalog);
                    var sciezka = Path.Combine(_katalog, $"{_nazwaProcesu}_{teraz.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}.log");
                    // Others may read the file (the log viewer) or another instance append to it.
                    using (var strumien = new FileStream(sciezka, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    using (var pisarz = new StreamWriter(strumien, new UTF8Encoding(false)))
                    {
                        pisarz.WriteLine(wiersz);
                    }
                }
                catch (Exception ex)
                {
                    // A log that cannot be written must not break the operation being logged.
                    Trace.WriteLine("Nie udało się zapisać logu: " + ex.Message + Environment.NewLine + wiersz);
                }
            }
        }

        /// <summary>
        /// The first method on the stack outside this class.
        /// </summary>
        private static MethodBase GetMetodaWywolujaca()
        {
            foreach (var ramka in new StackTrace(1, false).GetFrames() ?? new StackFrame[0])
            {
                var metoda = ramka.GetMethod();
                if (metoda != null && metoda.DeclaringType != typeof(Loger))
                    return metoda;
            }
            return null;
        }

        /// <summary>
        /// Lambdas and async methods run in compiler-made nested classes named "&lt;...&gt;..."; the
        /// class that wrote them is given instead.
        /// </summary>
        private static string GetNazwaKlasy(MethodBase metoda)
        {
            var typ = metoda?.DeclaringType;
            while (typ != null && typ.DeclaringType != null && typ.Name.StartsWith("<"))
                typ = typ.DeclaringType;
            return typ?.Name ?? "?";
        }

        /// <summary>
        /// For an async method the name is taken from its state machine, "&lt;Name&gt;d__N".
        /// </summary>
        private static string GetNazwaMetody(MethodBase metoda)
        {
            var typ = metoda?.DeclaringType;
            if (typ != null && typ.Name.StartsWith("<") && typ.Name.IndexOf('>') > 1)
                return GetNazwaKlasy(metoda) + "." + typ.Name.Substring(1, typ.Name.IndexOf('>') - 1);
            return GetNazwaKlasy(metoda) + "." + (metoda?.Name ?? "?");
        }
    }
}
