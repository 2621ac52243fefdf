using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Obiekt bazowy przechowujący informację o komunikacji z systemami kurierskimi - przechowuje logi i informacje o przebiegu zadania
    /// </summary>
    public abstract class StanOdpowiedziBase
    {
        /// <summary>
        /// Standardowa lista błędów raportowanych w odpowiedziach na żadania do API
        /// </summary>
        public List<string> Bledy { get; set; }

        /// <summary>
        /// Żądanie będące przyczyną otrzymania odpowiedzi - jeżeli operacja była skłądana ze wielu żądań - przechowuje więcej niż jedno żądanie
        /// </summary>
        public string Request { get; set; }

        /// <summary>
        /// Odpowiedź typu Response - jeżeli operacja była składana z wielu żądań - przechowuje więcej niż jedną odpowiedź
        /// </summary>
        public string Response { get; set; }

        /// <summary>
        /// Informacja o zapisie wszystkich zapytań i odpowiedzi serwera
        /// </summary>
        public string RequestResponse { get; protected set; }

        /// <summary>
        /// Liczba żądań do serwera podczas realizacji operacji
        /// </summary>
        public int LiczbaZadan { get; protected set; }

        /// <summary>
        /// Wyjątek (jeżeli pojawił się w komunikacji z serwerem kurierskim)
        /// </summary>
        public Exception Wyjatek { get; protected set; }

        /// <summary>
        /// Zapisuje parę request-response wykonaną przez API Serwera DHL
        /// </summary>
        /// <param name="request">Operacja typu request</param>
        /// <param name="response">Operacja typu response</param>
        /// <returns>Indeks kolejnej operacji - rozpoczynając od 0</returns>
        public int ZapiszRequestResponse(string request, string response)
        {
            return this.ZapiszRequestResponse(request, response, null);
        }

        /// <summary>
        /// Zapisuje parę request-response wykonaną przez API Serwera DHL
        /// </summary>
        /// <param name="request">Operacja typu request</param>
        /// <param name="response">Operacja typu response</param>
        /// <param name="url">Adres serwera API lub pusta wartość, jeżeli wartość nie jest istotna</param>
        /// <returns>Indeks kolejnej operacji - rozpoczynając od 0</returns>
        public int ZapiszRequestResponse(string request, string response, string url)
        {
            // One timestamp is shared by the full log and the aggregated Request and Response.
            var dataWstawienia = DateTime.Now;

            RequestResponse += Environment.NewLine + "------------------------" + Environment.NewLine;
            // The full log uses invariant culture for the timestamp, so its format does not depend
            // on the machine. A null url leaves an empty line.
            RequestResponse += dataWstawienia.ToString(System.Globalization.CultureInfo.InvariantCulture) + Environment.NewLine + url + Environment.NewLine;
            RequestResponse += "REQUEST:" + Environment.NewLine;
            RequestResponse += request + Environment.NewLine + Environment.NewLine;
            RequestResponse += "RESPONSE:" + Environment.NewLine + response;

            //Tworzymy zagregowany stan zadania, którego wartości uzupełnimy za chwile
            if (LiczbaZadan == 0)
            {
                // The first pair replaces Request and Response instead of appending to them, so
                // any earlier value is dropped.
                this.Request = string.Format("REQUEST {0:yyyy-MM-dd HH:mm:ss}", dataWstawienia) + Environment.NewLine + url + Environment.NewLine + request;
                this.Response = string.Format("RESPONSE {0:yyyy-MM-dd HH:mm:ss}", dataWstawienia) + Environment.NewLine + url + Environment.NewLine + response;
                LiczbaZadan++;
            }
            else
            {
                // The counter is incremented before the header is written, so the second pair is
                // labelled "nr 2" and the first has no number.
                LiczbaZadan++;

                this.Request += Environment.NewLine + Environment.NewLine;
                this.Request += "------------------------" + Environment.NewLine;
                this.Request += string.Format("REQUEST nr {0} {1:yyyy-MM-dd HH:mm:ss}", LiczbaZadan, dataWstawienia) + Environment.NewLine + url + Environment.NewLine;
                this.Request += request;

                this.Response += Environment.NewLine + Environment.NewLine;
                this.Response += "------------------------" + Environment.NewLine;
                this.Response += string.Format("RESPONSE nr {0} {1:yyyy-MM-dd HH:mm:ss}", LiczbaZadan, dataWstawienia) + Environment.NewLine + url + Environment.NewLine;
                this.Response += response;
            }
            // Returns the number of pairs recorded including this one, so the first call returns
            // 1.
            return this.LiczbaZadan;
        }

        /// <summary>
        /// Appends another log and adds its count, but leaves Request, Response and Bledy
        /// unchanged.
        /// </summary>
        internal void DodajRequestResponse(string czesciowyRequestResponse, int czesciowaLiczbaZadan)
        {
            this.RequestResponse += Environment.NewLine + "ZAPIS CZĘŚCIOWY" + Environment.NewLine;
            this.RequestResponse += czesciowyRequestResponse;
            this.LiczbaZadan += czesciowaLiczbaZadan;
        }

        /// <summary>
        /// Zwraca informację o wykonaniu operacji
        /// </summary>
        /// <returns></returns>
        public string GetStanKomunikacji()
        {
            // The full log is preferred. The aggregated Request and Response are used only when
            // the full log is empty or whitespace.
            var sb = new System.Text.StringBuilder();

            sb.AppendLine("Status: " + this.GetStatus());
            sb.AppendLine("---------------");
            sb.AppendLine(Laczenie.ZlaczStringi(this.Bledy, Environment.NewLine));
            sb.AppendLine("---------------");

            if (!string.IsNullOrWhiteSpace(this.RequestResponse))
            {
                sb.AppendLine(this.RequestResponse);
            }
            else
            {
                sb.AppendLine("REQUEST:");
                sb.AppendLine(this.Request);
                sb.AppendLine("");
                sb.AppendLine("---------------");
                sb.AppendLine("RESPONSE:");
                sb.AppendLine(this.Response);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Zwraca informację o stanie realizacji zadania
        /// </summary>
        /// <returns></returns>
        public abstract string GetStatus();

        /// <summary>
        /// Łączy pola obiektu z obiektem przekazanym jako parametr
        /// </summary>
        /// <param name="stanCzesciowy">Stan do połączenia z bieżącym stanem</param>
        public void DodajKomunikacje(StanOdpowiedziBase stanCzesciowy)
        {
            // Merges the log text and the count, but not Request or Response. Errors are appended
            // to this object's list, so Bledy must not have been set to null through its public
            // setter.
            RequestResponse += Environment.NewLine + stanCzesciowy.RequestResponse;
            LiczbaZadan += stanCzesciowy.LiczbaZadan;
            if (stanCzesciowy.Bledy?.Any() == true)
            {
                this.Bledy.AddRange(stanCzesciowy.Bledy);
            }
        }

        /// <summary>
        /// Ustawia treść wystąpienia błędu
        /// </summary>
        /// <param name="exception">Wyjątek, który spowodował błąd w komunikacji</param>
        public void UstawBlad(Exception exception)
        {
            // Only the last exception is kept, while the error messages accumulate.
            this.Wyjatek = exception;
            this.Bledy.Add(exception.GetWszysktieMessage());
        }

        protected StanOdpowiedziBase()
        {
            // Bledy starts empty so that Add and AddRange work without null checks.
            this.Bledy = new List<string>();
        }
    }
}
