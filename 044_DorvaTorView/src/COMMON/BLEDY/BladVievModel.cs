/*
 * Holds the text shown in an error window and the commands behind its two buttons. A constructor
 * reads the exception through OdczytywanieWyjatkuService into Wiadomosc (messages) and Informacje
 * (extra details). The copy command joins both texts for the clipboard, and the close command
 * closes every open application window whose DataContext is this instance. Setting either text
 * raises change notifications for that property and for ZapiszDoSchowka.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Utils;

namespace DorvaTor.View.COMMON.BLEDY
{
    /// <summary>
    /// View modele do wyświetlania rozwiniętego komunikatu o wyjątku
    /// </summary>
    public class BladVievModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The extra message comes first and the exception messages follow on a new line. C#
        /// concatenation treats a null komunikatDodatkowy as empty, so Wiadomosc then starts with
        /// the line break.
        /// </summary>
        public BladVievModel(System.Exception ex, string komunikatDodatkowy)
        {
            var odczytajWyjatek = new OdczytywanieWyjatkuService();
            Wiadomosc = komunikatDodatkowy;
            Wiadomosc = (Wiadomosc + System.Environment.NewLine + odczytajWyjatek.GetWiadomosci(ex));
            // Informacje stays null when there is no exception to read details from.
            if (ex != null)
            {
                Informacje = (odczytajWyjatek.GetInformacje(ex));
            }
        }

        public BladVievModel(System.Exception ex)
        {
            var odczytajWyjatek = new OdczytywanieWyjatkuService();
            if (ex != null)
            {
                Wiadomosc = odczytajWyjatek.GetWiadomosci(ex);
                Informacje = odczytajWyjatek.GetInformacje(ex);
            }
            else
                Wiadomosc = "Wystąpił nieoczekiwany wyjątek - brak dalszych informacji";
        }

        /// <summary>
        /// Wiadomość w oknie - zaczyna się od podstawowego komunikatu z wyjątku
        /// </summary>
        public string Wiadomosc
        {
            get => _wiadomosc;
            set
            {
                // Ordinal comparison skips identical text, so bindings are notified only on a real
                // change.
                if (string.Equals(_wiadomosc, value, System.StringComparison.Ordinal))
                    return;
                _wiadomosc = value;
                // ZapiszDoSchowka is announced too, so a bound button re-reads the getter and gets
                // a new command instance.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszDoSchowka)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wiadomosc)));
            }
        }

        /// <summary>
        /// Dodatkowe wiadomości - z exception.Data
        /// </summary>
        public string Informacje
        {
            get => _informacje;
            set
            {
                if (string.Equals(_informacje, value, System.StringComparison.Ordinal))
                    return;
                _informacje = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszDoSchowka)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Informacje)));
            }
        }

        public ICommand ZapiszDoSchowka
        {
            // Each read creates a new RelayCommand, and the command can always run.
            get { return new RelayCommand(ZapiszDoSchowkaExecute, CanZapiszDoSchowkaExecute); }
        }

        bool CanZapiszDoSchowkaExecute()
        {
            return true;
        }

        void ZapiszDoSchowkaExecute()
        {
            // Concatenation treats a null Informacje as empty, so the clipboard then holds
            // Wiadomosc followed by a bare line break.
            Schowek.Zapisz(Wiadomosc + System.Environment.NewLine + Informacje);
        }

        public ICommand ZamknijOkno
        {
            get { return new RelayCommand(ZamknijOknoExecute, CanZamknijOknoExecute); }
        }

        bool CanZamknijOknoExecute()
        {
            return true;
        }

        void ZamknijOknoExecute()
        {
            // Windows are matched by their DataContext reference, so the model needs no window
            // reference; two windows sharing this model would both close.
            WindowCollection col = Application.Current.Windows;
            for (int i = 0; i < col.Count;i++)
            {
                if (ReferenceEquals(col[i].DataContext, this))
                {
                    col[i].Close();
                }
            }
        }



        #region INotifyPropertyChanged

        /// <summary>
        /// Keeps the event's backing field, and with it the subscribers, out of serialization.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        private string _wiadomosc;
        private string _informacje;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot turn it into null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
}
