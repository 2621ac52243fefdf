/*
 * Holds connection settings, reads them from and writes them to one fixed settings file through
 * Serializacja, and reports whether enough fields are filled in to attempt a connection.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;

namespace DorvaTor.WFMAG.MODEL
{
    public class Konfiguracja
    {
        private const string NAZWA_PLIKU = "wfmag_konfiguracja_polaczenia.xml";

        public Konfiguracja()
        {
        }

        public string Serwer { get; set; }
        public bool AutoryzacjaWindows { get; set; }
        public string BazaDanych { get; set; }
        public string Uzytkownik { get; set; }
        /// <summary>
        /// Haslo stores nothing itself; each read and write converts through Szyfrowanie against
        /// HasloZakodowane.
        /// </summary>
        internal string Haslo
        {
            get => Szyfrowanie.Odszyfruj(HasloZakodowane);
            set => HasloZakodowane = Szyfrowanie.Szyfruj(value);
        }
        public string HasloZakodowane { get; set; }
        public int Timeout { get; set; }

        public bool CzyWprowadzoneUstawienia
        {
            get
            {
                // Without Windows authorization a user name is also required, so
                // AutoryzacjaWindows false with a blank Uzytkownik yields false even when Serwer
                // and BazaDanych are set.
                if ((!AutoryzacjaWindows) && (!String.IsNullOrWhiteSpace(Serwer)) && (!String.IsNullOrWhiteSpace(BazaDanych)) && (!String.IsNullOrWhiteSpace(Uzytkownik)))
                {
                    return true;
                }
                else if ((AutoryzacjaWindows) && (!String.IsNullOrWhiteSpace(Serwer)) && (!String.IsNullOrWhiteSpace(BazaDanych)))
                {
                    return true;
                }
                return false;
            }

        }

        public static Konfiguracja Odczytaj()
        {
            Konfiguracja konfiguracja = Serializacja.DeSerializeObject<Konfiguracja>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            // A null read result is replaced with a default instance, so callers never receive
            // null.
            if (konfiguracja == null)
            {
                konfiguracja = new Konfiguracja();
            }
            return konfiguracja;
        }

        public void Zapisz()
        {
            // Writes to the same file name and location that Odczytaj reads from.
            Serializacja.SerializeObject<Konfiguracja>(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
