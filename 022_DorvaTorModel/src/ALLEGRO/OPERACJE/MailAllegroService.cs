/*
 * Checks that an e-mail address has the shape of an Allegro masked address and collects Polish
 * error messages in Bledy.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;

namespace DorvaTor.Model.ALLEGRO.OPERACJE
{
    public class MailAllegroService
    {
        public MailAllegroService()
        {
            Bledy=new List<string>();
        }

        public bool Weryfikuj(string adresEmail)
        {
            Bledy = new List<string>();
            if (string.IsNullOrWhiteSpace(adresEmail))
            {
                Bledy.Add("Brak adresu e-mail");
                return false;
            }
            if (!adresEmail.Contains("+"))
            {
                Bledy.Add("Brak znaku '+' w adresie e-mail");
            }
            if (!adresEmail.Contains("@allegromail.pl"))
            {
                Bledy.Add("Adres e-mail nie jest w domenie: @allegromail.pl");
            }
            return !Bledy.Any();
        }

        public List<string> Bledy { get; private set; }
    }
}
