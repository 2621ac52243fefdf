/*
 * Reply parsed from the socket server: task kind, success flag, message and a JSON payload string.
 */
namespace DorvaTor.SUBIEKT_GT.WYDANIA.SOCKET
{
    public class OdpowiedzSocketa
    {
        public RodzajZadania Rodzaj { get; set; }
        public bool CzySukces { get; set; }
        public string Wiadomosc { get; set; }

        public string ZwracanyObiekt { get; set; }
    }
}
