/*
 * Sends one shipment at a time to the carrier's SOAP service and fetches its labels, using the
 * constructor's account login, password and client number on every call. ZapiszList builds the
 * Parcel XML with GetParcel, posts it to preparelabels and gathers errors and parcel numbers. Only
 * when numbers came back and no error did, it asks PobierzWydruk for the labels, which sends the
 * numbers gzipped by Spakuj and unpacks every PDF from the returned zip. Both record the request
 * XML on their result.
 */
using DorvaTor.External.GlsCz.API;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;

namespace DorvaTor.External.GlsCz
{
    /// <summary>
    /// Wraps the carrier's SOAP client for one account: prepares shipments (preparelabels) and
    /// fetches their PDF labels (getprintedlabels_zipped_pdfs).
    /// </summary>
    public class GlsCzApiService
    {
        public const string ENDPOINT = "https://online.gls-czech.com/webservices/soap_server.php";

        private readonly KontoGlsCz _konto;

        private readonly ApplicationServicesPortTypeClient _client;

        public GlsCzApiService(KontoGlsCz konto)
        {
            _konto = konto;
            // Transport mode means HTTPS, matching the endpoint's scheme.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Labels come back inline as a zip of PDFs, larger than the WCF default of 65536 bytes.
            binding.MaxReceivedMessageSize = int.MaxValue;
            _client = new ApplicationServicesPortTypeClient(binding, new EndpointAddress(ENDPOINT));
        }

        /// <summary>
        /// Sends the shipment; each returned parcel number becomes a sub-parcel and the first one the
        /// shipment number. A label that cannot be fetched afterwards gives PrzygotowanoListBladPobrania.
        /// </summary>
        public StanPrzygotowaniaListuZEtykieta ZapiszList(ListGlsCz list, FormatEtykietyGlsCz format)
        {
            // DisableFormatting keeps the XML on one line; the DTU root holds the single Parcel
            // built by GetParcel.
            string dane = new XElement("DTU", new XElement("Parcels", GetParcel(list))).ToString(SaveOptions.DisableFormatting);
            PrepareReturn[] odpowiedz;
            try
            {
                odpowiedz = _client.preparelabels(_konto.Login, _konto.Haslo, _konto.NumerKlienta, dane);
            }
            catch (Exception ex)
            {
                // Any exception from the call, such as a network error or SOAP fault, becomes
                // BladKomunikacyjny with the request saved and an empty response.
                var blad = StanPrzygotowaniaListuZEtykieta.DlaBledu(ex.Message);
                blad.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                blad.ZapiszRequestResponse(dane, string.Empty);
                return blad;
            }

            var stan = new StanPrzygotowaniaListuZEtykieta();
            stan.ZapiszRequestResponse(dane, string.Empty);
            // A null reply counts as empty and so ends in the no-numbers branch below.
            foreach (var wynik in odpowiedz ?? new PrepareReturn[0])
            {
                // An unsuccessful entry adds its code and text, e.g. "E1: bad zip". Its numbers
                // are still collected, but the error alone fails the shipment below.
                if (!wynik.successfull)
                {
                    stan.Bledy.Add($"{wynik.errcode}: {wynik.errdesc}");
                }
                foreach (var numer in wynik.pcls ?? new string[0])
                {
                    stan.Podpaczki.Add(new PrzygotowaniaPodpaczka { NumerPodpaczki = numer, IdentyfikatorOperatora = numer });
                }
            }
            // Any error, or no numbers at all, gives BladLogikiBiznesowej; when the carrier sent
            // neither, a fixed message is added so Bledy is never empty in this state.
            if (stan.Bledy.Any() || !stan.Podpaczki.Any())
            {
                stan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                if (!stan.Bledy.Any())
                {
                    stan.Bledy.Add("Przewoźnik nie zwrócił numerów paczek");
                }
                return stan;
            }

            // The first parcel number doubles as shipment number and operator id, e.g. pcls
            // ["111","222"] gives NumerListu "111" and two sub-parcels.
            stan.NumerListu = stan.Podpaczki.First().NumerPodpaczki;
            stan.IdListuOperator = stan.NumerListu;
            // Labels for all sub-parcels are asked for in one call, passing the sender's e-mail
            // when a sender is set.
            var etykiety = PobierzWydruk(stan.Podpaczki.Select(x => x.NumerPodpaczki).ToList(), format, list.Nadawca?.Email);
            stan.DodajKomunikacje(etykiety);
            if (etykiety.Status == StatusPobraniaEtykiety.Pobrano)
            {
                stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                stan.Plik = etykiety.Pliki.First();
            }
            else
            {
                // The carrier has already returned parcel numbers, which stay on stan; only the
                // label download failed.
                stan.Status = StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
            }
            return stan;
        }

