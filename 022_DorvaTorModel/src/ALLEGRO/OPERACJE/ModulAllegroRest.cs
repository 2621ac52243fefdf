/*
 * Static entry points for REST operations on Allegro: attaching a shipment number to a transaction
 * and changing an order's status. Each public method first resolves a KontoAllegro from
 * historia.PobierzKonta(), either by internal ID or by seller user id compared as text, then
 * delegates to a shared helper. The shipment helper writes a transfer log on success and on
 * failure, tagged with the logged-in user's id from AdminPrefs. Errors are written to Loger and
 * rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.Model.ALLEGRO.OPERACJE
{
    public static class ModulAllegroRest
    {
        public static InfoODodanejPrzesylceAllegroRest DodajNrLpDoTransakcjiAllegro(string idTransakcji, long idKonta, IListDoWstawienia nadanie, IHIstoriaAllegroZarzadzanieKontami historia, IHistoriaAllegroZapiszLogPrzekazanaListu historiaLog, IApiDodajPrzesylkiDoTransakcjiRest api)
        {
            // Takes the first account whose internal ID matches. FirstOrDefault yields null when
            // none does, and this overload goes straight on to NewMethod without an
            // account-not-found message.
            var konto = historia.PobierzKonta().FirstOrDefault(x => x.ID == idKonta);
            return NewMethod(idTransakcji, nadanie, konto, historiaLog, api);
        }

        public static InfoODodanejPrzesylceAllegroRest DodajNrLpDoTransakcjiAllegroSprzedawcy(string idTransakcji, string idSprzedawcy, IListDoWstawienia nadanie, IHIstoriaAllegroZarzadzanieKontami historia, IHistoriaAllegroZapiszLogPrzekazanaListu historiaLog, IApiDodajPrzesylkiDoTransakcjiRest api)
        {
            // The seller id is matched by exact string comparison with IdUzytkownika.ToString().
            // So "0123" does not find user 123, and surrounding spaces prevent a match. A miss
            // raises KomunikatZOpisemException carrying a message and numbered steps for the user.
            var konto = historia.PobierzKonta().FirstOrDefault(x => x.IdUzytkownika.ToString() == idSprzedawcy);
            if (konto == null)
            {
                throw new KomunikatZOpisemException($"Nie znaleziono konta o id użytkownika '{idSprzedawcy}' w module ALLEGRO ProstejPaczki.",
                    new List<string>()
                        {$"1. Upewnij się że identyfikator sprzedającego '{idSprzedawcy}' jest prawidłowy.",
                            "2. Przejdź do modułu ALLEGRO i sprawdź czy dodane jest konto dla podanego id użytkownika"
                        });
            }

            return NewMethod(idTransakcji, nadanie, konto, historiaLog, api);
        }

        private static InfoODodanejPrzesylceAllegroRest NewMethod(string idTransakcji, IListDoWstawienia nadanie, KontoAllegro konto, IHistoriaAllegroZapiszLogPrzekazanaListu historiaLog,
            IApiDodajPrzesylkiDoTransakcjiRest api)
        {
            // GetInfo runs before the try so both the success and error logs can use info. An
            // exception thrown by GetInfo itself escapes without any transfer log.
            var info = nadanie.GetInfo();
            try
            {
                var wynik = api.DodajPrzesylkiDoTransakcji(idTransakcji, info, konto);
                var logi = LogiAllegro.UtworzLogiWstawieniaListuRest(idTransakcji, info, nadanie, konto, wynik);
                // The success log is written only after the API returned. If saving this log
                // throws, the catch below also runs, recording a Blad entry and rethrowing.
                historiaLog.ZapiszLogPrzekazanaListu(logi, AdminPrefs.Instance.GetIdZalogowanego());
                return wynik;
            }
            catch (Exception e)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(e);

                var logi = LogiAllegro.UtworzLogiWstawieniaListuRestZBledem(idTransakcji, info, nadanie, konto, e.Message);
                historiaLog.ZapiszLogPrzekazanaListu(logi, AdminPrefs.Instance.GetIdZalogowanego());

                // A bare throw keeps the original exception and stack trace, so callers see the
                // API failure after it has been logged twice.
                throw;
            }

        }

        /// <summary>
        /// Overload for callers that know the seller's user id, which is compared as a string as in
        /// DodajNrLpDoTransakcjiAllegroSprzedawcy.
        /// </summary>
        public static bool ZmienStatusZamowienia(string idTransakcji, string idSprzedawcy, IHIstoriaAllegroZarzadzanieKontami historia, IApiZmienStatusZamowienia api, StatusZamowieniaEnum statusZamowienia, StatusWysylkiEnum statusWysylki)
        {
            var konto = historia.PobierzKonta().FirstOrDefault(x => x.IdUzytkownika.ToString() == idSprzedawcy);
            if (konto == null)
            {
                throw new KomunikatZOpisemException($"Nie znaleziono konta o id użytkownika '{idSprzedawcy}' w module ALLEGRO ProstejPaczki.",
                    new List<string>()
                        {$"1. Upewnij się że identyfikator sprzedającego '{idSprzedawcy}' jest prawidłowy.",
                            "2. Przejdź do modułu ALLEGRO i sprawdź czy dodane jest konto dla podanego id użytkownika"
                        });
            }

            return ZmienStatusZamowienia(idTransakcji, konto, statusZamowienia,statusWysylki, api);
        }


        /// <summary>
        /// Overload for callers holding the internal account ID. It throws the same exception type
        /// with a message naming that ID when no account matches.
        /// </summary>
        public static bool ZmienStatusZamowienia(string idTransakcji, long idKontaAllegro, IHIstoriaAllegroZarzadzanieKontami historia, IApiZmienStatusZamowienia api, StatusZamowieniaEnum statusZamowienia, StatusWysylkiEnum statusWysylki)
        {
            var konto = historia.PobierzKonta().FirstOrDefault(x => x.ID == idKontaAllegro);
            if (konto == null)
            {
                throw new KomunikatZOpisemException($"Nie znaleziono konta o id '{idKontaAllegro}' w module ALLEGRO ProstejPaczki.",
                    new List<string>()
                        {$"1. Upewnij się że identyfikator konta Allegro '{idKontaAllegro}' jest prawidłowy.",
                            "2. Przejdź do modułu ALLEGRO i sprawdź czy istnieje jest konto dla podanego id"
                        });
            }

            return ZmienStatusZamowienia(idTransakcji, konto, statusZamowienia, statusWysylki, api);
        }

        /// <summary>
        /// Common path for all status changes. The API's boolean is returned unchanged, and any
        /// exception is logged via Loger and rethrown as is.
        /// </summary>
        public static bool ZmienStatusZamowienia(string idTransakcji, KontoAllegro konto, StatusZamowieniaEnum statusDoNadania, StatusWysylkiEnum statusWysylki, IApiZmienStatusZamowienia api)
        {
            try
            {
                return api.ZmienStatusZamowienia(konto, idTransakcji, statusDoNadania, statusWysylki);
            }
            catch (Exception e)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(e);

                throw;
            }
        }
    }
}
