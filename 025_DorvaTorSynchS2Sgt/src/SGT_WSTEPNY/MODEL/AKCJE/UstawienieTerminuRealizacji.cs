/*
 * Shifts a transaction's realization date by a configured number of days and writes the result to
 * the transaction's document through an injected updater. The outcome comes back as a success or
 * failure state with a message. The settings class holds the day count and a Guid and raises
 * PropertyChanged only on real changes. The action keeps a reference to the settings object, so a
 * change made to it after construction is used on the next Wykonaj call.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    [Serializable]
    public class UstawienieTerminuRealizacjUstawienia : IUstawienieSynchronizacji, INotifyPropertyChanged
    {
        public UstawienieTerminuRealizacjUstawienia()
        {

        }

        private string _guid;
        public string Guid
        {
            get => _guid;
            set
            {
                if (string.Equals(_guid, value, StringComparison.Ordinal))
                    return;
                _guid = value;
                OnPropertyChanged(PropertyChangedArgs.Guid);
            }
        }

        /// <summary>
        /// The day offset: zero leaves the date as it is, and a negative value moves it earlier.
        /// </summary>
        private int _liczbaDodatkowychDni;
        public int LiczbaDodatkowychDni
        {
            get => _liczbaDodatkowychDni;
            set
            {
                if (_liczbaDodatkowychDni == value)
                    return;
                _liczbaDodatkowychDni = value;
                OnPropertyChanged(PropertyChangedArgs.LiczbaDodatkowychDni);
            }
        }

        [field: NonSerialized] // because of binary serialization
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }

    public class UstawienieTerminuRealizacji : IAkcjaSynchronizacji
    {
        private readonly UstawienieTerminuRealizacjUstawienia _ustawienia;
        private readonly ISubiektGtAktualizacjaTerminuRealizacji _zmianaTerminuRealizacji;

        public UstawienieTerminuRealizacji(UstawienieTerminuRealizacjUstawienia ustawienia, ISubiektGtAktualizacjaTerminuRealizacji zmianaTerminuRealizacji)
        {
            _ustawienia = ustawienia;
            _zmianaTerminuRealizacji = zmianaTerminuRealizacji;
        }
        public StanOperacji Wykonaj(TransakcjaSello transakcja)
        {
            try
            {
                var termin = transakcja.TerminRealizacji;
                // For example, a date of 10 March with LiczbaDodatkowychDni = 3 gives 13 March.
                // With 0 the date is passed on unchanged and AddDays is not called.
                if (_ustawienia.LiczbaDodatkowychDni != 0)
                {
                    termin = termin.AddDays(_ustawienia.LiczbaDodatkowychDni);
                }

                // Success in the returned state follows only the boolean from the updater. Both
                // messages carry the same date and the document id and number.
                var stan = _zmianaTerminuRealizacji.AktualizujTerminRealizacji(transakcja.IdDokumentukWstepnego, termin);
                return stan
                    ? new StanOperacji(true, $"Ustawiono termin realizacji {termin.ToShortDateString()} w dokumencie: {transakcja.IdDokumentukWstepnego} - {transakcja.NumerDokumentuWstepnego}")
                    : new StanOperacji(false, $"Nie ustawiono terminu realizacji {termin.ToShortDateString()} w dokumencie: {transakcja.IdDokumentukWstepnego} - {transakcja.NumerDokumentuWstepnego}");
            }
            catch (Exception e)
            {
                // An exception from the update, or from AddDays when the shifted date falls
                // outside the range DateTime can represent, is logged with the document id and
                // number and returned as a failed state carrying the exception message.
                Loger.Instance.ZalogujBlad($"Błąd zapisuterminu realizacjido dokumentu: {transakcja.IdDokumentukWstepnego} {transakcja.NumerDokumentuWstepnego}", e);
                return new StanOperacji(false, $"Błąd: {e.Message}");
            }
        }
    }
}
