/*
 * Selects letters from the shipment history dated from LiczbaDni days before today onward, keeps
 * those with a known, non-final status, and asks AktualizacjaStatusow to refresh each one. The
 * constructor casts the generic settings to this task's settings type. Wykonaj filters the letters
 * and builds the updater once per run. The private helper then calls the updater and logs what
 * happened. A failure on one letter is logged and counted, and the loop carries on with the next
 * letter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.HISTORIA.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.View.PRZEWOZNIK.STATUSY;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    /// <summary>
    /// Zadanie aktualizacji statusów logistycznych listów z zapisanych w pliku historii
    /// </summary>
    public class AktualizacjaStatusowLogistycznych : IWykonanieZadania
    {
        /// <summary>
        /// Set once in the constructor from the cast settings, and never null after construction
        /// succeeds.
        /// </summary>
        private readonly AktualizacjaStatusowLogistycznychUstawienia _ustawienia;
        /// <summary>
        /// Refers to the same object as _historiaNadan, held here through its IHistoriaStatusow
        /// interface.
        /// </summary>
        private readonly IHistoriaStatusow _historiaStatusow;
        private readonly Historia _historiaNadan;        
        private readonly BazaDanychPP _bazaDanychPp;
        private AktualizacjaStatusow _aktualizacja;

        /// <summary>
        /// Tworzy obiekt aktualizacji statusów
        /// </summary>
        /// <param name="ustawienia"></param>
        /// <param name="historiaNadan"></param>
        /// <param name="bazaDanychPp"></param>
        public AktualizacjaStatusowLogistycznych(UstawienieZadaniaBase ustawienia, Historia historiaNadan, BazaDanychPP bazaDanychPp)
        {
            if (ustawienia == null)
            {
                throw new ArgumentNullException(nameof(ustawienia));
            }

            _historiaNadan = historiaNadan;
            _bazaDanychPp = bazaDanychPp;
            _historiaStatusow = historiaNadan;
            // The `as` cast yields null when the settings belong to another task kind, which leads
            // to the exception just below.
            _ustawienia = ustawienia as AktualizacjaStatusowLogistycznychUstawienia;

            if (_ustawienia == null)
            {
                // The message includes the settings' RodzajZadania and Guid, so the mismatched
                // settings object can be identified in the log.
                throw new InvalidOperationException($"Nie zrzutowano ustawień {ustawienia.RodzajZadania} {ustawienia.Guid}");
            }
        }

        /// <summary>
        /// Wykonuje operację - aktualizacja statusów
        /// </summary>
        /// <param name="guidWykonania"></param>
        /// <returns></returns>
        public WynikZadania Wykonaj(string guidWykonania)
        {
            int wykonano = 0;
            int bledow = 0;

            // DateTime.Today has no time part, so with LiczbaDni = 7 the range starts at midnight
            // seven days ago. A negative LiczbaDni would move the start into the future.
            DateTime dataPoczatkowa = DateTime.Today.AddDays(-1 * _ustawienia.LiczbaDni);
            // DateTime.MaxValue leaves the range without an upper bound.
            var wszystkieListy = _historiaNadan.GetDaneListow(string.Empty, string.Empty, true, true, true, true, true, true, true, true, true, dataPoczatkowa, DateTime.MaxValue, string.Empty, default(RodzajWyszukiwanejDaty));

            Loger.Instance.ZalogujInformacje($"{guidWykonania}: Pobrano {wszystkieListy.Count} listów");

            // An empty history is reported as success, not as an error.
            if (!wszystkieListy.Any())
            {
                return WynikZadania.Sukces("Brak listów do aktualizacji");
            }

            // Letters with a null Status are dropped here, which also keeps the
            // Status.SymbolStatusu reads further down from failing.
            List<DaneListuDoWyswietlenia> listyBezStatusuKonczacego = wszystkieListy.Where(x => x.Status != null && !x.Status.CzyKonczacy).ToList();

            Loger.Instance.ZalogujInformacje($"{guidWykonania}: Znaleziono {listyBezStatusuKonczacego.Count} listów bez statusu kkończącego");

            if (!listyBezStatusuKonczacego.Any())
            {
                return WynikZadania.Sukces("Brak listów do aktualizacji");
            }

            // The updater is built only after both early returns and is reused for every letter in
            // this run. AktualizujStatus depends on it being set.
            _aktualizacja = new AktualizacjaStatusow(_historiaNadan, _historiaNadan, _bazaDanychPp);

            for (int i = 0; i < listyBezStatusuKonczacego.Count; i++)
            {
                DaneListuDoWyswietlenia przesylkaDoAktualizacji = listyBezStatusuKonczacego[i];
                Loger.Instance.ZalogujInformacje($"{guidWykonania}: Aktualizacja {i} - {przesylkaDoAktualizacji.NumerListu} ze statusem {przesylkaDoAktualizacji.Status.SymbolStatusu}");
                // A failure is caught per letter, so one bad letter does not stop the rest.
                try
                {
                    if (AktualizujStatus(przesylkaDoAktualizacji, guidWykonania))
                    {
                        wykonano++;
                    }
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad(guidWykonania, ex);
                    bledow++;
                }
            }

            // Success needs no errors and at least one update. For example, 5 letters with no
            // errors but none updated give Blad "Zaktualizowanych 0, błędów 0 z 5".
            if (bledow == 0 && wykonano > 0)
            {
                return WynikZadania.Sukces($"Zaktualizowano {wykonano} z {listyBezStatusuKonczacego.Count} przesyłek");
            }
            else
            {
                return WynikZadania.Blad($"Zaktualizowanych {wykonano}, błędów {bledow} z {listyBezStatusuKonczacego.Count} przesyłek");
            }
        }
        
        /// <summary>
        /// Returns the updater's answer unchanged. The status it logs is read from the same object
        /// after the call.
        /// </summary>
        private bool AktualizujStatus(DaneListuDoWyswietlenia przesylkaDoAktualizacji, string guidWykonania)
        {
            var czyAktualizowano = _aktualizacja.AktualizujStatusPrzesylki(przesylkaDoAktualizacji);
            if (czyAktualizowano)
            {
                Loger.Instance.ZalogujInformacje($"{guidWykonania}: Przesyłka {przesylkaDoAktualizacji.NumerListu} zaktualizowano status: {przesylkaDoAktualizacji.Status.SymbolStatusu}");
                return true;
            }
            Loger.Instance.ZalogujInformacje($"{guidWykonania}: Status przesyłki {przesylkaDoAktualizacji.NumerListu} nie zaktualizowany");
            return false;
        }
    }
}
