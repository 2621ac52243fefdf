/*
 * View model for editing the WzA shipment settings of one Subiekt GT export profile. It wraps a
 * settings object passed in and exposes commands that open attribute-choice dialogs for each
 * field. On save it writes the settings to file. Most fields are edited directly on Ustawienia,
 * but the pickup point is kept in a separate PunktOdbioru property. The constructor copies it out
 * of the settings when the concrete type has one, the UstawieniaPunktOdbioru command changes only
 * that copy, and PrzedZapisem writes it back before passing the object to
 * IBazaUstawienPlikowych.DoPliku.
 */
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    /// <summary>
    /// The base class supplies the attribute dialog methods called below
    /// (KonfiguracjaAtrybutowTekst, KonfiguracjaAtrybutowLiczbaCalkowita,
    /// KonfiguracjaAtrybutowLiczbaRzeczywista, UstawieniaWyboruAtrybutu) and declares the
    /// PrzedZapisem hook overridden here.
    /// </summary>
    public class SubiektGtDoWzaViewModel : UstawieniaSubiektGtViewModelBase
    {
        /// <summary>
        /// Used only by PrzedZapisem to write the settings object to file.
        /// </summary>
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        public SubiektGtDoWzaViewModel
            (
            IDefinicjePolWlasnychSubiektGt polaWlasne,
            IWindowService windowService,
            IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            SubiektGtDoWzaUstawieniaBase ustawienia
            )
            : base(polaWlasne, windowService, messageService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // Assigned through the property rather than the field, so the view is told about every
            // command bound to a settings field.
            this.Ustawienia = ustawienia;

            // Choices for the package type list, built by EnumExtension from the TypPaczkiWza
            // enum; nothing else in this class replaces it.
            this.DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiWza>();

            // The branches are tested in order and the first matching type wins. Each listed type
            // carries its own PunktOdbioru, so a match switches the pickup-point editor on and
            // copies the current value. For any other type CzyPunktOdbioru stays false and
            // PunktOdbioru stays null.
            if (ustawienia is SubiektGtDoWzaAllegroPunktyUstawienia)
            {
                var ustawieniaZPunktem = ustawienia as SubiektGtDoWzaAllegroPunktyUstawienia;
                this.CzyPunktOdbioru = true;
                this.PunktOdbioru = ustawieniaZPunktem.PunktOdbioru;
            }
            else
            if (ustawienia is SubiektGtDoWzaAllegroOneUpsUstawienia)
            {
                var ustawieniaZPunktem = ustawienia as SubiektGtDoWzaAllegroOneUpsUstawienia;
                this.CzyPunktOdbioru = true;
                this.PunktOdbioru = ustawieniaZPunktem.PunktOdbioru;
            }
            else
            if (ustawienia is SubiektGtDoWzaAllegroOneBoxOneKurierUstawienia)
            {
                var ustawieniaZPunktem = ustawienia as SubiektGtDoWzaAllegroOneBoxOneKurierUstawienia;
                this.CzyPunktOdbioru = true;
                this.PunktOdbioru = ustawieniaZPunktem.PunktOdbioru;
            }
            else
            if (ustawienia is SubiektGtDoWzaAllegroOnePunktOneKurierUstawienia)
            {
                var ustawieniaZPunktem = ustawienia as SubiektGtDoWzaAllegroOnePunktOneKurierUstawienia;
                this.CzyPunktOdbioru = true;
                this.PunktOdbioru = ustawieniaZPunktem.PunktOdbioru;
            }
            else
            if (ustawienia is SubiektGtDoAllegroOdbiorWPunkcieDpdUstawienia)
            {
                var ustawieniaZPunktem = ustawienia as SubiektGtDoAllegroOdbiorWPunkcieDpdUstawienia;
                this.CzyPunktOdbioru = true;
                this.PunktOdbioru = ustawieniaZPunktem.PunktOdbioru;
            }
            else
            if (ustawienia is SubiektGtDoAllegroOdbiorWPunkcieUpsUstawienia)
            {
                var ustawieniaZPunktem = ustawienia as SubiektGtDoAllegroOdbiorWPunkcieUpsUstawienia;
                this.CzyPunktOdbioru = true;
                this.PunktOdbioru = ustawieniaZPunktem.PunktOdbioru;
            }
            else
            if (ustawienia is SubiektGtDoWzaPunktyUstawienia)
            {
                var ustawieniaZPunktem = ustawienia as SubiektGtDoWzaPunktyUstawienia;
                this.CzyPunktOdbioru = true;
                this.PunktOdbioru = ustawieniaZPunktem.PunktOdbioru;
            }
        }

        #region UstawienieDoPliku
        /// <summary>
        /// Settings object being edited; the field commands below read and overwrite its members in
        /// place.
        /// </summary>
        SubiektGtDoWzaUstawieniaBase _ustawienia;
        public SubiektGtDoWzaUstawieniaBase Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // An equal value returns early, so the batch of notifications below is not raised
                // again.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // Re-announces each command that edits a settings field, then Ustawienia itself.
                // UstawieniaPunktOdbioru is not in this list because it works on the separate
                // PunktOdbioru copy, whose setter announces it instead.
                OnPropertyChanged(() => this.UstawieniaReferencja);
                OnPropertyChanged(() => this.UstawieniaOpisPaczki);
                OnPropertyChanged(() => this.UstawieniaLiczbaPaczek);
                OnPropertyChanged(() => this.UstawieniaWaga);
                OnPropertyChanged(() => this.UstawieniaWartoscPaczki);
                OnPropertyChanged(() => this.UstawieniaWalutaWartosciPaczki);
                OnPropertyChanged(() => this.UstawieniaPunktNadania);
                OnPropertyChanged(() => this.Ustawienia);

            }
        }

        /// <summary>
        /// Tells the view whether the pickup-point editor applies; only the constructor sets it,
        /// and only for the settings types it recognises.
        /// </summary>
        bool _czyPunktOdbioru;
        public bool CzyPunktOdbioru
        {
            get { return _czyPunktOdbioru; }
            set
            {
                if (_czyPunktOdbioru == value)
                {
                    return;
                }

                _czyPunktOdbioru = value;
                OnPropertyChanged(() => this.CzyPunktOdbioru);
            }
        }

        /// <summary>
        /// Working copy of the pickup point. It reaches the settings object only in PrzedZapisem,
        /// so a value chosen through the command is not stored unless saving runs.
        /// </summary>
        WyborAtrybutuSubiektGtUstawienia _punktOdbioru;

        public WyborAtrybutuSubiektGtUstawienia PunktOdbioru
        {
            get { return _punktOdbioru; }
            set
            {
                if (Equals(_punktOdbioru, value))
                {
                    return;
                }

                _punktOdbioru = value;
                OnPropertyChanged(() => this.UstawieniaPunktOdbioru);
                OnPropertyChanged(() => this.PunktOdbioru);
            }
        }

        /// <summary>
        /// Bound list of package types, filled once in the constructor.
        /// </summary>
        ObservableCollection<TypPaczkiWza> _dostepneRodzajePaczek;
        public ObservableCollection<TypPaczkiWza> DostepneTypyPaczek
        {
            get { return _dostepneRodzajePaczek; }
            set
            {
                if (Equals(_dostepneRodzajePaczek, value))
                {
                    return;
                }

                _dostepneRodzajePaczek = value;
                OnPropertyChanged(() => this.DostepneTypyPaczek);
            }
        }

        #endregion

        /// <summary>
        /// Each field command is built anew on every read of the property, and its CanExecute
        /// always returns true. The action passes the field's current value to a base-class dialog
        /// and stores the returned value back on Ustawienia.
        /// </summary>
        public ICommand UstawieniaReferencja => new RelayCommand(() =>
        {
            Ustawienia.Referencja = KonfiguracjaAtrybutowTekst(Ustawienia.Referencja);
        }, () => true);


        public ICommand UstawieniaOpisPaczki => new RelayCommand(() =>
        {
            Ustawienia.OpisPaczki = KonfiguracjaAtrybutowTekst(Ustawienia.OpisPaczki);
        }, () => true);

        /// <summary>
        /// Package count goes through the integer dialog, while Waga and WartoscPaczki below use
        /// the real-number dialog. Text fields use the text dialog.
        /// </summary>
        public ICommand UstawieniaLiczbaPaczek => new RelayCommand(() =>
        {
            Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowLiczbaCalkowita(Ustawienia.LiczbaPaczek);
        }, () => true);

        public ICommand UstawieniaWaga => new RelayCommand(() =>
        {
            Ustawienia.Waga = KonfiguracjaAtrybutowLiczbaRzeczywista(Ustawienia.Waga);
        }, () => true);

        public ICommand UstawieniaWartoscPaczki => new RelayCommand(() =>
        {
            Ustawienia.WartoscPaczki = KonfiguracjaAtrybutowLiczbaRzeczywista(Ustawienia.WartoscPaczki);
        }, () => true);

        public ICommand UstawieniaWalutaWartosciPaczki => new RelayCommand(() =>
        {
            Ustawienia.WalutaWartosciPaczki = KonfiguracjaAtrybutowTekst(Ustawienia.WalutaWartosciPaczki);
        }, () => true);

        //Allegro
        public ICommand UstawieniaPunktOdbioru => new RelayCommand(() =>
        {
            // Unlike the other commands, this one updates the view model's copy and not
            // Ustawienia. The attribute kind is fixed to text, and the string is the label passed
            // to the dialog.
            this.PunktOdbioru = UstawieniaWyboruAtrybutu(this.PunktOdbioru, RodzajAtrybutu.Tekst, "Punkt odbioru");
        }, () => true);

        public ICommand UstawieniaPunktNadania => new RelayCommand(() =>
        {
            // Edits Ustawienia.IdPunktuMiejscaPodjecia as a text attribute; this member exists on
            // the base settings type, so it applies to every profile kind.
            Ustawienia.IdPunktuMiejscaPodjecia = KonfiguracjaAtrybutowTekst(Ustawienia.IdPunktuMiejscaPodjecia);
        }, () => true);

        /// <summary>
        /// Runs before save and finds the first branch whose type matches the current settings. For
        /// pickup-point types it copies the working PunktOdbioru into the object, writes it to file
        /// and returns true. Because the checks run in order, a type deriving from a later-listed
        /// one is handled by the earlier branch. Settings matching none of the types raise
        /// InvalidOperationException and are not written.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (this.Ustawienia is SubiektGtDoWzaAllegroPunktyUstawienia)
            {
                var ustawienia = this.Ustawienia as SubiektGtDoWzaAllegroPunktyUstawienia;
                if (ustawienia == null)
                    throw new System.InvalidOperationException(string.Format("Nie udało się zrzutować ustawień typu: {0} na ustawienia {1}", this.Ustawienia.GetType(), typeof(SubiektGtDoWzaAllegroPunktyUstawienia)));

                ustawienia.PunktOdbioru = this.PunktOdbioru;
                _bazaUstawienPlikowych.DoPliku(ustawienia);
                return true;
            }
            else
            if (this.Ustawienia is SubiektGtDoAllegroOdbiorWPunkcieDpdUstawienia)
            {
                var ustawienia = this.Ustawienia as SubiektGtDoAllegroOdbiorWPunkcieDpdUstawienia;
                if (ustawienia == null)
                    throw new System.InvalidOperationException(string.Format("Nie udało się zrzutować ustawień typu: {0} na ustawienia {1}", this.Ustawienia.GetType(), typeof(SubiektGtDoAllegroOdbiorWPunkcieDpdUstawienia)));

                ustawienia.PunktOdbioru = this.PunktOdbioru;
                _bazaUstawienPlikowych.DoPliku(ustawienia);
                return true;
            }
            else 
            if (this.Ustawienia is SubiektGtDoAllegroOdbiorWPunkcieUpsUstawienia)
            {
                var ustawienia = this.Ustawienia as SubiektGtDoAllegroOdbiorWPunkcieUpsUstawienia;
                if (ustawienia == null)
                    throw new System.InvalidOperationException(string.Format("Nie udało się zrzutować ustawień typu: {0} na ustawienia {1}", this.Ustawienia.GetType(), typeof(SubiektGtDoAllegroOdbiorWPunkcieUpsUstawienia)));

                ustawienia.PunktOdbioru = this.PunktOdbioru;
                _bazaUstawienPlikowych.DoPliku(ustawienia);
                return true;
            }
            else
            if (this.Ustawienia is SubiektGtDoWzaAllegroOneUpsUstawienia)
            {
                var ustawienia = this.Ustawienia as SubiektGtDoWzaAllegroOneUpsUstawienia;
                if (ustawienia == null)
                    throw new System.InvalidOperationException(string.Format("Nie udało się zrzutować ustawień typu: {0} na ustawienia {1}", this.Ustawienia.GetType(), typeof(SubiektGtDoWzaAllegroOneUpsUstawienia)));

                ustawienia.PunktOdbioru = this.PunktOdbioru;
                _bazaUstawienPlikowych.DoPliku(ustawienia);
                return true;
            }
            else
            if (this.Ustawienia is SubiektGtDoWzaAllegroOneBoxOneKurierUstawienia)
            {
                var ustawienia = this.Ustawienia as SubiektGtDoWzaAllegroOneBoxOneKurierUstawienia;
                if (ustawienia == null)
                    throw new System.InvalidOperationException(string.Format("Nie udało się zrzutować ustawień typu: {0} na ustawienia {1}", this.Ustawienia.GetType(), typeof(SubiektGtDoWzaAllegroOneBoxOneKurierUstawienia)));

                ustawienia.PunktOdbioru = this.PunktOdbioru;
                _bazaUstawienPlikowych.DoPliku(ustawienia);
                return true;
            }
            else
            if (this.Ustawienia is SubiektGtDoWzaAllegroOnePunktOneKurierUstawienia)
            {
                var ustawienia = this.Ustawienia as SubiektGtDoWzaAllegroOnePunktOneKurierUstawienia;
                if (ustawienia == null)
                    throw new System.InvalidOperationException(string.Format("Nie udało się zrzutować ustawień typu: {0} na ustawienia {1}", this.Ustawienia.GetType(), typeof(SubiektGtDoWzaAllegroOnePunktOneKurierUstawienia)));

                ustawienia.PunktOdbioru = this.PunktOdbioru;
                _bazaUstawienPlikowych.DoPliku(ustawienia);
                return true;
            }
            else
            if (this.Ustawienia is SubiektGtDoWzaAllegroOneKurierXpressUstawienia)
            {
                var ustawienia = this.Ustawienia as SubiektGtDoWzaAllegroOneKurierXpressUstawienia;
                if (ustawienia == null)
                    throw new System.InvalidOperationException(string.Format("Nie udało się zrzutować ustawień typu: {0} na ustawienia {1}", this.Ustawienia.GetType(), typeof(SubiektGtDoWzaAllegroOneKurierXpressUstawienia)));

                ustawienia.PunktOdbioru = this.PunktOdbioru;
                _bazaUstawienPlikowych.DoPliku(ustawienia);
                return true;
            }
            else
            if (this.Ustawienia is SubiektGtDoWzaPunktyUstawienia)
            {
                var ustawienia = this.Ustawienia as SubiektGtDoWzaPunktyUstawienia;
                if (ustawienia == null)
                    throw new System.InvalidOperationException(string.Format("Nie udało się zrzutować ustawień typu: {0} na ustawienia {1}", this.Ustawienia.GetType(), typeof(SubiektGtDoWzaPunktyUstawienia)));

                ustawienia.PunktOdbioru = this.PunktOdbioru;
                _bazaUstawienPlikowych.DoPliku(ustawienia);
                return true;
            }
            else
            if (Ustawienia is SubiektGtDoWzaUstawienia)
            {
                var ustawienia = this.Ustawienia as SubiektGtDoWzaUstawienia;
                if (ustawienia == null)
                    throw new System.InvalidOperationException(string.Format("Nie udało się zrzutować ustawień typu: {0} na ustawienia {1}", this.Ustawienia.GetType(), typeof(SubiektGtDoWzaUstawienia)));

                _bazaUstawienPlikowych.DoPliku(ustawienia);
                return true;
            }

            // Reached for any settings type not listed above; nothing is written to file.
            throw new System.InvalidOperationException(string.Format("Brak obsługi zapisywania ustawień WzA typu: {0}", this.Ustawienia.GetType()));
        }
    }
}
