using DorvaTor.Model.COMON;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// Database connection settings saved to a shared XML file, with the password stored encrypted.
    /// </summary>
    public class KonfiguracjaPolaczeniaDoSello
    {
        private const string NAZWA_PLIKU = "sello_Konfiguracja_polaczenia.xml";

        public KonfiguracjaPolaczeniaDoSello() { }

        public string Serwer { get; set; }

        public string BazaDanych { get; set; }

        /// <summary>
        /// true - używamy autoryzacji windows, nie podajemy użytkownika i hasła
        /// false - nie używamy autoryzacji windows, musimy podać użytkownika i hasło
        /// </summary>
        public bool AutoryzacjaWindows { get; set; }

        public string Uzytkownik { get; set; }

        public string Haslo { get; set; }

        public int Timeout { get; set; }

        /// <summary>
        /// A server and a database are always required; a user is required only without Windows
        /// authentication, and the password is never checked.
        /// </summary>
        public bool CzyWprowadzoneUstawienia
        {
            get
            {
                if (!AutoryzacjaWindows && !string.IsNullOrWhiteSpace(Serwer) && !string.IsNullOrWhiteSpace(BazaDanych) && !string.IsNullOrWhiteSpace(Uzytkownik))
                {
                    return true;
                }
                else if (AutoryzacjaWindows && !string.IsNullOrWhiteSpace(Serwer) && !string.IsNullOrWhiteSpace(BazaDanych))
                {
                    return true;
                }
                return false;
            }
        }

        public static KonfiguracjaPolaczeniaDoSello Odczytaj()
        {
            KonfiguracjaPolaczeniaDoSello k = Serializacja.DeSerializeObject<KonfiguracjaPolaczeniaDoSello>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            if (k == null)
            {
                // With no saved file the settings start empty, so CzyWprowadzoneUstawienia is
                // false.
                k = new KonfiguracjaPolaczeniaDoSello();
            }
            else
            {
                // The file holds the encrypted password, so it is decrypted here to put the plain
                // text in memory.
                if (k.Haslo != null)
                    k.Haslo = Szyfrowanie.Odszyfruj(k.Haslo);
            }
            return k;
        }

        public void Zapisz()
        {
            // The password is encrypted only while the file is written; the plain one is put back
            // afterwards, so saving twice does not encrypt it twice.
            string haslo = Haslo;
            if (!string.IsNullOrEmpty(haslo))
            {
                Haslo = Szyfrowanie.Szyfruj(haslo);
            }
            try
            {
                Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            }
            finally
            {
                Haslo = haslo;
            }
        }
    }
}
