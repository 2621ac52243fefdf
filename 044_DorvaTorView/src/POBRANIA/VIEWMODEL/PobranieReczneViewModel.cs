/*
 * Drives a WPF window for recording a manually entered payment against a list. The list is found
 * either by id at construction or by number through the WyszukiwanieDokumentuDoRozliczenia
 * command. The payments already registered for it are then loaded and summarised as text in
 * InfoOLiscie. The amount can be typed, or filled in by two helper commands: one uses the list's
 * KwotaPobrania, the other the remainder after existing payments. Rozlicz then passes a
 * WplataPobraniaDoZapisu to _historia. ShowRozliczComponents and ShowRozliczButton switch the view
 * between the search state and the entry state.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POBRANIA;
using DorvaTor.Model.POBRANIA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.POBRANIA.VIEWMODEL
{
    /// <summary>
    /// Every setter compares the new value with the stored one and returns early on a match.
    /// Otherwise it raises PropertyChanged with event-args objects taken from
    /// RozliczPobranieEventArgs, including entries named after the commands.
    /// </summary>
    public class PobranieReczneViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Serves list lookups and payment history, and receives new payments. Only the
        /// constructors with parameters assign it; the parameterless one leaves it null.
        /// </summary>
        private IHistoriaRozliczeniaPobran _historia;

        /// <summary>
        /// Read only by UzupejnikKwoteBrakujacaKwotaExecute, to report a sum of payments that is
        /// not below the list amount.
        /// </summary>
        private IMessageBoxService _messageService;

        private int _idListu;

        private string _numerListu;

        private string _referencja;

        private DateTime _dataWplaty;

        private decimal _kwotaWplaty;

        private string _infoOLiscie;

        private bool _showRozliczComponents;

        private bool _showRozliczButton;

        private ProponowanyListDoRozliczenia _mlistDoRozliczenia;

        private ObservableCollection<WplataPobrania> _mwplatyPobran;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Leaves every field at its default: ShowRozliczButton is false, DataWplaty is
        /// DateTime.MinValue and no history object is set.
        /// </summary>
        public PobranieReczneViewModel()
        {
        }

        /// <summary>
        /// Starts in the search state: the button is visible, the entry components are hidden and
        /// the payment date is today.
        /// </summary>
        public PobranieReczneViewModel(IHistoriaRozliczeniaPobran historia, IMessageBoxService messageService)
        {
            this.ShowRozliczComponents = false;
            this.ShowRozliczButton = true;

            this._historia = historia;
            this._messageService = messageService;

            this.DataWplaty = DateTime.Today;
        }

        /// <summary>
        /// Same starting state as the two-argument constructor, but it looks the list up by id at
        /// once instead of waiting for a search by number.
        /// </summary>
        public PobranieReczneViewModel(IHistoriaRozliczeniaPobran historia, long idListu, IMessageBoxService messageService)
        {
            this.ShowRozliczComponents = false;
            this.ShowRozliczButton = true;

            this._historia = historia;
            this._messageService = messageService;

            this.DataWplaty = DateTime.Today;
            // ListDoRozliczenia must be set before WyszukajWplaty runs, because the fill-in
            // commands read it once the entry components are shown.
            this.ListDoRozliczenia = this._historia.PobierzListDoRozliczenia(idListu);

            if (this.ListDoRozliczenia is not null)
            {
                this.IdListu = this.ListDoRozliczenia.IdListu;
                this.NumerListu = this.ListDoRozliczenia.NumerListu;
                this.WyszukajWplaty(this.ListDoRozliczenia);
            }
            else
            {
                // When the id is unknown the view stays in the search state, and only this
                // message, containing the id, is shown.
                this.InfoOLiscie = "W systemie nie ma listu o podanym identyfikatorze " + idListu;
            }
        }

        #endregion Constructors

        #region Properties

        public int IdListu
        {
            get
            {
                return this._idListu;
            }

            set
            {
                // Returning on an equal value stops repeated notifications when a binding writes
                // back the value it just read.
                if (this._idListu == value)
                {
                    return;
                }

                this._idListu = value;

                this.OnPropertyChanged(RozliczPobranieEventArgs.Rozlicz);
                this.OnPropertyChanged(RozliczPobranieEventArgs.IdListu);
            }
        }

        public string NumerListu
        {
            get
            {
                return this._numerListu;
            }

            set
            {
                // Ordinal comparison treats two nulls as equal, and it is case-sensitive, so "ab"
                // replacing "AB" counts as a change.
                if (string.Equals(this._numerListu, value, StringComparison.Ordinal) == true)
                {
                    return;
                }

                this._numerListu = value;

                this.OnPropertyChanged(RozliczPobranieEventArgs.WyszukiwanieDokumentuDoRozliczenia);
                this.OnPropertyChanged(RozliczPobranieEventArgs.Rozlicz);
                this.OnPropertyChanged(RozliczPobranieEventArgs.NumerListu);
            }
        }

        public string Referencja
        {
            get
            {
                return this._referencja;
            }

            set
            {
                if (string.Equals(this._referencja, value, StringComparison.Ordinal) == true)
                {
                    return;
                }

                this._referencja = value;

                this.OnPropertyChanged(RozliczPobranieEventArgs.Rozlicz);
                this.OnPropertyChanged(RozliczPobranieEventArgs.Referencja);
            }
        }

        public DateTime DataWplaty
        {
            get
            {
                return this._dataWplaty;
            }

            set
            {
                // DateTime equality includes the time of day, so the same date with a different
                // time still counts as a change.
                if (this._dataWplaty == value)
                {
                    return;
                }

                this._dataWplaty = value;

                this.OnPropertyChanged(RozliczPobranieEventArgs.Rozlicz);
                this.OnPropertyChanged(RozliczPobranieEventArgs.DataWplaty);
            }
        }

        public decimal KwotaWplaty
        {
            get
            {
                return this._kwotaWplaty;
            }

            set
            {
                // Decimal equality ignores scale: 1.0m == 1.00m, so setting 1.00 after 1.0 keeps
                // the stored 1.0 and raises nothing.
                if (this._kwotaWplaty == value)
                {
                    return;
                }

                this._kwotaWplaty = value;

                this.OnPropertyChanged(RozliczPobranieEventArgs.Rozlicz);
                this.OnPropertyChanged(RozliczPobranieEventArgs.KwotaWplaty);
            }
        }

        public string InfoOLiscie
        {
            get
            {
                return this._infoOLiscie;
            }

            set
            {
                if (string.Equals(this._infoOLiscie, value, StringComparison.Ordinal) == true)
                {
                    return;
                }

                this._infoOLiscie = value;

                this.OnPropertyChanged(RozliczPobranieEventArgs.WyszukiwanieDokumentuDoRozliczenia);
                this.OnPropertyChanged(RozliczPobranieEventArgs.Rozlicz);
                this.OnPropertyChanged(RozliczPobranieEventArgs.InfoOLiscie);
            }
        }

        public bool ShowRozliczComponents
        {
            get
            {
                return this._showRozliczComponents;
            }

            set
            {
                if (this._showRozliczComponents == value)
                {
                    return;
                }

                this._showRozliczComponents = value;

                this.OnPropertyChanged(RozliczPobranieEventArgs.ShowRozliczComponents);
            }
        }

        public bool ShowRozliczButton
        {
            get
            {
                return this._showRozliczButton;
            }

            set
            {
                if (this._showRozliczButton == value)
                {
                    return;
                }

                this._showRozliczButton = value;

                this.OnPropertyChanged(RozliczPobranieEventArgs.ShowRozliczButton);
            }
        }

        public ProponowanyListDoRozliczenia ListDoRozliczenia
        {
            get
            {
                return this._mlistDoRozliczenia;
            }

            set
            {
                // Goes through the object's Equals, so an equal but distinct list object is
                // ignored. The fill-in commands are notified because their CanExecute depends on
                // this value.
                if (object.Equals(this._mlistDoRozliczenia, value) == true)
                {
                    return;
                }

                this._mlistDoRozliczenia = value;

                this.OnPropertyChanged(RozliczPobranieEventArgs.WyszukiwanieDokumentuDoRozliczenia);
                this.OnPropertyChanged(RozliczPobranieEventArgs.UzupejnikKwoteBrakujacaKwota);
                this.OnPropertyChanged(RozliczPobranieEventArgs.UzupelnijKwoteKwotaPobrania);
                this.OnPropertyChanged(RozliczPobranieEventArgs.ListDoRozliczenia);
            }
        }

        public ObservableCollection<WplataPobrania> WplatyDoListu
        {
            get
            {
                return this._mwplatyPobran;
            }

            set
            {
                // The collection is only ever replaced as a whole by WyszukajWplaty, and
                // UzupejnikKwoteBrakujacaKwota is notified because it sums this collection.
                if (object.Equals(this._mwplatyPobran, value) == true)
                {
                    return;
                }

                this._mwplatyPobran = value;

                this.OnPropertyChanged(RozliczPobranieEventArgs.WyszukiwanieDokumentuDoRozliczenia);
                this.OnPropertyChanged(RozliczPobranieEventArgs.UzupejnikKwoteBrakujacaKwota);
                this.OnPropertyChanged(RozliczPobranieEventArgs.WplatyDoListu);
            }
        }

        #endregion Properties

        #region Commands

        public ICommand WyszukiwanieDokumentuDoRozliczenia
        {
            // Each read builds a new RelayCommand, so a PropertyChanged for this name makes a
            // binding pick up a fresh command object.
            get { return new RelayCommand(this.WyszukiwanieDokumentuDoRozliczeniaExecute, this.CanWyszukiwanieDokumentuDoRozliczeniaExecute); }
        }

        private bool CanWyszukiwanieDokumentuDoRozliczeniaExecute()
        {
            return true;
        }

        /// <summary>
        /// Searches with the number exactly as typed. When there are no matches or several, only
        /// the message changes, and any list found earlier stays selected.
        /// </summary>
        private void WyszukiwanieDokumentuDoRozliczeniaExecute()
        {
            var listyDoRozliczenia = this._historia.PobierzListyDoRozliczeniaPobrania(this.NumerListu);

            if (listyDoRozliczenia.Count == 0)
            {
                this.InfoOLiscie = "W systemie nie ma listu o podanym numerze.";
                return;
            }

            if (listyDoRozliczenia.Count > 1)
            {
                this.InfoOLiscie = "Podanym numer jest niejednoznaczny.\nIstnieje więcej, niż jeden list o podanym numerze.";
                return;
            }

            // Unlike the id constructor, this path keeps NumerListu as the user typed it rather
            // than copying it from the found list.
            this.ListDoRozliczenia = listyDoRozliczenia[0];
            this.IdListu = this.ListDoRozliczenia.IdListu;

            this.WyszukajWplaty(listyDoRozliczenia[0]);
        }

        /// <summary>
        /// Switches to the entry state and rebuilds InfoOLiscie from scratch. Each += passes
        /// through the setter, so every appended line raises its own notifications.
        /// </summary>
        public void WyszukajWplaty(ProponowanyListDoRozliczenia list)
        {
            this.ShowRozliczComponents = true;
            this.ShowRozliczButton = false;

            this.WplatyDoListu = this._historia.PobierzWplatyPobraniaDlaListu(list.IdListu).ToObservableCollection();

            if (this.WplatyDoListu.Any() == true)
            {
                this.InfoOLiscie = "Zarejestrowane wpłaty do listu:";

                foreach (var item in this.WplatyDoListu)
                {
                    // With two payments the text is the header, one line per payment, a blank line
                    // and the prompt, in that order.
                    this.InfoOLiscie += $"\nData wpływu: {item.DataWplaty}     |     Kwota: {item.WplaconaKwota}";
                }
            }
            else
            {
                this.InfoOLiscie = "W systemie nie zarejestrowano wpłat\ndo podanego listu.";
            }

            this.InfoOLiscie += "\n\nPodaj datę i kwotę wpłaty:";
        }

        public ICommand Rozlicz
        {
            get { return new RelayCommand(this.RozliczExecute, this.CanRozliczExecute); }
        }

        private bool CanRozliczExecute()
        {
            return true;
        }

        /// <summary>
        /// Builds the payment record from the current field values, marked as Reczny, before any
        /// check is made.
        /// </summary>
        private void RozliczExecute()
        {
            var wplata = new WplataPobraniaDoZapisu();
            wplata.SposobWprowadzenia = SposobWprowadzeniaWplatyPobrania.Reczny;
            wplata.WplaconaKwota = this.KwotaWplaty;
            wplata.NumerListu = this.NumerListu;
            wplata.DataWplaty = this.DataWplaty;
            wplata.Referencja = this.Referencja;
            wplata.IdListu = this.IdListu;

            // Clearing first means the outcome message replaces the payment summary instead of
            // being appended to it.
            this.InfoOLiscie = string.Empty;

            // Only zero is rejected here; a negative amount is passed on to DodajWplatePobrania.
            if (wplata.WplaconaKwota == decimal.Zero)
            {
                this.InfoOLiscie += "Kwota wpłaty nie może być równa 0!";
                return;
            }

            var rozliczono = this._historia.DodajWplatePobrania(wplata);

            // After any save attempt the entry components are hidden. ShowRozliczButton stays
            // false, so no control from either state is shown afterwards.
            this.ShowRozliczComponents = false;

            // A result above zero is taken as success; zero or a negative result shows the failure
            // message.
            if (rozliczono > 0)
            {
                this.InfoOLiscie += "Poprawnie rozliczono wpłatę!";
            }
            else
            {
                this.InfoOLiscie += "Wpłata nie została rozliczona!";
            }
        }

        public ICommand Anuluj
        {
            get { return new RelayCommand(this.AnulujExecute, this.CanAnulujExecute); }
        }

        private bool CanAnulujExecute()
        {
            return true;
        }

        private void AnulujExecute()
        {
            // Finds the hosting window by reference equality of its DataContext with this
            // instance, so the view model needs no reference to its window.
            var windowCollection = Application.Current.Windows;

            for (var i = 0; i < windowCollection.Count; i++)
            {
                if (windowCollection[i].DataContext == this)
                {
                    windowCollection[i].Close();
                }
            }
        }

        public ICommand UzupejnikKwoteBrakujacaKwota
        {
            get { return new RelayCommand(this.UzupejnikKwoteBrakujacaKwotaExecute, this.CanUzupejnikKwoteBrakujacaKwotaExecute); }
        }

        /// <summary>
        /// Checks only ListDoRozliczenia; the execute method also reads WplatyDoListu.
        /// </summary>
        public bool CanUzupejnikKwoteBrakujacaKwotaExecute()
        {
            return this.ListDoRozliczenia is not null;
        }

        public void UzupejnikKwoteBrakujacaKwotaExecute()
        {
            // Example: KwotaPobrania 100 and payments of 30 and 20 give a sum of 50, so
            // KwotaWplaty becomes 50. Payments totalling 100 or more give zero or less, and the
            // message box is shown instead.
            decimal sumaWplat = WplatyDoListu.Sum(x => x.WplaconaKwota);
            decimal kwota = (this.ListDoRozliczenia.KwotaPobrania - sumaWplat);

            if (kwota > decimal.Zero)
            {
                this.KwotaWplaty = kwota;
            }
            else
            {
                this._messageService.Show($"Suma wpłat ({sumaWplat}) jest większa od kwoty pobrania ({this.ListDoRozliczenia.KwotaPobrania})", "Obliczanie wpłaty", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand UzupelnijKwoteKwotaPobrania
        {
            get { return new RelayCommand(this.UzupelnijKwoteKwotaPobraniaExecute, this.CanUzupelnijKwoteKwotaPobraniaExecute); }
        }

        public bool CanUzupelnijKwoteKwotaPobraniaExecute()
        {
            return this.ListDoRozliczenia is not null;
        }

        public void UzupelnijKwoteKwotaPobraniaExecute()
        {
            // Copies the full list amount and ignores any payments already registered.
            this.KwotaWplaty = this.ListDoRozliczenia.KwotaPobrania;
        }

        #endregion Commands

        #region NotifyProperty

        /// <summary>
        /// Keeps subscribed handlers out of serialization by marking the compiler-generated backing
        /// field.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local first means a handler removed between the null check and the call
            // cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler ev = this.PropertyChanged;
            if (ev != null)
            {
                ev(this, eventArgs);
            }
        }

        #endregion NotifyProperty
    }
}
