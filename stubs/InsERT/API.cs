// Stand-in for Subiekt nexo Sfera (InsERT), a host program that is not present here: only the types and members DorvaTor uses; nothing here talks to a host.
namespace InsERT.Moria.API
{
    /// <summary>
    /// Server, database and credentials for a connection.
    /// </summary>
    public class DanePolaczenia
    {
        public string Serwer { get; private set; }
        public string BazaDanych { get; private set; }
        public bool AutoryzacjaWindows { get; private set; }
        public string Uzytkownik { get; private set; }
        public string Haslo { get; private set; }

        public static DanePolaczenia Jawne(string serwer, string bazaDanych, bool autoryzacjaWindows)
        {
            return new DanePolaczenia { Serwer = serwer, BazaDanych = bazaDanych, AutoryzacjaWindows = autoryzacjaWindows };
        }

        public static DanePolaczenia Jawne(string serwer, string bazaDanych, bool autoryzacjaWindows, string uzytkownik, string haslo)
        {
            return new DanePolaczenia { Serwer = serwer, BazaDanych = bazaDanych, AutoryzacjaWindows = autoryzacjaWindows, Uzytkownik = uzytkownik, Haslo = haslo };
        }
    }
}

namespace InsERT.Mox.Product
{
    public enum ProductId
    {
        Subiekt
    }
}
