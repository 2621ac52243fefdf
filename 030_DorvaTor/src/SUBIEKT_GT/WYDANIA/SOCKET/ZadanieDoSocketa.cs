/*
 * Envelope serialized and sent to the socket server. It holds the task kind and its parameters,
 * already encoded as a JSON string, and is built through Utworz.
 */
namespace DorvaTor.SUBIEKT_GT.WYDANIA.SOCKET
{
    public class ZadanieDoSocketa
    {
        public RodzajZadania RodzajZadania { get; set; }
        public string ParametryZadania { get; set; }

        public static ZadanieDoSocketa Utworz(RodzajZadania rodzaj, string jsonZParametrami)
        {
            return new ZadanieDoSocketa()
            {
                RodzajZadania = rodzaj,
                ParametryZadania = jsonZParametrami
            };
        }

    }
}
