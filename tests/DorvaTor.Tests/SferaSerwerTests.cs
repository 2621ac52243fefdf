using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.SubiektGt.SferaSerwer;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.SFERA;
using DorvaTor.SUBIEKT_GT.WYDANIA.SOCKET;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// The Sfera GT server (001): the service its window's Włącz button builds (Subiekt GT, Sfera, the program's
    /// history) answering a request that reaches it through a real socket on 127.0.0.1:4561, the address that the
    /// main program's client (SocketSubiektGtService) always calls. The listening loop sits in the WPF window, so the
    /// test listens as that loop does: read up to &lt;EOF&gt;, hand the rest to the service, send its answer back and
    /// close. The window starts Sfera before it listens; the host's stand-in cannot start, so the service is built on a
    /// Sfera not yet started, and the Subiekt GT database is an address where no SQL Server answers, so the order's
    /// realisation stops there, before Sfera.
    /// </summary>
    public class SferaSerwerTests : IDisposable
    {
        const short Port = 4561;

        readonly BazaFirebird _baza = new BazaFirebird();
        readonly TcpListener _nasluch = new TcpListener(IPAddress.Parse("127.0.0.1"), Port);
        string _odpowiedzSerwera;

        public void Dispose()
        {
            _nasluch.Stop();
            _baza.Dispose();
        }

        /// <summary>As the window's Włącz button builds it, after the licences the window sets up when it opens (no key).</summary>
        SferaSerwerService UtworzSerwis()
        {
            AdminPrefs.Instance.UtworzLicencje("PP Sfera GT Server", "1.0.0.0", new DateTime(2024, 1, 1));
            AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
            var konfiguracja = new KonfiguracjaBazySubiektGT
            {
                Serwer = "127.0.0.1,1", NazwaBazyDanych = "Firma", Uzytkownik = "sa", Haslo2 = "x", Timeout = 2
            };
            var sfera = new SferaGtService(new BazaSybiektGT(konfiguracja), "Szef", string.Empty, true);
            return new SferaSerwerService(new SubiektGTService(konfiguracja), sfera, new Historia(_baza.Konfiguracja));
        }

        /// <summary>One pass of the window's loop (OtworzSocketSynchronicznie) on its own thread.</summary>
        Thread NasluchujJednegoZadania(IPrzetwarzanieZadania przetwarzarka)
        {
            _nasluch.Start();
            var watek = new Thread(() =>
            {
                using (Socket klient = _nasluch.AcceptSocket())
                {
                    var bufor = new byte[1024];
                    string dane = string.Empty;
                    int odebrane;
                    do
                    {
                        odebrane = klient.Receive(bufor);
                        dane += Encoding.UTF8.GetString(bufor, 0, odebrane);
                    }
                    while (odebrane > 0 && dane.IndexOf("<EOF>") <= -1);

                    _odpowiedzSerwera = przetwarzarka.Przetworz(dane.Replace("<EOF>", string.Empty));
                    klient.Send(Encoding.UTF8.GetBytes(_odpowiedzSerwera));
                    klient.Shutdown(SocketShutdown.Both);
                }
            }) { IsBackground = true };
            watek.Start();
            return watek;
        }

        [Fact]
        public void RealizacjaZamowienia_ZKlientaProgramu_WracaPrzezSocketJakoBlad()
        {
            var watek = NasluchujJednegoZadania(UtworzSerwis());

            var blad = Assert.ThrowsAny<Exception>(() => new SocketSubiektGtService("127.0.0.1", Port).RealizujZamowienie(5));

            Assert.True(watek.Join(TimeSpan.FromSeconds(60)));
            var odpowiedz = JsonConvert.DeserializeObject<OdpowiedzSocketa>(_odpowiedzSerwera);
            Assert.False(odpowiedz.CzySukces);
            Assert.Equal(RodzajZadania.RealizujZamowienie, odpowiedz.Rodzaj);
            // the order's realisation failed on the Subiekt GT database (nothing answers there): the service's own error
            // answer, with no documents saved, not the catch-all of a request it could not read
            Assert.False(string.IsNullOrEmpty(odpowiedz.Wiadomosc));
            Assert.Equal("null", odpowiedz.ZwracanyObiekt);
            Assert.Equal("Problem przy realizacji zamówienia : " + odpowiedz.Wiadomosc, blad.Message);
        }

        [Fact]
        public void NieznanyRodzajZadania_OdpowiadaBrakiemMechanizmu()
        {
            var watek = NasluchujJednegoZadania(UtworzSerwis());

            string odpowiedzJson;
            using (var klient = new TcpClient())
            {
                klient.Connect("127.0.0.1", Port);
                var strumien = klient.GetStream();
                var zadanie = Encoding.UTF8.GetBytes("{\"RodzajZadania\":7,\"ParametryZadania\":\"{}\"}<EOF>");
                strumien.Write(zadanie, 0, zadanie.Length);
                var bufor = new byte[1024];
                int odebrane = strumien.Read(bufor, 0, bufor.Length);
                odpowiedzJson = Encoding.UTF8.GetString(bufor, 0, odebrane);
            }

            Assert.True(watek.Join(TimeSpan.FromSeconds(60)));
            var odpowiedz = JsonConvert.DeserializeObject<OdpowiedzSocketa>(odpowiedzJson);
            Assert.False(odpowiedz.CzySukces);
            Assert.Equal("Brak mechanizmu obslugi żądań typu: 7", odpowiedz.Wiadomosc);
        }
    }
}
