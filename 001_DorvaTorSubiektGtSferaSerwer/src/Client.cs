/*
 * Wraps one accepted socket with its id and a ProcesorKomunikatu, whose asynchronous receive
 * starts inside the constructor before the socket and id properties are set.
 */
using System.Net.Sockets;

namespace DorvaTor.SubiektGt.SferaSerwer
{
    class Client
    {
        public Socket _socket { get; set; }

        public ProcesorKomunikatu Receive { get; set; }

        public int Id { get; set; }

        public Client(Socket socket, int id, IPrzetwarzanieZadania przetwarzarka)
        {
            Receive = new ProcesorKomunikatu(socket, id, przetwarzarka);
            Receive.StartReceiving();
            _socket = socket;
            Id = id;
        }
    }
}
