using DorvaTor.External.Pekaes.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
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

namespace DorvaTor.External.Pekaes
{
    /// <summary>
    /// Client of the PEKAES carrier's service: saves a consignment, fetches its label, prepares the handover
    /// manifest and cancels a consignment. Each call is one JSON POST to Endpoint + "/" + the operation
    /// (ZapiszList, PobierzEtykiete, PrzygotujManifest, UsunList) carrying the account's IdNadawcy; the reply
    /// is read into OdpowiedzPekaes, whose Bledy are the service's errors.
    /// The carrier's specification was not available here: the address scheme, operation names and fields
    /// are derived from the callers (these methods and the list's fields), not from the carrier's
    /// specification; enums go as numbers, as FormatEtykietyPekaes says.
    /// </summary>
    public class PekaesApiService
    {
        /// <summary>
        /// Base address of the service. No part names the carrier's address, so it starts empty and a call
        /// returns an error until it is set; a run here points it at a replacement on this machine.
        /// </summary>
        public static string Endpoint = string.Empty;

        private readonly KontoPekaes _konto;

        public PekaesApiService(KontoPekaes konto)
        {
            _konto = konto;
        }

        /// <summary>
        /// Sends the consignment; on success the state holds its number and the parcels' numbers.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListPekaes list)
        {
            var stan = new StanPrzygotowaniaListu();
            var odpowiedz = Wywolaj("ZapiszList", stan, new
            {
                _konto.IdNadawcy,
                List = new
                {
                    list.Kategoria, list.TypPlatnika, list.Platnik, list.Lokalizacja, list.Referencja,
                    list.Nadawca, list.KontaktNadawcy, list.InnyAdresNadania, list.Odbiorca, list.Podjecie, list.Doreczenie,
                    list.Podpaczki, list.Uwagi, list.KwotaPobrania, list.DeklarowanaWartosc, list.Uslugi
                }
            });
            if (odpowiedz != null && !string.IsNullOrEmpty(odpowiedz.NumerListu))
            {
                stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                stan.NumerListu = odpowiedz.NumerListu;
                stan.Podpaczki = (odpowiedz.NumeryPaczek ?? new List<string>()).Select(n => new PrzygotowaniaPodpaczka() { NumerPodpaczki = n }).ToList();
            }
            else if (odpowiedz != null)
                stan.UstawBlad("Usługa nie zwróciła numeru listu.");
            else
                stan.Status = stan.Wyjatek != null ? StatusPrzygotowaniaListu.BladKomunikacyjny : StatusPrzygotowaniaListu.BladLogikiBiznesowej;
            return stan;
        }

        /// <summary>
        /// The consignment's labels in the given format: PDF for A4, ZPL for the Zebra formats.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzEtykiete(string numerListu, FormatEtykietyPekaes formatEtykiety = FormatEtykietyPekaes.A4)
        {
            var stan = new StanOdpowiedziPobraniaPlikow();
            var odpowiedz = Wywolaj("PobierzEtykiete", stan, new { _konto.IdNadawcy, NumerListu = numerListu, FormatEtykiety = formatEtykiety });
            if (odpowiedz?.Pliki?.Any() == true)
            {
                var rodzaj = formatEtykiety == FormatEtykietyPekaes.A4 ? RodzajPlikuEtykiety.Pdf : RodzajPlikuEtykiety.Zpl;
                stan.Pliki = odpowiedz.Pliki.Select(p => new ZwroconaEtykieta() { Rodzaj = rodzaj, Zawartosc = p, NumerPaczki = numerListu }).ToList();
                stan.Status = StatusPobraniaEtykiety.Pobrano;
            }
            else if (odpowiedz != null)
                stan.Bledy.Add("Usługa nie zwróciła etykiety.");
            return stan;
        }

        /// <summary>
        /// Closes the consignments on the given day and returns the handover documents (PDF); blad holds the
        /// errors, one a line, and is empty on success.
        /// </summary>
        public List<byte[]> PrzygotujManifest(List<string> numeryListow, DateTime dataManifestu, out string blad)
        {
            var stan = new StanOdpowiedziPobraniaPlikow();
            var odpowiedz = Wywolaj("PrzygotujManifest", stan, new { _konto.IdNadawcy, NumeryListow = numeryListow, Data = dataManifestu.Date });
            blad = string.Join(Environment.NewLine, stan.Bledy);
            return odpowiedz?.Pliki ?? new List<byte[]>();
        }

        /// <summary>
        /// Cancels the consignment; on failure bledy holds the errors, one a line.
        /// </summary>
        public bool UsunList(string numerListu, ref string bledy)
        {
            var stan = new StanUsunieciaPrzesylki();
            stan.CzyUsunieto = Wywolaj("UsunList", stan, new { _konto.IdNadawcy, NumerListu = numerListu }) != null;
            if (!stan.CzyUsunieto)
                bledy = string.Join(Environment.NewLine, stan.Bledy);
            return stan.CzyUsunieto;
        }

        /// <summary>
        /// The consignment's tracking events as the service returns them; null when the call failed.
        /// </summary>
        public List<ModelSTD.COMON.RekordStatusu> PobierzStatusy(string numerListu)
        {
            return Wywolaj("PobierzStatusy", new StanPobraniaStatusu(), new { _konto.IdNadawcy, NumerListu = numerListu })?.Statusy;
        }

        /// <summary>
        /// Sends one operation. Returns the reply, or null when the call failed or the reply held errors; the
        /// errors go to stan.Bledy, request and reply to stan.
        /// </summary>
        private OdpowiedzPekaes Wywolaj(string operacja, StanOdpowiedziBase stan, object dane)
        {
            string adres = Endpoint.TrimEnd('/') + "/" + operacja;
            string request = JsonConvert.SerializeObject(dane);
            string response = null;
            try
            {
                if (string.IsNullOrWhiteSpace(Endpoint))
                    throw new InvalidOperationException("Nie ustawiono adresu usługi PEKAES (PekaesApiService.Endpoint).");
                UstawwProtokol.WszystkieTls();
                response = Wyslij(adres, request);
                var odpowiedz = JsonConvert.DeserializeObject<OdpowiedzPekaes>(response) ?? new OdpowiedzPekaes();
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
