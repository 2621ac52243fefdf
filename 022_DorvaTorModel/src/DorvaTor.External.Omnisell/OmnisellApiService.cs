using DorvaTor.External.Omnisell.API;
using DorvaTor.External.Omnisell.MODEL;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace DorvaTor.External.Omnisell
{
    /// <summary>
    /// Client of the Omnisell service: creates a shipment, orders and fetches its label, cancels or deletes it
    /// and reads its tracking events. Each call is one JSON POST to Endpoint + "/" + the operation
    /// (UtworzPrzesylke, ZamowEtykiete, PobierzEtykiete, AnulujPrzesylke, UsunPrzesylke, PobierzStatusy)
    /// carrying the account's IdKlienta and KluczApi; the reply is read into OdpowiedzOmnisell, whose Bledy
    /// are the service's errors. Labels received are also written as PDF files into the folder given.
    /// The service's specification was not available here: the address scheme, operation names and fields
    /// are derived from the callers, not from the specification.
    /// </summary>
    public class OmnisellApiService
    {
        /// <summary>
        /// Base address of the service. No part names the service's address, so it starts empty and a call
        /// returns an error until it is set; a run here points it at a replacement on this machine.
        /// </summary>
        public static string Endpoint = string.Empty;

        private readonly KontoOmnisell _konto;
        private readonly string _sciezkaZapisuEtykiet;

        public OmnisellApiService(KontoOmnisell konto, string sciezkaZapisuEtykiet)
        {
            _konto = konto;
            _sciezkaZapisuEtykiet = sciezkaZapisuEtykiet;
        }

        /// <summary>
        /// Sends the shipment; on success the state holds the service's identifier (IdListuOperator), the
        /// consignment number and, when the service returned one, the label.
        /// </summary>
        public StanPrzygotowaniaListuZEtykieta UtworzPrzesylke(ListOmnisell list)
        {
            var stan = new StanPrzygotowaniaListuZEtykieta();
            var odpowiedz = Wywolaj("UtworzPrzesylke", stan, new
            {
                Przesylka = new
                {
                    list.Dostawca, list.RodzajPrzesylki, list.NumerReferencyjny, list.Identyfikator, list.Identyfikator2,
                    list.Nadawca, list.Odbiorca, list.Paczka, list.Uslugi
                }
            });
            if (odpowiedz != null && !string.IsNullOrEmpty(odpowiedz.Identyfikator))
            {
                stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                stan.IdListuOperator = odpowiedz.Identyfikator;
                stan.NumerListu = odpowiedz.NumerListu;
                stan.Plik = Etykieta(odpowiedz);
            }
            else if (odpowiedz != null)
                stan.UstawBlad("Usługa nie zwróciła identyfikatora przesyłki.");
            else
                stan.Status = stan.Wyjatek != null ? StatusPrzygotowaniaListu.BladKomunikacyjny : StatusPrzygotowaniaListu.BladLogikiBiznesowej;
            return stan;
        }

        /// <summary>
        /// Orders a (new) label for the shipment; Plik.NumerPaczki is the consignment number it carries.
        /// </summary>
        public StanOdpowiedziPobraniaPliku ZamowEtykiete(string identyfikator)
        {
            return PobierzPlik("ZamowEtykiete", identyfikator);
        }

        /// <summary>
        /// Fetches the shipment's current label; Plik.NumerPaczki is the consignment number it carries.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string identyfikator)
        {
            return PobierzPlik("PobierzEtykiete", identyfikator);
        }

        public bool AnulujPrzesylke(string identyfikator)
        {
            return Wywolaj("AnulujPrzesylke", new StanUsunieciaPrzesylki(), new { Identyfikator = identyfikator }) != null;
        }

        public bool UsunPrzesylke(string identyfikator)
        {
            return Wywolaj("UsunPrzesylke", new StanUsunieciaPrzesylki(), new { Identyfikator = identyfikator }) != null;
        }

        /// <summary>
        /// The shipment's tracking events as the service lists them; empty when the call failed.
        /// </summary>
        public List<AppBundleApiModelLabelTracking> PobierzStatusy(string identyfikator)
        {
            var odpowiedz = Wywolaj("PobierzStatusy", new StanUsunieciaPrzesylki(), new { Identyfikator = identyfikator });
            return odpowiedz?.Statusy ?? new List<AppBundleApiModelLabelTracking>();
        }

        private StanOdpowiedziPobraniaPliku PobierzPlik(string operacja, string identyfikator)
        {
            var stan = new StanOdpowiedziPobraniaPliku();
            var odpowiedz = Wywolaj(operacja, stan, new { Identyfikator = identyfikator });
            if (odpowiedz?.Etykieta?.Any() == true)
            {
                stan.Plik = Etykieta(odpowiedz);
                stan.Status = StatusPobraniaEtykiety.Pobrano;
            }
            else if (odpowiedz != null)
                stan.Bledy.Add("Usługa nie zwróciła etykiety.");
            return stan;
        }

        /// <summary>
        /// The label of the reply (null when there is none), written also to the labels' folder.
        /// </summary>
        private ZwroconaEtykieta Etykieta(OdpowiedzOmnisell odpowiedz)
        {
            if (odpowiedz.Etykieta == null || !odpowiedz.Etykieta.Any())
                return null;
            if (!string.IsNullOrWhiteSpace(_sciezkaZapisuEtykiet))
            {
                Directory.CreateDirectory(_sciezkaZapisuEtykiet);
                File.WriteAllBytes(Path.Combine(_sciezkaZapisuEtykiet, "omnisell_" + (odpowiedz.NumerListu ?? odpowiedz.Identyfikator) + ".pdf"), odpowiedz.Etykieta);
            }
            return new ZwroconaEtykieta() { Rodzaj = RodzajPlikuEtykiety.Pdf, Zawartosc = odpowiedz.Etykieta, NumerPaczki = odpowiedz.NumerListu };
        }

        /// <summary>
        /// Sends one operation. Returns the reply, or null when the call failed or the reply held errors; the
        /// errors go to stan.Bledy, request and reply to stan.
        /// </summary>
        private OdpowiedzOmnisell Wywolaj(string operacja, StanOdpowiedziBase stan, object dane)
        {
            string adres = Endpoint.TrimEnd('/') + "/" + operacja;
            string request = JsonConvert.SerializeObject(new { _konto.IdKlienta, _konto.KluczApi, Dane = dane });
            string response = null;
            try
            {
                if (string.IsNullOrWhiteSpace(Endpoint))
                    throw new InvalidOperationException("Nie ustawiono adresu usługi Omnisell (OmnisellApiService.Endpoint).");
                UstawwProtokol.WszystkieTls();
                response = Wyslij(adres, request);
                var odpowiedz = JsonConvert.DeserializeObject<OdpowiedzOmnisell>(response) ?? new OdpowiedzOmnisell();
                if (odpowiedz.Bledy?.Any() == true)
                {
                    stan.Bledy.AddRange(odpowiedz.Bledy);
                    return null;
                }
                return odpowiedz;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.UstawBlad(ex);
                return null;
            }
            finally
            {
                stan.ZapiszRequestResponse(request, response, adres);
            }
        }

        /// <summary>
        /// POSTs the JSON; a reply with an error status is read as well, since it carries the errors.
        /// </summary>
        private static string Wyslij(string adres, string request)
        {
            var zadanie = WebRequest.Create(adres);
            zadanie.Method = "POST";
            zadanie.ContentType = "application/json; charset=utf-8";
            byte[] tresc = Encoding.UTF8.GetBytes(request);
            using (var strumien = zadanie.GetRequestStream())
                strumien.Write(tresc, 0, tresc.Length);
            WebResponse odpowiedz;
            try
            {
                odpowiedz = zadanie.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                odpowiedz = ex.Response;
            }
            using (odpowiedz)
            using (var czytnik = new StreamReader(odpowiedz.GetResponseStream(), Encoding.UTF8))
                return czytnik.ReadToEnd();
        }
    }
}
