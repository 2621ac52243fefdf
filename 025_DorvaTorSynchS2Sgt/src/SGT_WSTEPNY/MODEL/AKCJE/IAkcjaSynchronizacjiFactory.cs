/*
 * Maps a synchronization action definition to a runnable IAkcjaSynchronizacji by switching on its
 * Typ. The caller passes one settings object plus every service that any action might need. Each
 * case casts the settings to the type its action expects and passes on only the services that
 * action uses, so most arguments go unused in any single call. The caller then runs the returned
 * action through its Wykonaj method against a transaction.
 */
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    /// <summary>
    /// Holds no state; its only member is the static Get.
    /// </summary>
    public class IAkcjaSynchronizacjiFactory
    {
        public static IAkcjaSynchronizacji Get(DefinicjaAkcjiSynchronizacji akcja, IUstawienieSynchronizacji ustawienia, ISubiektGtZapisWUwagach zapisDoUwag,
            ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola, ISubiektGtAktualizacjaKategorii zmianaKategorii, ISferaAktualizacjaFormyPlatnosci zapisPlatnosci, 
            ISubiektGtAktualizacjaTerminuRealizacji aktualizacjaTerminuRealizacji, ISubiektGtPobierzDaneDokumentu pobieranieDanychDokumentu,
            DorvaTor.SUBIEKT_GT.ISubiektGtPobieraniePozycji pobieraniePozycji,ISubiektGtPobieranieSkladnikow pobieranieSkladnikow, ISubiektGtPobieranieStanow pobieranieStanow,
            ISferaGtMontazKompletow montazKompletow, List<AkcjaSynchronizacjiZapis> wykonaneAkcje, DorvaTor.SUBIEKT_GT.ISubiektGtZapisDoPodtytulu zapisDoPodtytulu, ISferaGtWydrukDokumentu wydrukDokumentu)
        {
            // The settings object must match akcja.Typ: for example, a ZmianaKategorii type paired
            // with PrzeniesienieNotatekUstawienia makes the cast in that case throw
            // InvalidCastException.
            switch(akcja.Typ)
            {
                case TypAkcjiSynchronizacji.SkopiowanieNotatek:
                    return new PrzeniesienieNotatek((PrzeniesienieNotatekUstawienia)ustawienia, zapisDoUwag, zapisDoPola);
                case TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji:
                    return new PrzeniesienieDanychTransakcji((PrzeniesienieDanychTransakcjiUstawienia)ustawienia, zapisDoUwag, zapisDoPola);
                case TypAkcjiSynchronizacji.UstalenieSposobuDostawy:
                    return new UstalenieSposobuDostawy((UstalenieSposobuDostawyUstawienia)ustawienia, zapisDoPola);
                case TypAkcjiSynchronizacji.ZmianaKategorii:
                    return new ZmianaKategorii((ZmianaKategoriiUstawienia)ustawienia, zmianaKategorii);
                case TypAkcjiSynchronizacji.ZmianaKategoriiDlaWiadomosci:
                    return new ZmianaKategoriiDlaWiadomosci((ZmianaKategoriiDlaWiadomosciUstawienia)ustawienia, zmianaKategorii);
                // Only this action receives wykonaneAkcje, the list of action records passed in by
                // the caller, along with the category and notes services.
                case TypAkcjiSynchronizacji.ZmianaKategoriiValrelioBlad:
                    return new ZmianaKategoriiValrelioBlad((ZmianaKategoriiValrelioBladUstawienia)ustawienia, zmianaKategorii, zapisDoUwag, wykonaneAkcje);
                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowego:
                    return new WyznaczenieTypuDokumentuKoncowego((WyznaczenieTypuDokumentuKoncowegoUstawienia)ustawienia, zapisDoPola);
                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowegoTekst:
                    return new WyznaczenieTypuDokumentuKoncowegoTekst((WyznaczenieTypuDokumentuKoncowegoTekstUstawienia)ustawienia, zapisDoPodtytulu);
                case TypAkcjiSynchronizacji.PrzeniesieniePlatnosci:
                    return new PrzeniesieniePlatnosci((PrzeniesieniePlatnosciUstawienia)ustawienia, zapisPlatnosci);
                case TypAkcjiSynchronizacji.UstawienieTerminuRealizacji:
                    return new UstawienieTerminuRealizacji((UstawienieTerminuRealizacjUstawienia)ustawienia, aktualizacjaTerminuRealizacji);
                case TypAkcjiSynchronizacji.SprawdzStanMontuj:
                    // The assembly check is the one action that receives the document, item,
                    // component and stock readers together with the assembly service and the notes
                    // writer.
                    var ustawienieMontazu = (SprawdzStanMontujUstawienia)ustawienia;
                    return new SprawdzStanMontuj(pobieranieDanychDokumentu, ustawienieMontazu,pobieraniePozycji, pobieranieSkladnikow, zapisDoUwag, pobieranieStanow, montazKompletow);
                case TypAkcjiSynchronizacji.WydrukDokumentu:
                    return new WydrukDokumentu((WydrukDokumentuUstawienia)ustawienia, wydrukDokumentu);
                default:
                    // Any enum value without a case ends here and throws NotImplementedException
                    // naming the type, so an unsupported type surfaces as an exception rather than
                    // a null action.
                    throw new NotImplementedException(string.Format("Nie ma akcji dla typu: {0}", akcja.Typ));
            }
        }

    }
}
