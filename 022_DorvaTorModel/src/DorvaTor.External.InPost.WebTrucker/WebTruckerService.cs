using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace DorvaTor.External.InPost.WebTrucker
{
    /// <summary>
    /// Client of the InPost courier web service (an .asmx service at Endpoint, called with SOAP 1.1): saves a
    /// consignment and returns its labels, fetches labels again, prepares the handover manifest and cancels a
    /// consignment; every call carries the account's Login and Haslo.
    /// The carrier's specification was not available here: the operation and element names are derived from
    /// the callers (the names of these methods and of the list's fields), not from the carrier's WSDL. A reply
    /// is read by element name: NumerListu, Paczka (Numer, Etykieta as a base64 PDF) and Manifest (a base64
    /// PDF); every Blad element and a SOAP fault's faultstring is an error.
    /// </summary>
    public class WebTruckerService
    {
        /// <summary>
        /// Address of the service; a run here points it at a replacement on this machine.
        /// </summary>
        public static string Endpoint = "https://api-kurier.inpost.pl/api/api.asmx";

        private static readonly XNamespace Ns = "urn:DorvaTor.External.InPost.WebTrucker";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly KontoInPsot _konto;

        public WebTruckerService(KontoInPsot konto)
        {
            _konto = konto;
        }

        /// <summary>
        /// Sends the consignment; on success the state holds its number, the parcels' numbers (also written to
        /// the list's parcels by position) and the labels the reply carried.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListInPost list)
        {
            var stan = new StanPrzygotowaniaListuZEtykietami();
            bool zapisano = Wywolaj("ZapiszList", stan, odpowiedz =>
            {
                stan.NumerListu = Wartosc(odpowiedz, "NumerListu") ?? throw new InvalidDataException("Usługa nie zwróciła numeru listu.");
                var numery = Elementy(odpowiedz, "Paczka").Select(x => Wartosc(x, "Numer")).ToList();
                for (int i = 0; i < numery.Count; i++)
                {
                    stan.Podpaczki.Add(new PrzygotowaniaPodpaczka() { NumerPodpaczki = numery[i] });
                    if (i < list.Paczki.Count)
                        list.Paczki[i].Numer = numery[i];
                }
                stan.Pliki.AddRange(Etykiety(odpowiedz));
            },
                new XElement(Ns + "Serwis", list.SerwisKurierski?.ID),
                new XElement(Ns + "NumerZewnetrzny", list.NumerZewnetrzny),
                new XElement(Ns + "Mpk", list.Mpk),
                new XElement(Ns + "OpisZawartosci", list.OpisZawartosci),
                new XElement(Ns + "KwotaUbezpieczenia", list.KwotaUbezpieczenia),
                new XElement(Ns + "FormatEtykiety", list.FormatEtykiety),
                Element("Nadawca", list.Nadawca),
                Element("Odbiorca", list.Odbiorca),
                Element("Uslugi", list.Uslugi),
                Element("Pobranie", list.Pobranie),
                new XElement(Ns + "Paczki", list.Paczki.Select(p => Element("Paczka", p))));

            if (zapisano)
                stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
            else
                stan.Status = stan.Wyjatek != null ? StatusPrzygotowaniaListu.BladKomunikacyjny : StatusPrzygotowaniaListu.BladLogikiBiznesowej;
            return stan;
        }

        public StanOdpowiedziPobraniaPlikow PobierzEtykiete(string numerListu)
        {
            return PobierzEtykietyZbiorczo(new List<string>() { numerListu });
        }

        /// <summary>
        /// One call for all the numbers; a reply without any label is an error.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzEtykietyZbiorczo(List<string> numeryListow)
        {
            var stan = new StanOdpowiedziPobraniaPlikow();
            if (Wywolaj("PobierzEtykiety", stan, odpowiedz =>
            {
                stan.Pliki.AddRange(Etykiety(odpowiedz));
                if (!stan.Pliki.Any())
                    throw new InvalidDataException("Usługa nie zwróciła etykiet.");
            }, numeryListow.Select(n => new XElement(Ns + "NumerListu", n))))
                stan.Status = StatusPobraniaEtykiety.Pobrano;
            return stan;
        }

        /// <summary>
        /// The handover manifest (PDF) of the given consignments.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PrzygotujManifest(List<string> numeryListow)
        {
            var stan = new StanOdpowiedziPobraniaPliku();
            if (Wywolaj("PrzygotujManifest", stan, odpowiedz =>
            {
                string manifest = Wartosc(odpowiedz, "Manifest") ?? throw new InvalidDataException("Usługa nie zwróciła manifestu.");
                stan.Plik = new ZwroconaEtykieta() { Rodzaj = RodzajPlikuEtykiety.Pdf, Zawartosc = Convert.FromBase64String(manifest) };
            }, numeryListow.Select(n => new XElement(Ns + "NumerListu", n))))
                stan.Status = StatusPobraniaEtykiety.Pobrano;
            return stan;
        }

        /// <summary>
        /// Cancels the consignment; on failure bledy holds the errors, one a line.
        /// </summary>
        public bool UsunList(string numerListu, ref string bledy)
        {
            var stan = new StanUsunieciaPrzesylki();
            stan.CzyUsunieto = Wywolaj("UsunList", stan, odpowiedz => { }, new XElement(Ns + "NumerListu", numerListu));
            if (!stan.CzyUsunieto)
                bledy = string.Join(Environment.NewLine, stan.Bledy);
            return stan.CzyUsunieto;
        }

        /// <summary>
        /// The consignment's tracking events: each Status element holds Data, Symbol, Opis, Oddzial, NumerPaczki and
        /// CzyKonczacy; empty when the call failed.
        /// </summary>
        public List<ModelSTD.COMON.RekordStatusu> PobierzStatusy(string numerListu)
        {
            var statusy = new List<ModelSTD.COMON.RekordStatusu>();
            Wywolaj("PobierzStatusy", new StanPobraniaStatusu(), odpowiedz => statusy.AddRange(Elementy(odpowiedz, "Status").Select(x =>
                new ModelSTD.COMON.RekordStatusu(DateTime.Parse(Wartosc(x, "Data"), System.Globalization.CultureInfo.InvariantCulture), Wartosc(x, "NumerPaczki"),
                    Wartosc(x, "Oddzial"), Wartosc(x, "Opis"), Wartosc(x, "Symbol"), Wartosc(x, "CzyKonczacy") == "true") { DataAktualizacji = DateTime.Now })),
                new XElement(Ns + "NumerListu", numerListu));
            return statusy;
        }

        /// <summary>
        /// Sends one operation and hands the reply's body element to odczyt. Returns false when the call failed,
        /// the reply held errors or odczyt threw; the errors go to stan.Bledy, request and reply to stan.
        /// </summary>
        private bool Wywolaj(string operacja, StanOdpowiedziBase stan, Action<XElement> odczyt, params object[] dane)
        {
            string request = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(Ns + operacja,
                    new XElement(Ns + "Login", _konto.Login), new XElement(Ns + "Haslo", _konto.Haslo), dane))).ToString();
            string response = null;
            try
            {
                UstawwProtokol.WszystkieTls();
                response = Wyslij(request, "\"" + Ns.NamespaceName + "/" + operacja + "\"");
                XElement odpowiedz = XDocument.Parse(response).Descendants(Soap + "Body").Elements().First();
                var bledyOdpowiedzi = odpowiedz.DescendantsAndSelf().Where(x => x.Name.LocalName == "Blad" || x.Name.LocalName == "faultstring").Select(x => x.Value).ToList();
                if (bledyOdpowiedzi.Any())
                {
                    stan.Bledy.AddRange(bledyOdpowiedzi);
                    return false;
                }
                odczyt(odpowiedz);
                return true;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.UstawBlad(ex);
                return false;
            }
            finally
            {
                stan.ZapiszRequestResponse(request, response, Endpoint);
            }
        }

        /// <summary>
        /// POSTs the envelope; a reply with an error status (a SOAP fault comes with 500) is read as well.
        /// </summary>
        private static string Wyslij(string request, string soapAction)
        {
            var zadanie = WebRequest.Create(Endpoint);
            zadanie.Method = "POST";
            zadanie.ContentType = "text/xml; charset=utf-8";
            zadanie.Headers["SOAPAction"] = soapAction;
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

        /// <summary>
        /// A flat part of the list (address, parcel, services, cash on delivery) as an element holding one
        /// element per property.
        /// </summary>
        private static XElement Element(string nazwa, object obiekt)
        {
            return new XElement(Ns + nazwa, obiekt?.GetType().GetProperties().Select(p => new XElement(Ns + p.Name, p.GetValue(obiekt))));
        }

        private static List<ZwroconaEtykieta> Etykiety(XElement odpowiedz)
        {
            return Elementy(odpowiedz, "Paczka").Where(x => !string.IsNullOrEmpty(Wartosc(x, "Etykieta")))
                .Select(x => new ZwroconaEtykieta() { Rodzaj = RodzajPlikuEtykiety.Pdf, NumerPaczki = Wartosc(x, "Numer"), Zawartosc = Convert.FromBase64String(Wartosc(x, "Etykieta")) })
                .ToList();
        }

        private static IEnumerable<XElement> Elementy(XElement element, string nazwa)
        {
            return element.Descendants().Where(x => x.Name.LocalName == nazwa);
        }

        private static string Wartosc(XElement element, string nazwa)
        {
            return Elementy(element, nazwa).FirstOrDefault()?.Value;
        }
    }
}
