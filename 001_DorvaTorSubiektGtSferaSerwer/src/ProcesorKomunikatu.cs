/*
 * Serves one request on a socket accepted by Listener. An asynchronous read takes a 4-byte length
 * prefix, and a blocking read then takes that many body bytes. The body is decoded as UTF-8 with
 * <EOF> markers removed, processed, and answered once, after which the socket is shut down and
 * closed. Short reads, negative lengths and errors on a dead socket remove the client from
 * ClientController.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace DorvaTor.SubiektGt.SferaSerwer
{
    public class ProcesorKomunikatu
    {
        private byte[] _buffer;

        private Socket _receiveSocket;

        private int _clientId;

        private readonly IPrzetwarzanieZadania _przetwarzarka;

        public ProcesorKomunikatu(Socket receiveSocket, int id, IPrzetwarzanieZadania przetwarzarka)
        {
            if (id <= 0) { throw new ArgumentOutOfRangeException(nameof(id)); }
            _receiveSocket = receiveSocket ?? throw new ArgumentNullException(nameof(receiveSocket));
            _clientId = id;
            _przetwarzarka = przetwarzarka ?? throw new ArgumentNullException(nameof(przetwarzarka));
        }


        public void StartReceiving()
        {
            try
            {
                // A fresh 4-byte buffer is needed for each prefix read, because OdbierzDane
                // replaces _buffer with the body.
                _buffer = new byte[4];
                _receiveSocket.BeginReceive(_buffer, 0, _buffer.Length, SocketFlags.None, ReceiveCallback, null);
            }
            catch (Exception)
            {
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                // A read of 0 bytes (the peer closed) or of 1 byte leads to Disconnect.
                if (_receiveSocket.EndReceive(ar) > 1)
                {

                    // BitConverter decodes the prefix, so on a little-endian host the bytes 2C 00
                    // 00 00 announce 44 body bytes.
                    int dataSize = BitConverter.ToInt32(_buffer, 0);

                    if (dataSize < 0)
                    {
                        Disconnect();
                        return;
                    }

                    _buffer = OdbierzDane(dataSize);

                    string obiekt = Encoding.UTF8.GetString(_buffer);
                    obiekt = obiekt.Replace("<EOF>", string.Empty);

                    string odpowiedz = string.Empty;
                    odpowiedz = _przetwarzarka.Przetworz(obiekt);

                    var zwracanyObiektBytes = Encoding.UTF8.GetBytes(odpowiedz);

                    _receiveSocket.Send(zwracanyObiektBytes);
                    _receiveSocket.Shutdown(SocketShutdown.Both);
                    _receiveSocket.Close();
                }
                else
                {
                    Disconnect();
                }
            }
            catch (Exception)
            {
                // A dead socket is closed and unregistered, while a live one gets a new prefix
                // read.
                if (!_receiveSocket.Connected)
                {
                    _receiveSocket.Close();
                    ClientController.RemoveClient(_clientId);
                }
                else
                {
                    StartReceiving();
                }
            }
        }

        private byte[] OdbierzDane(int dataSize)
        {
            using (var strumien = new MemoryStream())
            {
                // Reads are capped at 8192 bytes, so a 20000-byte body takes reads of up to 8192,
                // 8192 and 3616 bytes. A size of zero returns an empty array without reading.
                byte[] fragment = new byte[Math.Min(dataSize, 8192)];
                while (strumien.Length < dataSize)
                {
                    int odebrane = _receiveSocket.Receive(fragment, (int)Math.Min(fragment.Length, dataSize - strumien.Length), SocketFlags.None);
                    if (odebrane == 0)
                    {
                        // If the peer closes early, the shorter data gathered so far is returned.
                        break;
                    }
                    strumien.Write(fragment, 0, odebrane);
                }
                return strumien.ToArray();
            }
        }

        private void Disconnect()
        {
            _receiveSocket.Disconnect(true);
            ClientController.RemoveClient(_clientId);
        }
    }
}
