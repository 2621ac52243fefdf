/*
 * Parameters for an order-fulfilment task, serialized into the envelope's parameter string.
 */
namespace DorvaTor.SUBIEKT_GT.WYDANIA.SOCKET
{
    public class ZadanieRealizacjiZamowienia
    {
        public int IdZamowienia { get; set; }
    }
}
