/*
 * Sends tasks to a TCP server and turns its JSON replies into results. Each public method
 * serializes its typed parameters to a JSON string, wraps it in a ZadanieDoSocketa with the task
 * kind, and passes it to the private overloads. One overload serializes the envelope and parses
 * the reply into OdpowiedzSocketa. The other opens a new connection for every call, sends the text
 * ending in "<EOF>" and reads until the server closes. A reply with CzySukces false becomes an
 * exception carrying the server's message.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.VIEW;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DorvaTor.SUBIEKT_GT.WYDANIA.SOCKET
{
    public class SocketSubiektGtService
    {
        private readonly string _adresIp;
        private readonly short _port;

        /// <summary>
        /// Only presence is checked for the address; IPAddress.Parse runs on every send, so a
        /// malformed address fails there. A short port caps valid values at 32767.
        /// </summary>
        public SocketSubiektGtService(string adresIp, short port)
        {
            if (String.IsNullOrWhiteSpace(adresIp))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(adresIp));
            }

            if (port <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(port));
            }

            _adresIp = adresIp;
            _port = port;
        }

        public List<ZapisanyDokumentSubiektGt> RealizujZamowienie(int idZamowienia)
        {
            // Parameters are serialized once here and again as a string inside the envelope, so
            // the server must decode them twice.
            string paramterysJson = JsonConvert.SerializeObject(new ZadanieRealizacjiZamowienia() { IdZamowienia = idZamowienia });
            ZadanieDoSocketa zadanie = ZadanieDoSocketa.Utworz(RodzajZadania.RealizujZamowienie, paramterysJson);
            OdpowiedzSocketa odpowiedz = PrzeslijZadanieNaSocket(zadanie);
            if (!odpowiedz.CzySukces) throw new Exception("Problem przy realizacji zamówienia : " + odpowiedz.Wiadomosc);
            // The payload is expected to be a JSON list of saved documents.
            return JsonConvert.DeserializeObject<List<ZapisanyDokumentSubiektGt>>(odpowiedz.ZwracanyObiekt);
        }


        public string DrukujDokumentDoPliku(int idDokumentu)
        {
            string paramterysJson = JsonConvert.SerializeObject(new ZadanieZapisaniaDokumentu() { IdDokumentu = idDokumentu });
            ZadanieDoSocketa zadanie = ZadanieDoSocketa.Utworz(RodzajZadania.ZapiszDokumentDoPliku, paramterysJson);
            OdpowiedzSocketa odpowiedz = PrzeslijZadanieNaSocket(zadanie);
            if (!odpowiedz.CzySukces) throw new Exception($"Problem przy wydruku dokumentu {idDokumentu}: {odpowiedz.Wiadomosc}");
            // The payload is returned as-is, without deserialization.
            return odpowiedz.ZwracanyObiekt;
        }


        private OdpowiedzSocketa PrzeslijZadanieNaSocket(ZadanieDoSocketa zadanie)
        {
            string dane = JsonConvert.SerializeObject(zadanie);
            string odpowiedz = PrzeslijZadanieNaSocket(dane);
            try
            {
                // An unparseable reply is logged together with its raw text, and that text is
                // attached to the thrown exception.
                return JsonConvert.DeserializeObject<OdpowiedzSocketa>(odpowiedz);
            }
            catch (Exception ex)
            {
                var komunikat = "Nie udało się odczytać odpowiedzi z serwera Sfery: " + odpowiedz;
                Loger.Instance.ZalogujBlad(komunikat, ex);
                throw new KomunikatZOpisemException("Nie udało się odczytać odpowiedzi z serwera Sfery: " + ex.Message, odpowiedz, ex);
            }

        }


        /// <summary>
        /// Wysyła podny string na soeckcet i zwraca odpowiedź
        /// </summary>
        /// <param name="wiadomosc">JSON ze Slezaniem</param>
        /// <returns>JSON z informacją czy się udało czy nie</returns>
        private string PrzeslijZadanieNaSocket(string wiadomosc)
        {
            IPAddress ipAddress = IPAddress.Parse(_adresIp);
            IPEndPoint remoteEP = new IPEndPoint(ipAddress, _port);

            // Create a TCP/IP socket.  
            Socket socket = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            // Connect the socket to the remote endpoint.  
            socket.Connect(remoteEP);

            // The marker tells the server where the request ends, because the connection stays
            // open for the reply.
            string wiadomoscPelna = wiadomosc + "<EOF>";
            // Encode the data string into a byte array.  
            byte[] msg = Encoding.UTF8.GetBytes(wiadomoscPelna);

            // Send the data through the socket.  
            int bytesSent = socket.Send(msg);

            // Receive the response from the remote device.  
            var bytes = new byte[1024];
            // Chunks are gathered and decoded once at the end, so a multi-byte UTF-8 character
            // split across two 1024-byte reads still decodes correctly.
            var bufor = new MemoryStream();
            int bytesRec;
            // Receive returns 0 only once the server closes its sending side, so the server must
            // do that after replying or this loop keeps waiting.
            while ((bytesRec = socket.Receive(bytes)) > 0)
            {
                bufor.Write(bytes, 0, bytesRec);
            }
            // Only the bytes actually received are decoded, not the whole 1024-byte
            // buffer.
            string odpowiedzString = Encoding.UTF8.GetString(bufor.ToArray());

            // Release the socket.  
            socket.Shutdown(SocketShutdown.Both);
            socket.Close();
            return odpowiedzString;

        }


    }
}
