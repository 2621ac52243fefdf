/*
 * Cancels a label's shipment through IAnulujList, turns the outcome into a
 * ParametryWyjscioweAnulowania, and writes it back by running one of two configured transaction
 * sets, with the result's placeholders filled in. A carrier failure does not throw: AnulujDorvaTor
 * turns it into a negative result, so follow-up transactions run either way. Only a failing write
 * is rethrown, after logging with both objects serialized as XML. Call WczytajUstawienia before
 * Anuluj, or the default settings object is used.
 */
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.ANULOWANIE;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.Model.Etykietator.ANULOWANIE
{
    public class AnulowanieListuZEtykiety : IAnulowanieListuZEtykiety
    {
        private readonly IAnulujList _anulowanie;
        private readonly IZapisTransakcjiDoZrodla _transakcje;
        private readonly PrzeksztalcenieKwerendy _przeksztalcenie;
        /// <summary>
        /// Holds a default instance until WczytajUstawienia replaces it; Anuluj reads
        /// AnulujPrzesylki and both transaction sets from it on each call.
        /// </summary>
        private UstawieniaAnulowaniaListow _ustawienia = new UstawieniaAnulowaniaListow();

        public AnulowanieListuZEtykiety(IAnulujList anulowanie, IZapisTransakcjiDoZrodla transakcje, IZrodloEtykietatoraEscape escape)
        {
            _anulowanie = anulowanie ?? throw new ArgumentNullException(nameof(anulowanie));
            _transakcje = transakcje ?? throw new ArgumentNullException(nameof(transakcje));
            // The escape source is not null-checked here; it goes straight to the query filler.
            _przeksztalcenie = new PrzeksztalcenieKwerendy(escape);
        }

        public void WczytajUstawienia(UstawieniaAnulowaniaListow ustawienia)
        {
            _ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
        }

        public ParametryWyjscioweAnulowania Anuluj(IPretendentOperacjiAnulowania pretendent)
        {
            // MAME WYŁĄCZONE ANULOWANIE
            if (_ustawienia.AnulujPrzesylki == false)
            {
                // The settings check comes before the argument checks, so with cancelling disabled
                // even a null pretendent gets this exception.
                throw new Exception("Anulowanie listów jest wyłączone.");
            }

            if (pretendent == null)
            {
                throw new ArgumentNullException(nameof(pretendent));
            }

            // MAMY CHOCIAŻ JAKAŚ CZĘŚĆ IDENTYFIKATORA?
            if (pretendent.IdListu <= 0)
            {
                throw new ArgumentException("Brak identyfikatora listu");
            }

            // WYPEŁNIJ PARAMETRY WYJŚCIOWE - ODEBRANIA PRZESYŁKI
            ParametryWyjscioweAnulowania parametry = AnulujDorvaTor(pretendent);

            // SKROC WIADOMOŚĆ
            parametry.Wiadomosc = StringUtilsStd.PrzytnijZInformacja(parametry.Wiadomosc, 1000);

            // PRZYGOTUJ TRANSAKCJE DO WYKONANIA
            var transakcje = parametry.Stan ? _przeksztalcenie.Uzupelnij(_ustawienia.TransakcjePoAnulowaniu, parametry.GetSlownik()) : _przeksztalcenie.Uzupelnij(_ustawienia.TransakcjePoBledzie, parametry.GetSlownik());

            // WYKONAJ TRANSAKCJE ZAPISU WIADOMOSCI
            try
            {
                // Stan picks the set: true runs TransakcjePoAnulowaniu, false runs
                // TransakcjePoBledzie, each filled from GetSlownik after the message was cut to
                // 1000.
                _transakcje.Wykonaj(transakcje);
            }
            catch (Exception ex)
            {
                var bl = new ModelSTD.WYJATKI.KomunikatZOpisemException("Podczas zapisu wyniku anulowania wystąpił błąd: " + ex.Message, ex);
                bl.DodajDodatkoweInformacje(SerializacjaXml.SerializeObjectToString(pretendent), "PRETENDENT");
                bl.DodajDodatkoweInformacje(SerializacjaXml.SerializeObjectToString(parametry), "PARAMETRY WYJŚCIOWE");

                // ZALOGUJ I PRZEKAŻ DO PEŁNEJ FUNKCJI
                Loger.Instance.ZalogujBlad(bl);
                // A write failure is thrown even when the carrier cancel already succeeded.
                throw bl;
            }

            return parametry;
        }

        private ParametryWyjscioweAnulowania AnulujDorvaTor(IPretendentOperacjiAnulowania pretendent)
        {
            try
            {
                _anulowanie.Anuluj(pretendent.IdListu, 0);
                return ParametryWyjscioweAnulowania.Pozytywne(pretendent);
            }
            catch (Exception ex)
            {
                // Any exception is logged and folded into a Stan = false result carrying
                // ex.Message, so Anuluj goes on to the error transactions.
                Loger.Instance.ZalogujBlad($"Przy anulowaniu listu {pretendent.IdListu}, dla rekordu {pretendent.Numer}, w PP wystąpił błąd {ex.Message}", ex);
                return ParametryWyjscioweAnulowania.Blad(pretendent, ex.Message);
            }
        }
    }
}