        /// <summary>
        /// Fetches the labels of the given parcel numbers in one call; every PDF in the returned zip
        /// becomes one file.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzWydruk(List<string> numery, FormatEtykietyGlsCz format, string email)
        {
            // The EmailAddress attribute is written even when empty.
            string dane = new XElement("DTU", new XAttribute("EmailAddress", email ?? string.Empty),
                new XElement("Parcels", numery.Select(x => new XElement("Parcel", new XElement("PclNumber", x))))).ToString(SaveOptions.DisableFormatting);
            var stan = new StanOdpowiedziPobraniaPlikow();
            stan.ZapiszRequestResponse(dane, string.Empty);
            try
            {
                // The request XML travels gzipped by Spakuj, the format's enum name goes as the
                // printer template, and false switches off autoprint.
                byte[] zip = _client.getprintedlabels_zipped_pdfs(_konto.Login, _konto.Haslo, _konto.NumerKlienta,
                    Spakuj(dane), format.ToString(), false);
                // A null reply becomes an empty stream, which ZipArchive rejects as an invalid
                // archive; that exception lands in Bledy below.
                using (var strumien = new MemoryStream(zip ?? new byte[0]))
                using (var archiwum = new ZipArchive(strumien, ZipArchiveMode.Read))
                {
                    foreach (var wpis in archiwum.Entries)
                    {
                        using (var wejscie = wpis.Open())
                        using (var plik = new MemoryStream())
                        {
                            wejscie.CopyTo(plik);
                            // The entry's file name without extension is stored as NumerPaczki,
                            // e.g. 111.pdf gives 111.
                            stan.Pliki.Add(new ZwroconaEtykieta { Zawartosc = plik.ToArray(), Rodzaj = RodzajPlikuEtykiety.Pdf, NumerPaczki = Path.GetFileNameWithoutExtension(wpis.Name) });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                stan.Bledy.Add(ex.Message);
            }
            // Files read before a later entry threw still count as success; with no files the
            // status is left as it was.
            if (stan.Pliki.Any())
            {
                stan.Status = StatusPobraniaEtykiety.Pobrano;
            }
            else if (!stan.Bledy.Any())
            {
                // An empty zip with no exception gets a fixed message, so a fetch without files
                // always carries an error.
                stan.Bledy.Add("Przewoźnik nie zwrócił etykiet");
            }
            return stan;
        }

        /// <summary>
        /// One parcel entry named after the carrier's printlabel fields; services go in as codes.
        /// </summary>
        private XElement GetParcel(ListGlsCz list)
        {
            var kultura = CultureInfo.InvariantCulture;
            var uslugi = new List<XElement>();
            // A null Uslugi, Nadawca or Odbiorca is replaced by an empty object, so missing parts
            // give empty elements rather than an exception.
            var u = list.Uslugi ?? new UslugiGlsCz();
            if (u.DoreczenieW24h) uslugi.Add(Usluga("24H", null));
            if (u.DoreczenieWSobote) uslugi.Add(Usluga("SAT", null));
            if (u.Ekspres) uslugi.Add(Usluga("T12", null));
            if (u.Exchange) uslugi.Add(Usluga("XS", null));
            if (u.PreawizacjaSms) uslugi.Add(Usluga("SM2", u.PreawizacjaNumer));
            // Amounts use two decimals in the invariant culture, e.g. 1500.5 becomes 1500.50
            // whatever the machine's locale; a zero amount adds no insurance service.
            if (u.KwotaUbezpieczenia > 0) uslugi.Add(Usluga("INS", u.KwotaUbezpieczenia.ToString("0.00", kultura)));
            // Dates, here and in pickupdate, are written in yyyy-MM-dd form.
            if (u.PickAndShip) uslugi.Add(Usluga("PSS", u.PickAndShipData.ToString("yyyy-MM-dd", kultura)));
            if (u.PickAndReturn) uslugi.Add(Usluga("PRS", u.PickAndReturnData.ToString("yyyy-MM-dd", kultura)));
            var n = list.Nadawca ?? new KontrahentGlsCz();
            var o = list.Odbiorca ?? new KontrahentGlsCz();
            return new XElement("Parcel",
                new XElement("sender_name", n.Nazwa), new XElement("sender_address", n.Adres),
                new XElement("sender_city", n.Miasto), new XElement("sender_zipcode", n.KodPocztowy),
                new XElement("sender_country", n.Kraj), new XElement("sender_contact", n.Kontakt),
                new XElement("sender_phone", n.Telefon), new XElement("sender_email", n.Email),
                new XElement("consig_name", o.Nazwa), new XElement("consig_address", o.Adres),
                new XElement("consig_city", o.Miasto), new XElement("consig_zipcode", o.KodPocztowy),
                new XElement("consig_country", o.Kraj), new XElement("consig_contact", o.Kontakt),
                new XElement("consig_phone", o.Telefon), new XElement("consig_email", o.Email),
                new XElement("pcount", list.LiczbaPaczek),
                new XElement("pickupdate", list.DataOdbioru.ToString("yyyy-MM-dd", kultura)),
                new XElement("content", list.Zawartosc), new XElement("clientref", list.NumerReferencyjny),
                new XElement("codamount", list.KwotaPobrania.ToString("0.00", kultura)),
                new XElement("codref", list.ReferencjaPobrania),
                new XElement("services", uslugi));
        }

        private static XElement Usluga(string kod, string parametr)
        {
            // The info child is left out when the parameter is null or empty, e.g. Usluga("24H",
            // null) gives a service element with only its code attribute.
            return new XElement("service", new XAttribute("code", kod), string.IsNullOrEmpty(parametr) ? null : new XElement("info", parametr));
        }

        private static byte[] Spakuj(string tekst)
        {
            using (var wynik = new MemoryStream())
            {
                // The gzip stream is disposed before ToArray because disposing writes its final
                // block and trailer; the MemoryStream still returns its bytes after being closed
                // by it.
                using (var gzip = new GZipStream(wynik, CompressionMode.Compress))
                {
                    byte[] bajty = Encoding.UTF8.GetBytes(tekst);
                    gzip.Write(bajty, 0, bajty.Length);
                }
                return wynik.ToArray();
            }
        }
    }
}
