/*
 * Applies a payment form to the preliminary document of a transaction when the transaction's
 * payment form equals the configured TypTransakcji. At most one mode runs, chosen by the first set
 * flag in this order: transfer, credit mapped by supplier, credit mapped by payment intermediary,
 * card, merchant credit. Each mode calls one ISferaAktualizacjaFormyPlatnosci method on a
 * dedicated STA thread, waits for it with Join and turns its boolean result or the caught
 * exception text into a StanOperacji. Mapping lookups that find nothing, and settings with no flag
 * set, yield a failure without calling the service.
 */
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using System;
using System.Linq;
using System.Threading;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    public class PrzeniesieniePlatnosci : IAkcjaSynchronizacji
    {

        /// <summary>
        /// Both fields are set once in the constructor and Wykonaj only reads them, so one instance
        /// can run for many transactions.
        /// </summary>
        readonly PrzeniesieniePlatnosciUstawienia _ustawienia;
        readonly ISferaAktualizacjaFormyPlatnosci _zapisPlatnosci;

        public PrzeniesieniePlatnosci(PrzeniesieniePlatnosciUstawienia ustawienia, ISferaAktualizacjaFormyPlatnosci zapisPlatnosci)
        {

            _ustawienia = ustawienia;
            _zapisPlatnosci = zapisPlatnosci;
        }


        public StanOperacji Wykonaj(TransakcjaSello transakcja)
        {
            // A transaction with a different payment form is not an error: the method returns
            // success with that form in the message, so it does not count as a failed action.
            if (transakcja.FormaPlatnosci == _ustawienia.TypTransakcji)
            {
                // Flags are tested in this order, so when several are set only the first takes
                // effect; for example, JakoPrzelew and JakoKarta both true sets a transfer.
                if (_ustawienia.JakoPrzelew)
                {
                    try
                    {
                        // wynik and blad are captured by the lambda, written on the worker thread
                        // and read after Join, which makes those writes visible here.
                        bool wynik = false;
                        string blad = string.Empty;
                        // The service call runs on a new thread so that it executes in a
                        // single-threaded apartment, whatever the apartment state of the thread
                        // calling Wykonaj.
                        Thread thread = new Thread(() =>
                        {
                            // The exception is caught inside the thread because an unhandled
                            // exception on a worker thread ends the process and would not reach
                            // the outer catch.
                            try
                            {
                                wynik = _zapisPlatnosci.UstawPlatnoscPrzelewem(transakcja.IdDokumentukWstepnego);
                            }
                            catch (Exception e)
                            {
                                Loger.Instance.ZalogujBlad(e);
                                wynik = false;
                                blad = e.Message;
                                // The inner exception text is appended; with no inner exception
                                // this leaves a trailing space, so the message "X" becomes "X ".
                                blad = blad + " " + e.InnerException?.Message;
                            }
                        });
                        // The apartment state must be set before Start; setting it on a started
                        // thread throws.
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.Start();
                        // Join blocks until the service call finishes, so Wykonaj stays
                        // synchronous and returns only after the payment was attempted.
                        thread.Join();
                        if (wynik)
                        {
                            return new StanOperacji(true, "Ustawiono płatność przelewem");
                        }
                        else
                        {
                            return new StanOperacji(false, "Nie udało się ustawić płatności przelewem");
                        }
                    }
                    catch (Exception e)
                    {
                        // Reached by failures in creating, configuring or starting the thread, not
                        // by errors inside the service call, which the lambda already handles.
                        Loger.Instance.ZalogujBlad("błąd ustawienia płatności jako kredyt", e);
                        return new StanOperacji(false, $"błąd ustawienia płatności jako kredyt: {e.Message}");
                    }

                }
                else if (_ustawienia.JakoKredyt)
                {
                    // When several mappings share the supplier id, the first one wins; a null
                    // JakoKredytMapowania makes FirstOrDefault throw ArgumentNullException, which
                    // is outside the try and reaches the caller.
                    MapowanieDostawcyNaPozycjeKredytu mapowanie = _ustawienia.JakoKredytMapowania.FirstOrDefault(x => x.Dostawca.Id == transakcja.IdDostawcy);
                    if (mapowanie != null)
                    {
                        try
                        {
                            bool wynik = false;
                            string blad = string.Empty;
                            Thread thread = new Thread(() =>
                            {
                                try
                                {
                                    wynik = _zapisPlatnosci.UstawPlatnoscKredytem(transakcja.IdDokumentukWstepnego, mapowanie.Pozycja);
                                }
                                catch (Exception e)
                                {
                                    Loger.Instance.ZalogujBlad(e);
                                    wynik = false;
                                    blad = e.Message;
                                    blad = blad + " " + e.InnerException?.Message;
                                }
                            });
                            thread.SetApartmentState(ApartmentState.STA);
                            thread.Start();
                            thread.Join();
                            if (wynik)
                            {
                                // On success the message names the position's ID and Wartosc; for
                                // example, ID 3 with Wartosc "Raty" gives "Ustawiono płatność: 3 -
                                // Raty".
                                return new StanOperacji(true, $"Ustawiono płatność: {mapowanie.Pozycja.ID} - {mapowanie.Pozycja.Wartosc}");
                            }
                            else
                            {
                                // The failure message carries the exception text gathered in blad,
                                // which stays empty when the service returned false without
                                // throwing.
                                return new StanOperacji(false, $"Nie udało się ustawić płatności kredytem {mapowanie.Pozycja.ID} - {mapowanie.Pozycja.Wartosc}: {blad}");
                            }
                        }
                        catch (Exception e)
                        {
                            Loger.Instance.ZalogujBlad("błąd ustawienia płatności jako kredyt", e);
                            return new StanOperacji(false, $"błąd ustawienia płatności jako kredyt: {e.Message}");

                        }
                    }
                    else
                    {
                        // No mapping for the supplier fails without touching the document; the
                        // message names the supplier id and name.
                        return new StanOperacji(false, $"Brak mapowania dla dostawcy: {transakcja.IdDostawcy} - {transakcja.Dostawca}");
                    }
                }
                else if (_ustawienia.JakoKredytPoPlatnosci)
                {
                    // Here the match is on the payment intermediary, not the supplier, compared
                    // with ==; again the first match wins.
                    var mapowanie = _ustawienia.JakoKredytPoPlatnosciMapowania.FirstOrDefault(x => x.Posrednik == transakcja.PosrednikPlatnosci);
                    if (mapowanie == null)
                    {
                        return new StanOperacji(false, $"Brak mapowania dla pośrednika płatności: {transakcja.PosrednikPlatnosci} ({transakcja.IdPosrednikaPlatnosci}) ");
                    }
                    else
                    {
                        try
                        {
                            var wynik = false;
                            string blad = string.Empty;
                            Thread thread = new Thread(() =>
                            {
                                try
                                {
                                    // Same worker-thread pattern as above, with the credit
                                    // position taken from the intermediary mapping.
                                    wynik = _zapisPlatnosci.UstawPlatnoscKredytem(transakcja.IdDokumentukWstepnego, mapowanie.Pozycja);
                                }
                                catch (Exception e)
                                {
                                    Loger.Instance.ZalogujBlad(e);
                                    wynik = false;
                                    blad = e.Message;
                                    blad = blad + " " + e.InnerException?.Message;
                                }
                            });
                            thread.SetApartmentState(ApartmentState.STA);
                            thread.Start();
                            thread.Join();


                            if (wynik)
                            {
                                return new StanOperacji(true, $"Ustawiono płatność: {mapowanie.Pozycja.ID} - {mapowanie.Pozycja.Wartosc} dla {transakcja.PosrednikPlatnosci} ({transakcja.IdPosrednikaPlatnosci})");
                            }
                            else
                            {
                                return new StanOperacji(false, $"Nie udało się ustawić płatności kredytem {mapowanie.Pozycja.ID} - {mapowanie.Pozycja.Wartosc} dla {transakcja.PosrednikPlatnosci} ({transakcja.IdPosrednikaPlatnosci}): {blad}");
                            }

                        }
                        catch (Exception e)
                        {
                            Loger.Instance.ZalogujBlad("błąd ustawienia płatności jako kredyt po pośredniku płatności", e);
                            return new StanOperacji(false, $"błąd ustawienia płatności jako kredyt dla pośrednika {transakcja.PosrednikPlatnosci} ({transakcja.IdPosrednikaPlatnosci}): {e.Message}");

                        }
                    }
                }
                else if (_ustawienia.JakoKarta)
                {
                    try
                    {
                        bool wynik = false;
                        string blad = string.Empty;
                        Thread thread = new Thread(() =>
                        {
                            try
                            {
                                // Card mode needs no mapping: every matching transaction gets the
                                // single configured JakoKartaPozycja.
                                wynik = _zapisPlatnosci.UstawPlatnoscKarta(transakcja.IdDokumentukWstepnego, _ustawienia.JakoKartaPozycja);
                            }
                            catch (Exception e)
                            {
                                Loger.Instance.ZalogujBlad(e);
                                wynik = false;
                                blad = e.Message;
                                blad = blad + " " + e.InnerException?.Message;
                            }
                        });
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.Start();
                        thread.Join();
                        if (wynik)
                        {
                            return new StanOperacji(true, $"Ustawiono płatność: {_ustawienia.JakoKartaPozycja.ID} - {_ustawienia.JakoKartaPozycja.Wartosc}");
                        }
                        else
                        {
                            return new StanOperacji(false, $"Nie udało się ustawić płatności kartą {_ustawienia.JakoKartaPozycja.ID} - {_ustawienia.JakoKartaPozycja.Wartosc}: {blad}");
                        }

                    }
                    catch (Exception e)
                    {
                        Loger.Instance.ZalogujBlad("błąd ustawienia płatności jako karta", e);
                        return new StanOperacji(false, $"błąd ustawienia płatności karta kredyt: {e.Message}");
                    }
                }
                else if (_ustawienia.JakoKredytKupiecki)
                {
                    try
                    {

                        bool wynik = false;
                        string blad = string.Empty;
                        Thread thread = new Thread(() =>
                        {
                            try
                            {
                                // Merchant credit passes the configured term
                                // JakoKredytKupieckiTermin in place of a position.
                                wynik = _zapisPlatnosci.UstawPlatnoscKredytemKupieckim(transakcja.IdDokumentukWstepnego, _ustawienia.JakoKredytKupieckiTermin);
                            }
                            catch (Exception e)
                            {
                                Loger.Instance.ZalogujBlad(e);
                                wynik = false;
                                blad = e.Message;
                                blad = blad + " " + e.InnerException?.Message;
                            }
                        });
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.Start();
                        thread.Join();
                        if (wynik)
                        {
                            return new StanOperacji(true, $"Ustawiono płatność kredytem kupieckim z terminem: {_ustawienia.JakoKredytKupieckiTermin}");
                        }
                        else
                        {
                            return new StanOperacji(false, $"Nie ustawiono płatności kredytem kupieckim z terminem: {_ustawienia.JakoKredytKupieckiTermin}: {blad}");
                        }

                    }
                    catch (Exception e)
                    {
                        Loger.Instance.ZalogujBlad($"błąd ustawienia płatności jako kredyt kupiecki z terminem {_ustawienia.JakoKredytKupieckiTermin}", e);
                        // The returned message omits e.Message; the exception detail is only in
                        // the log.
                        return new StanOperacji(false, $"błąd ustawienia płatności jako kredyt kupiecki z terminem {_ustawienia.JakoKredytKupieckiTermin}");
                    }
                }
                else
                {
                    // A matching payment form with no mode flag set is reported as a failure.
                    return new StanOperacji(false, "Brak wybranej formy płatności w ustawieniach");
                }
            }
            else
            {
                return new StanOperacji(true, $"Inny typ transakcji: {transakcja.FormaPlatnosci}");
            }


        }

      

    }
}
