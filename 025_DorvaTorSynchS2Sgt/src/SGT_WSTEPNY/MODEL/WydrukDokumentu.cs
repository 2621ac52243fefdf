/*
 * Synchronisation action that prints the transaction's preliminary document through the print
 * interface. It runs the print call on a separate STA thread, waits for it, and reports success or
 * failure as a StanOperacji. WydrukDokumentuUstawienia carries only a Guid.
 */
using System;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.SELLO.MODEL;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System.Runtime.CompilerServices;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SELLO;
using DorvaTor.View.COMMON.INTERFEJSY;



using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.SFERA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System.Linq;


namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL
{
    public class WydrukDokumentu : IAkcjaSynchronizacji
    {
        private WydrukDokumentuUstawienia _ustawienia;
        private readonly ISferaGtWydrukDokumentu _wydruk;

        public WydrukDokumentu(WydrukDokumentuUstawienia ustawienia, ISferaGtWydrukDokumentu wydruk)
        {
            _ustawienia = ustawienia;
            _wydruk = wydruk;
        }

        public StanOperacji Wykonaj(TransakcjaSello transakcja)
        {
            try
            {
                bool wynik = false;
                string blad = string.Empty;
                // The lambda writes the captured wynik and blad, and they are read only after
                // Join.
                var thread = new System.Threading.Thread(() =>
                {
                    try
                    {
                        _wydruk.UruchomWydrukDokumentuWNowejInstancji(transakcja.IdDokumentukWstepnego, false);
                        wynik = true;
                    }
                    catch (Exception ex)
                    {
                        Loger.Instance.ZalogujBlad(ex);
                        wynik = false;
                        blad = ex.Message;
                        blad = blad + " " + ex.InnerException?.Message;
                    }
                });
                // The apartment state must be set before Start, so the print call runs on a
                // single-threaded apartment thread.
                thread.SetApartmentState(System.Threading.ApartmentState.STA);
                thread.Start();
                // Join blocks the caller until the print call returns, so Wykonaj stays
                // synchronous.
                thread.Join();

                if (wynik)
                {
                    return new StanOperacji(true, "Zlecono wydruk dokumentu");
                }
                else
                {
                    return new StanOperacji(false, "Nie udało się zleciś wydruku dokumentu");
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad("błąd ustawienia płatności jako kredyt", ex);
                return new StanOperacji(false, "Błąd wydruku dokumentu");
            }
        }
    }


    public class WydrukDokumentuUstawienia : IUstawienieSynchronizacji
    {
        public string Guid { get; set; }
    }
}
