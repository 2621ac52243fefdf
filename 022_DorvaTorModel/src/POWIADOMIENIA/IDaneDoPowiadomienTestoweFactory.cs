/*
 * Returns a fixed sample data object for a notification configuration, so its template can be
 * filled without a real shipment, order or document. The branch is chosen by the configured action
 * alone, except in the packed-order case. Every sample except the warehouse-operation one receives
 * the configuration's sender e-mail.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;

namespace DorvaTor.Model.POWIADOMIENIA
{
    public class IDaneDoPowiadomienTestoweFactory
    {
        /// <summary>
        /// Status assignment and manifest preparation share the shipment sample. Any other
        /// combination throws NotImplementedException naming the action, and that includes a
        /// packed-order action on an object that is not a source document.
        /// </summary>
        public static ModelSTD.INTERFEJSY.IDaneDoPowiadomien Get(KonfiguracjaPowiadomienia konfiguracja)
        {
            // List-preparation previews use a document sample, not a shipment one. Only the last
            // branch also checks the source object type.
            if (konfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.PrzygotowanieListu)
                return new TestowyDokument(konfiguracja.EmailNadawcy);
            else if (konfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.DodanieZlecenia)
                return new TestoweZlecenie(konfiguracja.EmailNadawcy);
            else if (konfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi)
                return new TestowyList(konfiguracja.EmailNadawcy);
            else if (konfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu)
                return new TestowyList(konfiguracja.EmailNadawcy);
            else if (konfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa)
                return new TestowaOperacja();
            else if (konfiguracja.ObiektZrodlowy == RodzajObiektu.DokumentZrodlowy && konfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane)
                return new TestowyDokumentZrodlowy(konfiguracja.EmailNadawcy);
            else
                throw new System.NotImplementedException("Brak obiektu testowego dla akcji: " + konfiguracja.Akcja.ToString());
        }

    }
}
