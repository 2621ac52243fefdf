/*
 * Exception for user-facing errors that carries, alongside the message, a list of help steps,
 * extra diagnostic text and an optional help link. Constructors cover several input shapes,
 * including request/response pairs and response-state objects whose errors are folded into the
 * message. Fluent methods return the same instance, so a caller can chain steps, information and a
 * link before throwing it.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using static System.Environment;

namespace DorvaTor.ModelSTD.WYJATKI
{
    public class KomunikatZOpisemException : Exception
    {
        /// <summary>
        /// Constructors that receive a list keep the caller's reference as given, so it may be null
        /// or shared; the others start with an empty list.
        /// </summary>
        public List<string> KrokiPomocy { get; private set; }
        public string InformacjeDodatkowe { get; set; }

        public KomunikatZOpisemException() { KrokiPomocy = new List<string>(); }

        public KomunikatZOpisemException(string message) : base(message) { KrokiPomocy = new List<string>(); }

        public KomunikatZOpisemException(string message, Exception inner) : base(message, inner) { KrokiPomocy = new List<string>(); }

        public KomunikatZOpisemException(string message, string dodatkoweInformacje, Exception inner) : base(message, inner)
        {
            KrokiPomocy = new List<string>();
            InformacjeDodatkowe = dodatkoweInformacje;
        }

        /// <summary>
        /// InformacjeDodatkowe is built from the request and response by GetOpisDodatkowy; the
        /// inner exception is optional.
        /// </summary>
        public KomunikatZOpisemException(string message, string request, string response, Exception inner = null) : base(message, inner)
        {
            KrokiPomocy = new List<string>();
            InformacjeDodatkowe = GetOpisDodatkowy(request, response);
        }

        /// <summary>
        /// Produces a "Request" heading line, the request, a dashed separator line, then the
        /// response, joined with Environment.NewLine.
        /// </summary>
        private string GetOpisDodatkowy(string request, string response)
        {
            return "Request" + NewLine +
                request + NewLine +
                "------------------" + NewLine +
                response;
        }

        /// <summary>
        /// Sets the HelpLink inherited from Exception, which GetDaneWyjatku prints when it is not
        /// null.
        /// </summary>
        public KomunikatZOpisemException(string message, string helpLink, List<string> krokiPomocy, Exception inner) : base(message, inner)
        {
            HelpLink = helpLink;
            KrokiPomocy = krokiPomocy;
        }

        public KomunikatZOpisemException(string message, string helpLink, List<string> krokiPomocy, string informacjeDodatkowe, Exception ex) : base(message, ex)
        {
            HelpLink = helpLink;
            KrokiPomocy = krokiPomocy;
            InformacjeDodatkowe = informacjeDodatkowe;
        }

        public KomunikatZOpisemException(string message, List<string> krokiPomocy) : base(message)
        {
            KrokiPomocy = krokiPomocy;
        }
        /// <summary>
        /// The message gets a new line and the entries of stan.Bledy joined by NewLine through
        /// Laczenie.ZlaczStringi. stan.Wyjatek becomes the inner exception, and the communication
        /// state text goes into InformacjeDodatkowe.
        /// </summary>
        public KomunikatZOpisemException(string message, StanOdpowiedziBase stan) : base(message + NewLine + Laczenie.ZlaczStringi(stan.Bledy, NewLine), stan.Wyjatek)
        {
            KrokiPomocy = new List<string>();
            InformacjeDodatkowe = stan.GetStanKomunikacji();
        }

        /// <summary>
        /// Same as the previous constructor, except that the inner exception is the explicit ex
        /// instead of stan.Wyjatek.
        /// </summary>
        public KomunikatZOpisemException(string message, StanOdpowiedziBase stan, Exception ex) : base(message + NewLine + Laczenie.ZlaczStringi(stan.Bledy, NewLine), ex)
        {
            KrokiPomocy = new List<string>();
            InformacjeDodatkowe = stan.GetStanKomunikacji();
        }

        /// <summary>
        /// Replaces the whole step list with the given reference rather than appending to it.
        /// </summary>
        public KomunikatZOpisemException UstawKrokiPomocy(List<string> kroki)
        {
            KrokiPomocy = kroki;
            return this;
        }

        /// <summary>
        /// Creates the list first if a constructor stored null, so adding a step works after any
        /// constructor.
        /// </summary>
        public KomunikatZOpisemException DodajKrokPomocy(string krok)
        {
            if (KrokiPomocy == null) KrokiPomocy = new List<string>();
            KrokiPomocy.Add(krok);
            return this;
        }

        /// <summary>
        /// Appends a header line and then the text. A separating newline comes first only when
        /// information already exists, so existing "X", header "H" and text "I" give "X", "H" and
        /// "I" on three lines.
        /// </summary>
        public KomunikatZOpisemException DodajDodatkoweInformacje(string informacje, string naglowek)
        {
            if (!string.IsNullOrEmpty(InformacjeDodatkowe)) InformacjeDodatkowe += NewLine;
            InformacjeDodatkowe += naglowek + NewLine;
            InformacjeDodatkowe += informacje;
            return this;
        }

        /// <summary>
        /// Returns this, so the link can be set in a chain before the exception is thrown.
        /// </summary>
        public KomunikatZOpisemException UstawHelpLink(string link)
        {
            HelpLink = link;
            return this;
        }
    }
}
