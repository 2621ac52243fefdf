/*
 * Builds a comment and sets a configured flag on a Subiekt GT document through the Sfera service,
 * as an action run after a warehouse status. Wykonaj parses the source id, loads the document, and
 * assembles the comment from the settings and the shared operation context. It then calls the flag
 * change directly when started from a computer, or on a dedicated STA thread when started from a
 * collector, blocking until that thread ends. No flag with a positive Id in the settings means
 * false is returned before anything is loaded.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;
using DorvaTor.SUBIEKT_GT.SFERA;
using System;
using System.Globalization;
using System.Threading;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{

    public class AkcjaZmianyFlagiDokumentuSubiektGt : AkcjaSubiektGtPoStatusieMagazynowymBase
    {

        private readonly SubiektGTService _subiekt;
        private readonly SferaGtService _sfera;
        private readonly UstawieniaAkcjiZmianyFlagiSubiektGt _ustawienia;
        private readonly IKontekstOperacjiMagazynowejDoAkcji _kontekst;

        public AkcjaZmianyFlagiDokumentuSubiektGt(SubiektGTService subiekt, UstawieniaAkcjiZmianyFlagiSubiektGt ustawienia, SferaGtService sfera, IKontekstOperacjiMagazynowejDoAkcji kontekst)
        {
            _subiekt = subiekt;
            _ustawienia = ustawienia;
            _sfera = sfera;
            _kontekst = kontekst;
        }


        /// <summary>
        /// Wykonuje akcję uruchamianą po statusie magazynowym
        /// </summary>
        /// <param name="dokument"></param>
        public override bool Wykonaj(DaneZrodla dokument, UrzadzenieUruchamiajace uruchamianeZ)
        {
            // A null flag or an Id of zero or less counts as not configured, so the method exits
            // before the document id is parsed or the document is read.
            if (_ustawienia.FlagaDocelowa == null || _ustawienia.FlagaDocelowa.Id <= 0)
            {
                return false;
            }

            // long.Parse throws on a non-numeric or empty id; nothing here catches it, so it
            // reaches the caller.
            long dokId = long.Parse(dokument.Id);

            InfoODokumencieSubiektGt dok = _subiekt.PobierzDaneDokumentu(dokId);

            bool wynik = false;

            string komentarz = PrzygotujKkomentarz(dok, _ustawienia, _kontekst);

            // Any UrzadzenieUruchamiajace value other than these two matches no case, leaving
            // wynik false and the flag unchanged.
            switch (uruchamianeZ)
            {
                case UrzadzenieUruchamiajace.Komputer:

                    wynik = _sfera.ZmienFlage(dok.Id, dok.IdMagazynu, _ustawienia.FlagaDocelowa.Nazwa, komentarz);

                    break;

                case UrzadzenieUruchamiajace.Kolektor:

                    // The collector path waits on the calling thread until the STA worker
                    // finishes, and rethrows any exception it raised.
                    wynik = UruchomWatekSta(dok, komentarz);

                    break;
            }

            return wynik;
        }

        /// <summary>
        /// Lines are added in a fixed order: date and time, then the user, then one line per
        /// incomplete item, joined with Environment.NewLine.
        /// </summary>
        private string PrzygotujKkomentarz(InfoODokumencieSubiektGt dok,
            UstawieniaAkcjiZmianyFlagiSubiektGt ustawienia,
            IKontekstOperacjiMagazynowejDoAkcji kontekst)
        {
            System.Collections.Generic.List<string> wiersze = new System.Collections.Generic.List<string>();

            //dodaj date i czas do komentarza
            if (ustawienia.DodajDateDoKomentarza)
            {
                // Invariant culture gives the same month/day/year text with 24-hour time whatever
                // the machine's regional settings are.
                wiersze.Add(DateTime.Now.ToString(CultureInfo.InvariantCulture));
            }

            //dodaj dane uzytkownika, jeśli znajdują się w kontekście i konfiguracja zezwala
            if (ustawienia.DodajDaneUzytkownika)
            {
                if (kontekst.DaneUzytkownikaModyfikujacego == null)
                {
                    // Without user details, the line still records the modifying user's id in
                    // parentheses.
                    wiersze.Add($"Brak danych ({kontekst.IdUzytkownikaModyfikujacego})");
                }
                else
                {
                    wiersze.Add(kontekst.DaneUzytkownikaModyfikujacego.GetImieINazwisko() ?? "");
                }
            }

            //dodaj informację o brakach jesli dotyczy
            if (ustawienia.DodajInformacjeOBrakach)
            {
                // Only items whose state is not Skompletowano produce a line; fully picked items
                // are left out.
                foreach (var p in _kontekst.PozycjeDokumentowDoZmiany)
                {
                    if (p.Stan != StanKompletacjiPozycji.Skompletowano)
                    {

                        // For Ilosc 2.500 and IloscBrakujaca 1.000, the quantities print as "2.5"
                        // and "1"; Stan prints as the enum member name.
                        string wiersz = $"{p.Symbol} x{OgraniczZera(p.Ilosc)} {p.JednostkaMiary}: {p.Stan} {OgraniczZera(p.IloscBrakujaca)}, {p.Uwagi}";

                        wiersze.Add(wiersz);

                    }
                }
            }

            string polaczone = Laczenie.ZlaczStringi(wiersze, Environment.NewLine);

            return polaczone;
        }

        /// <summary>
        /// decimal keeps its scale in ToString, so 3.000m prints as "3.000"; trimming zeros gives
        /// "3." and then "3". Trimming only runs when a separator is present, so 100 stays "100"
        /// instead of becoming "1".
        /// </summary>
        private string OgraniczZera(decimal pozycjaIlosc)
        {
            string tekst = pozycjaIlosc.ToString();
            if (tekst.IndexOf(',') < 0 && tekst.IndexOf('.') < 0)
            {
                return tekst;
            }
            return tekst.TrimEnd('0').TrimEnd(',').TrimEnd('.');
        }

        /// <summary>
        /// Zmiana flagi w Subiekcie GT wymaga wątku STA, dlatego jest uruchamiana w nowym wątku STA
        /// </summary>
        /// <param name="dokument"></param>
        /// <param name="komentarz"></param>
        private bool UruchomWatekSta(InfoODokumencieSubiektGt dokument, string komentarz)
        {
            // The lambda captures wynik and przechwyconyBlad, so the worker thread's result and
            // exception come back to this thread through these locals.
            bool wynik = false;

            Exception przechwyconyBlad = null;

            ManualResetEvent lGate = new ManualResetEvent(false);

            Thread t = new Thread(() =>
            {
                try
                {
                    wynik = _sfera.ZmienFlage(dokument.Id, dokument.IdMagazynu, _ustawienia.FlagaDocelowa.Nazwa, komentarz);
                }
                catch (Exception ex)
                {
                    przechwyconyBlad = ex;
                }

                // Set runs after the try/catch, so the gate opens on success and on failure alike;
                // otherwise WaitOne would never return.
                lGate.Set();
            });
            // The apartment state must be set before Start; Thread throws if it is changed on a
            // running thread.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();

            lGate.WaitOne();//czeka na zakończenie wątku

            //rzucenie błędem z wątku - w taki sposób, aby zachować oryginalny komunikat

            if (przechwyconyBlad != null)
            {
                // The worker's exception keeps its type and message when thrown here, but its
                // stack trace starts again at this line.
                throw przechwyconyBlad;
            }

            return wynik;
        }


    }
}
