using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.SubiektGt.SferaSerwer;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.SFERA;
using DorvaTor.SUBIEKT_GT.WYDANIA.SOCKET;
using InsERT;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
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
    /// close. The window starts Sfera (on the host's in-memory stand-in) before it listens; the Subiekt GT database is an
    /// address where no SQL Server answers, so a request's realisation stops there, before Sfera. What the service then
    /// does through Sfera (RealizacjaZamowieniaService's realisation on the order it read, the printout to a file) is
    /// run on the held Sfera with the documents put into the stand-in.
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
            var konfiguracja = Konfiguracja("Firma");
            var sfera = UruchomSfere(konfiguracja);
            return new SferaSerwerService(new SubiektGTService(konfiguracja), sfera, new Historia(_baza.Konfiguracja));
        }

        static KonfiguracjaBazySubiektGT Konfiguracja(string baza) => new KonfiguracjaBazySubiektGT
        {
            Serwer = "127.0.0.1,1", NazwaBazyDanych = baza, Uzytkownik = "sa", Haslo2 = "x", Timeout = 2
        };

        /// <summary>As the window's UruchomPrzetwarzarke: a held Sfera, started at once.</summary>
        static SferaGtService UruchomSfere(KonfiguracjaBazySubiektGT konfiguracja)
        {
            var sfera = new SferaGtService(new BazaSybiektGT(konfiguracja), "Szef", "hasło", true);
            sfera.UruchomSfereWTle();
            return sfera;
        }

        /// <summary>A document with one position of a new product, saved in the held Sfera's Subiekt.</summary>
        static SuDokument Dokument(Subiekt subiekt, Func<SuDokument> dodaj, string symbol, decimal ilosc, decimal netto, decimal brutto)
        {
            var towar = subiekt.TowaryManager.DodajTowar();
            towar.Symbol = symbol;
            towar.Nazwa = "Kubek ceramiczny";
            towar.Zapisz();
            var dokument = dodaj();
            var pozycja = (SuPozycja)dokument.Pozycje.Dodaj(towar.Identyfikator);
            pozycja.IloscJm = ilosc;
            pozycja.CenaNettoPrzedRabatem = netto;
            pozycja.CenaBruttoPrzedRabatem = brutto;
            dokument.Zapisz();
            return dokument;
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
        public void RealizacjaZamowienia_NaSferze_FakturaZPozycjamiIPlatnosciaZamowienia()
        {
            var sfera = UruchomSfere(Konfiguracja("Realizacja"));
            var subiekt = sfera.GetTrzymanaLubNowaWtle();
            subiekt.MagazynId = 2;
            var zk = Dokument(subiekt, subiekt.SuDokumentyManager.DodajZK, "KUB-1", 3, 10m, 12.30m);
            zk.PlatnoscPrzelewKwota = 36.90m;
            zk.Zapisz();
            // the held session goes back to another warehouse: the invoice's warehouse must come from the order
            subiekt.MagazynId = 1;
            // the order as SubiektGTService.PobierzDokument reads it from its row (DataRowDoDokumentSubiektGt)
            var zamowienie = new DokumentSubiektGT
            {
                ID = zk.Identyfikator, NumerPelny = zk.NumerPelny, Typ = zk.Typ, PodTyp = zk.Podtyp, IdMagazynu = zk.MagazynNadawczyId,
                DokumentPodtytul = "Faktura VAT", StatusDokumentuOpisDodatkowy = "Niezrealizowane"
            };
            zamowienie.TypDokumentu = WyznaczanieTypuDokumentuSubiektGt.Wyznacz(zamowienie.Typ, zamowienie.PodTyp);
            var ustawienia = new UstawieniaRealizacjiZamowieniaSubiektGt { NieWyznaczajTypuDokumentuKoncowego = false, WyznaczTypDokumentuNaPodstawiePodtytulu = true };
            ustawienia.MapowanieTypuDokumentuRealizujacegoZPodytulu.Add(new TekstNaWartoscDokumentuRealizujacegoSubiektaGt { Tekst = "Faktura", Typ = TypDokumentuRealizujacegoSubiektGt.FS });
            ustawienia.CzyWyswietlacDokumentPrzyBledzie = false;
            Assert.True(zamowienie.CzyZamowienieNieZrealizowane());

            var zapisane = new SUBIEKT_GT.MODEL.RealizacjaZamowieniaSubiektGt(string.Empty, sfera, ustawienia).RealizujDomyslnie(zamowienie);

            var zapisany = Assert.Single(zapisane);
            Assert.Equal($"FS 1/{DateTime.Today.Year}", zapisany.Numer);
            Assert.Equal(2, zapisany.IdMagazynu);
            var faktura = subiekt.Dokumenty.Wczytaj(zapisany.Id);
            Assert.Equal(TypDokumentuSubiektGT.FS, WyznaczanieTypuDokumentuSubiektGt.Wyznacz(faktura.Typ, faktura.Podtyp));
            var pozycja = Assert.Single(faktura.Pozycje.Cast<SuPozycja>());
            Assert.Equal(3m, (decimal)pozycja.Ilosc);
            Assert.Equal(30m, (decimal)faktura.WartoscNetto);
            Assert.Equal(36.90m, (decimal)faktura.WartoscBrutto);
            Assert.Equal(36.90m, (decimal)faktura.PlatnoscPrzelewKwota);
            Assert.IsType<DBNull>(faktura.PlatnoscKredytTermin);
            Assert.Equal("Szef", (string)faktura.Wystawil);
            sfera.ZakonczSfere();
        }

        [Fact]
        public void WydrukDoPliku_NaSferze_PdfZNumeremDokumentu()
        {
            var sfera = UruchomSfere(Konfiguracja("Wydruk"));
            var subiekt = sfera.GetTrzymanaLubNowaWtle();
            var fs = Dokument(subiekt, subiekt.SuDokumentyManager.DodajFS, "ŁYŻ-2", 4, 2.5m, 3.08m);
            string plik = Path.Combine(Path.GetTempPath(), $"dokument_{fs.Identyfikator}_{Guid.NewGuid():N}.pdf");

            try
            {
                Assert.True(sfera.UruchomWydrukDokumentuDoPliku(fs.Identyfikator, fs.NumerPelny, plik));

                // the loaded document, printed as PDF into the file asked for
                var tekst = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(plik));
                Assert.StartsWith("%PDF", tekst);
                Assert.Contains(fs.NumerPelny, tekst);
            }
            finally
            {
                File.Delete(plik);
                sfera.ZakonczSfere();
            }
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
