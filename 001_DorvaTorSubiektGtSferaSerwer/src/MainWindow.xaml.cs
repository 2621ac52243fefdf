/*
 * Main window of a server that answers one request per TCP connection by passing it to a
 * SferaSerwerService. At construction the window sets up the licence, the settings store and
 * logging. The start button launches a worker thread that builds the Subiekt GT services and the
 * Sfera session, then blocks in a synchronous accept loop: it reads text up to an <EOF> marker and
 * writes back the processed reply. The stop button only clears a flag checked between connections,
 * while closing the window ends Sfera and closes the listening socket.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA.HISTORIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON.BLEDY;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using IO = System.IO;

namespace DorvaTor.SubiektGt.SferaSerwer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private IPrzetwarzanieZadania _przetwarzarka;

        /// <summary>
        /// Listen backlog for both socket paths. The loopback address below means only clients on
        /// this machine can connect.
        /// </summary>
        private int _maxOczekujacych = 1;

        private string _adresIp = "127.0.0.1";

        private short _port = 4561;

        private SUBIEKT_GT.SFERA.SferaGtService _sfera;

        private Socket _syncListener;

        /// <summary>
        /// The accept loop reads this only between connections, so a blocked Accept does not see it
        /// change.
        /// </summary>
        private bool _czyNasluchSync = false;

        /// <summary>
        /// Worker running the whole service; BWlacz_OnClick refuses to start another while this one
        /// is alive.
        /// </summary>
        private Thread _thread;

        private UstawieniaZPliku _bazaUstawienPlikowych;

        private Listener _asyncListener;

        public MainWindow()
        {
            InitializeComponent();
            KonfigurujAplikacje();
        }

        private void KonfigurujAplikacje()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string aplikacja = "PP Sfera GT Server";
            string wersja = assembly.GetName().Version.ToString();
            Title = aplikacja + " " + wersja;

            DateTime dataBudowy = DataPublikacjiAplikacji.GetBuildDateTime(assembly);

            // The licence is created from the title parts and the build date, then the available
            // features are refreshed.
            AdminPrefs.Instance.UtworzLicencje(aplikacja, wersja, dataBudowy);
            AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();

            _bazaUstawienPlikowych = new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia));

            string katalogLogow = IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Logi), "SferaGtServer");

            if (!Directory.Exists(katalogLogow))
            {
                Directory.CreateDirectory(katalogLogow);
            }

            Loger.Instance.OdsiezKonfiguracje(_bazaUstawienPlikowych, katalogLogow, new OdczytywanieWyjatkuService());
        }

        private void BWlacz_OnClick(object sender, RoutedEventArgs e)
        {
            if (_thread != null && _thread.IsAlive)
            {
                MessageBox.Show("Wątek  jest jeszcze aktywny. Nie można uruchomić procesu.");
                return;
            }

            UruchomSynchronicznieWOsobnymWatku();
        }

        private void UruchomSynchronicznieWOsobnymWatku()
        {
            // Any exception from setup or from the loop is logged, and the closing message box is
            // then shown from this worker thread in every case.
            _thread = new Thread(() =>
            {
                try
                {
                    // The processor must exist before the socket opens, since every request is
                    // handed to _przetwarzarka.
                    UruchomPrzetwarzarke();
                    OtworzSocketSynchronicznie();
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad(ex);
                }
                MessageBox.Show("Wątek nasłuchujacy zakończył pracę.");
                return;
            });
            // Apartment state can only be set before Start, and the worker runs as an STA thread.
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
        }

        private void UruchomPrzetwarzarke()
        {
            // Historia, built from the file-based Konfiguracja, is the settings store
            // SferaSerwerService reads its fulfilment settings from.
            Historia historia = new Historia(_bazaUstawienPlikowych.ZPliku<Konfiguracja>(Konfiguracja.NAZWA_PLIKU));

            var konfiguracja = KonfiguracjaBazySubiektGT.Odczytaj();
            var serwis = new SUBIEKT_GT.SubiektGTService(konfiguracja);

            var bazasubiektGt = new SUBIEKT_GT.BazaSybiektGT(konfiguracja);
            var ustawienia = UstawieniaSubiektGT.Odczytaj();
            // Sfera logs in with the user and password from the Subiekt GT settings, and the
            // session is kept in _sfera so shutdown can end it.
            _sfera = new SUBIEKT_GT.SFERA.SferaGtService(bazasubiektGt, ustawienia.Sfera.Uzytkownik, ustawienia.Sfera.Haslo2, true);
            _sfera.UruchomSfereWTle();

            _przetwarzarka = new SferaSerwerService(
                serwis,
                _sfera,
                historia
                );
        }

        private void OtworzSocketAsync()
        {
            // Asynchronous alternative: each connection goes to ClientController, whose
            // ProcesorKomunikatu expects a 4-byte length prefix instead of ending on the marker.
            _asyncListener = new Listener(_maxOczekujacych, _adresIp, _port, _przetwarzarka);
            _asyncListener.StartListening();
        }

        private void BWylacz_OnClick(object sender, RoutedEventArgs e)
        {
            // Clearing the flag does not wake the blocking Accept, so the loop ends only after the
            // next connection has been served.
            _czyNasluchSync = false;

            if (_thread != null)
            {
                MessageBox.Show("Polecono zatrzymanie nasłuchiwania. Poczekaj na zakończenie po następnej próbie komunikacji.");
                return;
            }

            MessageBox.Show("Nie ma jeszcze uruchomionego wątku nasłuchiwania");
        }

        private void OtworzSocketSynchronicznie()
        {
            IPAddress localAddress = IPAddress.Parse(_adresIp);
            IPEndPoint localEndPoint = new IPEndPoint(localAddress, _port);

            _syncListener = new Socket(localAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                _syncListener.Bind(localEndPoint);

                _syncListener.Listen(_maxOczekujacych);

                _czyNasluchSync = true;

                Loger.Instance.ZalogujInformacje($"Rozpoczęto nasluchiwanie: {_adresIp}:{_port}");

                while (_czyNasluchSync)
                {
                    // Closing the window closes and nulls the listener from the UI thread; this
                    // check stops the loop if that happened between connections.
                    if (_syncListener == null || !_syncListener.IsBound)
                    {
                        break;
                    }

                    // Blocks until a client connects. Closing the listener from another thread
                    // makes this throw, which lands in the catch below.
                    Socket clientSocket = _syncListener.Accept();
                    Loger.Instance.ZalogujInformacje("Zaakceptowano połączenie przychodzące.");

                    byte[] buffer = new byte[1024];
                    string data = string.Empty;

                    int numByte;
                    // Reads 1024-byte chunks until the marker appears or the client closes; for
                    // example, a 1500-byte request may arrive as 1024 then 476 bytes.
                    do
                    {
                        numByte = clientSocket.Receive(buffer);
                        data += Encoding.UTF8.GetString(buffer, 0, numByte);
                    }
                    while (numByte > 0 && data.IndexOf("<EOF>") <= -1);

                    // The client closed the connection before the end marker: there is nothing to
                    // answer, and waiting on would loop for ever.
                    if (data.IndexOf("<EOF>") <= -1)
                    {
                        clientSocket.Close();
                        continue;
                    }

                    Loger.Instance.ZalogujKomunikat(clientSocket.LocalEndPoint.ToString(), data);
                    // The raw text, marker included, is logged above, and every marker is removed
                    // before the request reaches the processor.
                    data = data.Replace("<EOF>", string.Empty);
                    string zwracanyObiekt = _przetwarzarka.Przetworz(data);
                    Loger.Instance.ZalogujKomunikat(clientSocket.LocalEndPoint.ToString(), zwracanyObiekt);

                    // The reply carries no terminator or length. The shutdown and close mark its
                    // end, so each connection serves exactly one request.
                    byte[] bytes = Encoding.UTF8.GetBytes(zwracanyObiekt);
                    clientSocket.Send(bytes);
                    clientSocket.Shutdown(SocketShutdown.Both);
                    clientSocket.Close();

                    Loger.Instance.ZalogujInformacje("Zakończono połączenie przychodzące.");
                }

                // Normal exit once the flag is cleared: Sfera is ended and the listener closed.
                SprobujZamknacSferyINaslugch();
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // Cleanup runs before the error is displayed, so resources are released even while
                // the display waits.
                SprobujZamknacSferyINaslugch();
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        private void WylaczSerwer()
        {
            _czyNasluchSync = false;
            BWlacz.IsEnabled = true;
            BWylacz.IsEnabled = false;
            Loger.Instance.ZalogujInformacje("Serwer wyłączony.");
        }

        private void SprobojZamknacWatek()
        {
            try
            {
                if (_thread != null)
                {
                    // Abort raises ThreadAbortException on the worker. The field is cleared so a
                    // new worker can be started.
                    _thread.Abort();
                    _thread = null;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        /// <summary>
        /// Each resource has its own try, so a failure ending Sfera still lets the listener close.
        /// The fields are nulled, so a second call, such as from the worker after the window
        /// closes, does nothing.
        /// </summary>
        private void SprobujZamknacSferyINaslugch()
        {
            try
            {
                if (_sfera != null)
                {
                    _sfera.ZakonczSfere();
                    _sfera = null;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }

            try
            {
                if (_syncListener != null)
                {
                    _syncListener.Close();
                    _syncListener = null;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        private void MainWindow_OnClosing(object sender, CancelEventArgs e)
        {
            SprobujZamknacSferyINaslugch();
        }
    }
}
