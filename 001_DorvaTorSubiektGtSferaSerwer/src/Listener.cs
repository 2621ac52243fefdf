/*
 * Accepts TCP connections on an IPv4 address and port asynchronously and hands each accepted
 * socket, with the shared request processor, to ClientController. The constructor only validates
 * and creates the socket. StartListening binds, listens and arms the first accept, and each
 * AcceptCallback arms the next one, so accepting goes on until Close disposes the socket.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace DorvaTor.SubiektGt.SferaSerwer
{
    class Listener
    {
        private readonly Socket _listenerSocket;

        private readonly short _port;

        private readonly int _maxOczekujacych;

        private readonly string _adresIp;

        private readonly IPrzetwarzanieZadania _przetwarzarka;

        public Listener(int maxOczekujacych, string ip, short port, IPrzetwarzanieZadania przetwarzarka)
        {
            if (string.IsNullOrEmpty(ip)) { throw new ArgumentException("Value cannot be null or empty.", nameof(ip)); }
            // The port is a short, so only 1 to 32767 pass this check.
            if (port <= 0) { throw new ArgumentOutOfRangeException(nameof(port)); }
            _maxOczekujacych = maxOczekujacych;
            _adresIp = ip;
            _port = port;
            _przetwarzarka = przetwarzarka ?? throw new ArgumentNullException(nameof(przetwarzarka));
            _listenerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        }


        public void StartListening()
        {
            try
            {
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(_adresIp), _port);
                _listenerSocket.Bind(endPoint);
                _listenerSocket.Listen(_maxOczekujacych);
                _listenerSocket.BeginAccept(new AsyncCallback(AcceptCallback), _listenerSocket);
            }
            catch (Exception ex)
            {
                // An unparsable address or a port already in use is rethrown as a plain Exception
                // whose message holds the original's text.
                throw new Exception("listening error" + ex);
            }
        }

        private void AcceptCallback(IAsyncResult ar)
        {
            try
            {
                ClientController.AddClient(_listenerSocket.EndAccept(ar), _przetwarzarka);
            }
            catch (ObjectDisposedException)
            {
                // Close disposes the socket, which ends the pending accept this way, and returning
                // stops the loop without re-arming.
                return;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Base Accept error" + ex);
            }
            // Re-arming also runs after any other accept failure, so one bad connection does not
            // stop listening.
            try
            {
                _listenerSocket.BeginAccept(new AsyncCallback(AcceptCallback), _listenerSocket);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Base Accept error" + ex);
            }
        }

        public void Close()
        {
            _listenerSocket.Close();
        }
    }
}
