/*
 * Static registry of connected clients: Listener adds one per accepted socket, and
 * ProcesorKomunikatu removes it by id.
 */
using System.Collections.Generic;
using System.Net.Sockets;

namespace DorvaTor.SubiektGt.SferaSerwer
{
    static class ClientController
    {
        public static List<Client> Clients = new List<Client>();

        public static void AddClient(Socket socket, IPrzetwarzanieZadania przetwarzarka)
        {
            // The id is the list size plus one, so with two registered clients the next one gets
            // 3.
            Clients.Add(new Client(socket, Clients.Count + 1, przetwarzarka));
        }

        public static void RemoveClient(int id)
        {
            int index = Clients.FindIndex(x => x.Id == id);
            if (index >= 0)
                Clients.RemoveAt(index);
        }
    }
}
