/*
 * Builds LogPrzekazanaListuDoZapisu records describing what happened when shipment numbers were
 * handed to an Allegro transaction. The first two methods serve the path keyed by a numeric
 * transaction id and create one record per RekordHistoriiSkrocony. The last two serve the REST
 * path keyed by a string id and return a one-element list. Each record copies the account's user
 * id and ID plus the shipment's id, number and export method. The error variants additionally
 * store the message in OpisStatusu.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.ENUMS;

namespace DorvaTor.Model.ALLEGRO.OPERACJE
{
    public static class LogiAllegro
    {
        /// <summary>
        /// Status is picked by precedence: Dodane first, then NieDodaneBledyNumer, then
        /// NieDodaneNiepasujeDoOperatora, and Blad when the number is in none of them. A list that
        /// is null is simply skipped. Example: a number present in both Dodane and
        /// NieDodaneBledyNumer becomes Przekazany. An empty nadania gives an empty list. Both konto
        /// and wynik are dereferenced, and OpisStatusu is not set here.
        /// </summary>
        public static List<LogPrzekazanaListuDoZapisu> UtworzLogiWstawieniaListu(long idTransakcji, List<InfoOPrzesylceAllegro> infoOPrzesylkach, List<RekordHistoriiSkrocony> nadania, KontoAllegro konto, WynikDodaniaPrzesylekDoTransakcji wynik)
        {
            var licznik = new List<LogPrzekazanaListuDoZapisu>();
            foreach (var nadanie in nadania)
            {
                var log = new LogPrzekazanaListuDoZapisu();

                log.IdFormularza = idTransakcji;
                log.IdSprzedawcy = konto.IdUzytkownika;
                log.IdKonta = konto.ID;
                log.IdListu = nadanie.Id;
                log.NumerListu = nadanie.NumerListu;
                log.Metoda = nadanie.MetodaEksportu;
                if (wynik.Dodane != null && wynik.Dodane.Contains(nadanie.NumerListu))
                {
                    log.Status = StatusPrzekazaniaListu.Przekazany;
                }
                else if (wynik.NieDodaneBledyNumer != null && wynik.NieDodaneBledyNumer.Contains(nadanie.NumerListu))
                {
                    log.Status = StatusPrzekazaniaListu.Nieprawidlowy;
                }
                else if (wynik.NieDodaneNiepasujeDoOperatora != null && wynik.NieDodaneNiepasujeDoOperatora.Contains(nadanie.NumerListu))
                {
                    log.Status = StatusPrzekazaniaListu.NiePasujeDoOperatora;
                }
                else
                {
                    log.Status = StatusPrzekazaniaListu.Blad;
                }
                licznik.Add(log);
            }

            return licznik;
        }

        /// <summary>
        /// Every shipment gets status Blad and the same trescBledu, for when the whole batch failed
        /// rather than individual numbers.
        /// </summary>
        public static List<LogPrzekazanaListuDoZapisu> UtworzLogiWstawieniaListuZBledem(long idTransakcji, List<InfoOPrzesylceAllegro> infoOPrzesylkach, List<RekordHistoriiSkrocony> nadania, KontoAllegro konto, string trescBledu)
        {
            var licznik = new List<LogPrzekazanaListuDoZapisu>();
            foreach (var nadanie in nadania)
            {
                var log = new LogPrzekazanaListuDoZapisu();

                log.IdFormularza = idTransakcji;
                log.IdSprzedawcy = konto.IdUzytkownika;
                log.IdKonta = konto.ID;
                log.IdListu = nadanie.Id;
                log.NumerListu = nadanie.NumerListu;
                log.Metoda = nadanie.MetodaEksportu;
                log.Status = StatusPrzekazaniaListu.Blad;

                log.OpisStatusu = trescBledu;

                licznik.Add(log);
            }

            return licznik;
        }

        /// <summary>
        /// The status is fixed at Przekazany without reading wynik. ModulAllegroRest calls this
        /// only after the API call returned without throwing. The REST string id goes into
        /// IdFormularzaRest, not IdFormularza.
        /// </summary>
        public static List<LogPrzekazanaListuDoZapisu> UtworzLogiWstawieniaListuRest(string idTransakcji, InfoOPrzesylceAllegroRest info, IListDoWstawienia nadanie, KontoAllegro konto, InfoODodanejPrzesylceAllegroRest wynik)
        {
            var log = new LogPrzekazanaListuDoZapisu();

            log.IdFormularzaRest = idTransakcji;
            log.IdSprzedawcy = konto.IdUzytkownika;
            log.IdKonta = konto.ID;
            log.IdListu = nadanie.Id;
            log.NumerListu = nadanie.NumerListu;
            log.Metoda = nadanie.MetodaEksportu;
            log.Status = StatusPrzekazaniaListu.Przekazany;

            return new List<LogPrzekazanaListuDoZapisu>() { log };
        }

        /// <summary>
        /// The counterpart used from the REST catch block: a single Blad record with the exception
        /// message as its description.
        /// </summary>
        public static List<LogPrzekazanaListuDoZapisu> UtworzLogiWstawieniaListuRestZBledem(string idTransakcji, InfoOPrzesylceAllegroRest info, IListDoWstawienia nadanie, KontoAllegro konto, string opisBledu)
        {
            var log = new LogPrzekazanaListuDoZapisu();

            log.IdFormularzaRest = idTransakcji;
            log.IdSprzedawcy = konto.IdUzytkownika;
            log.IdKonta = konto.ID;
            log.IdListu = nadanie.Id;
            log.NumerListu = nadanie.NumerListu;
            log.Metoda = nadanie.MetodaEksportu;
            log.Status = StatusPrzekazaniaListu.Blad;
            log.OpisStatusu = opisBledu;

            return new List<LogPrzekazanaListuDoZapisu>() { log };
        }

    }
}
