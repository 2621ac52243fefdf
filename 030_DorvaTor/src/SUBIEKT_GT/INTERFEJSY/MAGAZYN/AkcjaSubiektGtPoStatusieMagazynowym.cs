/*
 * Holds the actions that run on a Subiekt GT document after its warehouse status changes, plus a
 * points calculator. The factory picks an action by the setting's Typ, casts the setting to that
 * action's settings class and hands it the service it needs. Each action's Wykonaj turns the
 * document Id into a long and returns whether it did its work. The print action prints directly
 * for Kolektor, or on a separate STA thread that the caller waits on for Komputer.
 * PunktacjaSubiektGt adds up points from a flag table and a due-date table.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.SFERA;
using System;
using System.Linq;
using System.Threading;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN
{
    /// <summary>
    /// Klasa do implementacji podklas, mających wykonywać konkretne operacje na programie Subiekt GT, po zmianie statusu magazynowego.
    /// </summary>
    [Serializable]
    public abstract class AkcjaSubiektGtPoStatusieMagazynowymBase
    {
        #region base
        /// <summary>
        /// Wywoływane po ustawieniu statusu magazynowego dokumentów.
        /// </summary>
        /// <param name="dokument">Obiekt do operacji.</param>
        public abstract bool Wykonaj(DaneZrodla dokument, UrzadzenieUruchamiajace uruchamianeZ);

        #endregion

        #region properties

        /// <summary>
        /// Typ akcji.
        /// </summary>
        public TypAkcjiSubiektGtPoStatusieMagazynowym Typ
        {
            get;
            set;
        }


        #endregion

    }

    class AkcjaSubiektGtPoStatusieMagazynowymFactory
    {
        /// <summary>
        /// Only the flag action gets the kontekst and both services; the print action gets only
        /// sfera. If a setting's Typ does not match its actual class, the cast throws
        /// InvalidCastException.
        /// </summary>
        public static AkcjaSubiektGtPoStatusieMagazynowymBase Get(UstawienieAkcjiPoStatusieMagazynowymBase ustawienie, SubiektGTService subiekt, SferaGtService sfera, IKontekstOperacjiMagazynowejDoAkcji kontekst)
        {
            if (ustawienie.Typ == TypAkcjiSubiektGtPoStatusieMagazynowym.ZmianaKategoriiDokumentu)
            {
                return new AkcjaZmianyKategoriiDokumentuSubiektGt(subiekt, (UstawieniaAkcjiZmianyKategoriiSubiektGt)ustawienie);
            }
            if (ustawienie.Typ == TypAkcjiSubiektGtPoStatusieMagazynowym.ZmianaFlagiDokumentu)
            {
                return new MODEL.MAGAZYN.AkcjaZmianyFlagiDokumentuSubiektGt(subiekt, (MODEL.MAGAZYN.UstawieniaAkcjiZmianyFlagiSubiektGt)ustawienie, sfera, kontekst);
            }
            if (ustawienie.Typ == TypAkcjiSubiektGtPoStatusieMagazynowym.WydrukDokumentu)
            {
                return new AkcjaWydrukuDokumentuSubiektGt(sfera, (UstawieniaAkcjiWydrukuDokumentuSubiektGt)ustawienie);
            }

            // Any Typ without a branch above ends here instead of returning null.
            throw new NotImplementedException(String.Format("Brak fabryki dla akcji typu: {0}", ustawienie.Typ));
        }
    }

    /// <summary>
    /// Akcja, polegająca na wykonaniu wydruku, po zmianie statusu magazynowego.
    /// </summary>
    public class AkcjaWydrukuDokumentuSubiektGt : AkcjaSubiektGtPoStatusieMagazynowymBase
    {
        ISferaGtWydrukDokumentu _sfera;
        UstawieniaAkcjiWydrukuDokumentuSubiektGt _ustawienia;

        public AkcjaWydrukuDokumentuSubiektGt(ISferaGtWydrukDokumentu sfera, UstawieniaAkcjiWydrukuDokumentuSubiektGt ustawienia)
        {
            _sfera = sfera;
            _ustawienia = ustawienia;
        }

        public override bool Wykonaj(DaneZrodla dokument, UrzadzenieUruchamiajace uruchamianeZ)
        {
            // With this setting off, nothing is printed and the result is false, whatever the
            // device.
            if (_ustawienia.DrukujDokumentPrzetwarzanyWNowejInstancji)
            {
                // long.Parse throws if the Id is not a whole number within the long range.
                long nr_dokumentu = long.Parse(dokument.Id);
                bool czy_wykonano_wydruk = false;
                switch (uruchamianeZ)
                {
                    //na razie mamy tylko wersję nowej instancji subiekta, gdy uruchomione przez masoverkę
                    //gdy uruchomione przez subiekta, trzeba robić zupełnie inny mechanizm- musi to oddyłamać wątek
                    case UrzadzenieUruchamiajace.Kolektor:
                        // This runs on the caller's thread, so the print counts as done unless the
                        // call throws.
                        _sfera.UruchomWydrukDokumentuWNowejInstancji(nr_dokumentu, false);
                        czy_wykonano_wydruk = true;
                        break;
                    case UrzadzenieUruchamiajace.Komputer:
                        czy_wykonano_wydruk = UruchomWatekSta(nr_dokumentu);
                        break;
                    // Any other device value prints nothing and returns false.
                    default:
                        break;
                }
                return czy_wykonano_wydruk;
            }
            return false;
        }

        /// <summary>
        /// Runs the print on a new single-threaded apartment thread and blocks the caller until
        /// that thread signals. An exception caught on the worker is rethrown here on the calling
        /// thread, so Wykonaj sees a failure as an exception and not as false.
        /// </summary>
        private bool UruchomWatekSta(long idDokumentu)
        {
            var wynik = false;
            Exception przechwyconyBlad = null;
            var lGate = new ManualResetEvent(false);
            var lThread = new Thread(() =>
            {
                try
                {
                    _sfera.UruchomWydrukDokumentuWNowejInstancji(idDokumentu, false);
                    wynik = true;
                }
                catch (Exception ex)
                {
                    przechwyconyBlad = ex;
                }
                // This is placed after the try/catch so the gate is released whether the print
                // succeeds or fails. Otherwise WaitOne below would block forever.
                lGate.Set();
            });
            // The apartment state has to be set before Start; it cannot be changed once the thread
            // is running.
            lThread.SetApartmentState(ApartmentState.STA);
            lThread.Start();
            // wynik and przechwyconyBlad are read only after the worker has set the gate, so the
            // worker's writes to them are complete.
            lGate.WaitOne();
            if (przechwyconyBlad != null) throw przechwyconyBlad;
            return wynik;
        }
    }

    /// <summary>
    /// Akcja, polegająca na zmianie kategorii dokumentu w programie Subiekt GT, po zmianie statusu magazynowego.
    /// </summary>
    public class AkcjaZmianyKategoriiDokumentuSubiektGt : AkcjaSubiektGtPoStatusieMagazynowymBase
    {
        ISubiektGtAktualizacjaKategorii _subiekt;
        UstawieniaAkcjiZmianyKategoriiSubiektGt _ustawienia;

        /// <summary>
        /// Główny konstruktor klasy.
        /// </summary>
        /// <param name="subiekt">Obiekt komunikacji z programem Subiekt GT.</param>
        public AkcjaZmianyKategoriiDokumentuSubiektGt(ISubiektGtAktualizacjaKategorii subiekt, UstawieniaAkcjiZmianyKategoriiSubiektGt ustawienia) : base()
        {
            _subiekt = subiekt;
            _ustawienia = ustawienia;
        }

        public override bool Wykonaj(DaneZrodla dokument, UrzadzenieUruchamiajace uruchamianeZ)
        {
            // With no target category, or a category Id of zero or less, the document Id is never
            // parsed and the result is false.
            if (_ustawienia.KategoriaDocelowa != null && _ustawienia.KategoriaDocelowa.Id > 0)
            {
                long nr_dokumentu = long.Parse(dokument.Id);
                // The result of AktualizujKategorie is returned unchanged.
                return _subiekt.AktualizujKategorie(nr_dokumentu, _ustawienia.KategoriaDocelowa.Id);
            }
            return false;
        }

    }

    public class PunktacjaSubiektGt
    {
        UstawieniaPunktacjiSubiektGt _ustawienia;

        public PunktacjaSubiektGt(UstawieniaPunktacjiSubiektGt ustawienia)
        {
            _ustawienia = ustawienia;
        }

        /// <summary>
        /// Adds two independent parts, each of which is skipped when its switch is off or no table
        /// row matches, so the result can be 0.
        /// </summary>
        public int Nalicz(DateTime terminRealizacji, int idFlagi)
        {
            int ilePunktow = 0;
            if (_ustawienia.CzyNaliczanieDlaFlag)
            {
                // If several entries share the flag Id, only the first one counts.
                var punktacjaFlagi = _ustawienia.Flagi.FirstOrDefault(x => x.Flaga.Id == idFlagi);
                if (punktacjaFlagi != null)
                {
                    ilePunktow += punktacjaFlagi.Punkty;
                }
            }

            if (_ustawienia.CzyNaliczanieDlaTerminow)
            {
                DateTime dzis = DateTime.Today;
                // Gives the number of days from today to the due date. For example, a due date
                // three days ahead gives (−3) × −1 = 3, and an overdue date gives a negative
                // number. A due date with a time of day gives a fraction.
                double dniPozostalo = (dzis - terminRealizacji).TotalDays * -1;
                // Both bounds are inclusive and the first matching row wins. A row from 0 to 5
                // matches 3. A fraction such as 5.5 matches neither a 0–5 row nor a 6–10 row.
                var punktacjaTerminuRealizacji = _ustawienia.TerminRealizacji.FirstOrDefault(x => x.DniOd <= dniPozostalo && x.DniDo >= dniPozostalo);
                if (punktacjaTerminuRealizacji != null)
                {
                    ilePunktow += punktacjaTerminuRealizacji.Punkty;
                }
            }

            return ilePunktow;
        }
    }
}
