// Stand-in for Subiekt nexo Sfera (InsERT), a host program that is not present here: only the types and members DorvaTor uses; nothing here talks to a host.
using System;
using InsERT.Moria.API;

namespace InsERT.Moria.Sfera
{
    /// <summary>
    /// Opens handles to the host. The host is not present, so Polacz always throws.
    /// </summary>
    public class MenedzerPolaczen
    {
        public bool DostepDoUI { get; set; }

        public Uchwyt Polacz(DanePolaczenia danePolaczenia, InsERT.Mox.Product.ProductId produkt)
        {
            throw new InvalidOperationException("Subiekt nexo (Sfera) nie jest dostępny: program-gospodarz nie jest zainstalowany.");
        }
    }

    /// <summary>
    /// A handle to the host. Only MenedzerPolaczen would create one, and it cannot here.
    /// </summary>
    public class Uchwyt : IDisposable
    {
        internal Uchwyt()
        {
        }

        public T PodajObiektTypu<T>()
        {
            throw new InvalidOperationException("Subiekt nexo (Sfera) nie jest dostępny: program-gospodarz nie jest zainstalowany.");
        }

        public bool ZalogujOperatora(string login, string haslo)
        {
            throw new InvalidOperationException("Subiekt nexo (Sfera) nie jest dostępny: program-gospodarz nie jest zainstalowany.");
        }

        public void Dispose()
        {
        }
    }
}
