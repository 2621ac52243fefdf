/*
 * Passes parcel tracking numbers to an Allegro transaction for a chosen account. Each public entry
 * point finds the account among those read from history: one matches the account's own ID, the
 * other the seller's user id. Both hand the account to NewMethod, which turns each shipment record
 * into an Allegro parcel entry, sends them all in one API call, and saves a log of the outcome,
 * whether it succeeded or failed.
 */
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.ALLEGRO.OPERACJE
{
    public class ModulAllegro
    {


        public static WynikDodaniaPrzesylekDoTransakcji DodajNrLpDoTransakcjiAllegro(long idTransakcji, int idKonta, List<RekordHistoriiSkrocony> nadania, IHIstoriaAllegroZarzadzanieKontami historia, IApiDodajPrzesylkiDoTransakcji api, IHistoriaAllegroZapiszLogPrzekazanaListu historiaLog)
        {
            var konta = historia.PobierzKonta();
            // The account is matched on its own ID. FirstOrDefault takes the first match, or null
            // if no account has that ID.
            var konto = konta.FirstOrDefault(x => x.ID == idKonta);
            return NewMethod(idTransakcji, nadania, api, konto, historiaLog);
        }

        public static WynikDodaniaPrzesylekDoTransakcji DodajNrLpDoTransakcjiAllegroSprzedawcy(long idTransakcji, long idSprzedawcy, List<RekordHistoriiSkrocony> nadania, IHIstoriaAllegroZarzadzanieKontami historia, IApiDodajPrzesylkiDoTransakcji api, IHistoriaAllegroZapiszLogPrzekazanaListu historiaLog)
        {
            var konta = historia.PobierzKonta();
            var konto = konta.FirstOrDefault(x => x.IdUzytkownika == idSprzedawcy);
            // Unlike the ID-based variant, a missing seller account stops here with a message and
            // two steps for the user to check.
            if (konto == null)
            {
                throw new KomunikatZOpisemException($"Nie znaleziono konta o id użytkownika '{idSprzedawcy}' w module ALLEGRO ProstejPaczki.",
                    new List<string>()
                    {
                        $"1. Upewnij się że identyfikator sprzedającego '{idSprzedawcy}' jest prawidłowy.",
                        $"2. Przejdź do modułu ALLEGRO i sprawdź czy dodane jest konto dla podanego id użytkownika"
                    });
            }
            else
            {
                return NewMethod(idTransakcji, nadania, api, konto, historiaLog);
            }
        }

        private static WynikDodaniaPrzesylekDoTransakcji NewMethod(long idTransakcji, List<RekordHistoriiSkrocony> nadania, IApiDodajPrzesylkiDoTransakcji api, KontoAllegro konto, IHistoriaAllegroZapiszLogPrzekazanaListu historiaLog)
        {
            var przesylki = new List<InfoOPrzesylceAllegro>();

            //na podstawie listy listów tworzy obiekty wysyłki informujące o dodaniu listu DO ALLEGRO!!!!
            foreach (var nadanie in nadania)
            {
                // There is one parcel entry per record, built in record order, and both lists are
                // passed to the log builders below.
                var przesylka = new InfoOPrzesylceAllegro();
                przesylka.Numer = nadanie.NumerListu;
                przesylka.Operator = OperatorAllegroKonwerter.ZMetody(nadanie.MetodaEksportu);
                // A carrier name is sent only when the carrier maps to Inny, meaning a carrier
                // outside the converter's list. The name is then the export method's Nazwa;
                // otherwise it is an empty string.
                przesylka.NazwaInnegoOperatora = (przesylka.Operator == ENUMS.OperatorPrzesylkiAllegro.Inny ? OperatorAllegroKonwerter.NazwaZMetody(nadanie.MetodaEksportu) : string.Empty);
                przesylki.Add(przesylka);
            }

            // The conversion loop is outside this try, so an export method the converter cannot
            // translate throws before any log entry is saved.
            try
            {
                var wyniki = api.DodajPrzesylkiDoTransakcji(idTransakcji, przesylki, konto);

                var logPrzekazanychLogow = LogiAllegro.UtworzLogiWstawieniaListu(idTransakcji, przesylki, nadania, konto, wyniki);
                historiaLog.ZapiszLogPrzekazanaListu(logPrzekazanychLogow, AdminPrefs.Instance.GetIdZalogowanego());
                return wyniki;

            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                var logBledu = LogiAllegro.UtworzLogiWstawieniaListuZBledem(idTransakcji, przesylki, nadania, konto, ex.Message);
                historiaLog.ZapiszLogPrzekazanaListu(logBledu, AdminPrefs.Instance.GetIdZalogowanego());
                // After the error log is saved, the original exception is rethrown with its stack,
                // so the caller still sees the failure.
                throw;
            }
        }
    }
}
