/*
 * Serves the notification list screen. It loads notifications from the history service using a
 * search-parameter object and four optional date bounds, and lets the user preview, edit, send or
 * delete the selected notification. Checked notifications can be sent or deleted in bulk. Bulk
 * sending runs on one BackgroundWorker, whose progress flows into three bindable properties. The
 * notification configuration and the custom-field settings are read from the settings store at
 * construction and replaced when their dialogs are saved. Each command getter builds a new
 * RelayCommand, so raising PropertyChanged for a command name makes bindings fetch a command whose
 * can-execute reflects the current state.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.POWIADOMIENIA.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using PoleWlasne = DorvaTor.Model.POWIADOMIENIA.PoleWlasnePowiadomieniaDoListu;
using DorvaTor.ModelSTD.COMON;
using Loger = DorvaTor.ModelSTD.LOGER.Loger;
using DorvaTor.ModelSTD;

namespace DorvaTor.View.POWIADOMIENIA.VIEWMODEL
{
    /// <summary>
    /// Holds the shared state for all commands: the selected notification, the displayed list, the
    /// date filters and the worker that the bulk-send commands query through IsBusy.
    /// </summary>
    public class ListaPowiadomienViewModel : INotifyPropertyChanged
    {
        private IHistoriaPowiadomien _historia;
        private IBazaUstawien _bazaUstawien;
        /// <summary>
        /// One worker per instance; its handlers are attached once in Inicjalizacja, and its busy
        /// state decides whether bulk send or stop is enabled.
        /// </summary>
        private readonly BackgroundWorker _worker = new BackgroundWorker();
        /// <summary>
        /// Sending configuration used by Wyslij to find per-notification settings by Guid; replaced
        /// after the settings dialog is saved.
        /// </summary>
        private KonfiguracjaPowiadomien _ustawienia;
        private List<WartoscSlownika> _wartosciSLownikowe;
        private IHistoriaSlownikKrajow _slownikKrajow;
        /// <summary>
        /// Custom-field settings of the current profile; reloaded before the custom-field dialog
        /// opens, and its field list is passed to the settings dialog.
        /// </summary>
        private UstawieniaPolWlasnychPowiadomienia _ustawieniaPolWlasnych;
        private IPowiadomieniaService _powiadomienia;

        /// <summary>
        /// Only sets defaults; the service fields stay null, so commands that use them need the
        /// other constructor.
        /// </summary>
        public ListaPowiadomienViewModel()
        {
            Inicjalizacja();
        }
        /// <summary>
        /// Inicjalizacja runs first, so the dictionary list it sets to empty is then overwritten by
        /// the passed list.
        /// </summary>
        public ListaPowiadomienViewModel(IHistoriaPowiadomien historia, FiltryAplikacji filtry, IBazaUstawien bazaUstawien, List<WartoscSlownika> wartosciSLownikowe, IHistoriaSlownikKrajow slownikKrajow, IPowiadomieniaService powiadomienia)
        {
            Inicjalizacja();
            _historia = historia;
            Filtry = filtry;
            _bazaUstawien = bazaUstawien;
            _powiadomienia = powiadomienia;
            // The configuration record is the first one with profile 0 and user 0; if there is
            // none, date is null and the next line falls back to a default configuration.
            var date = _bazaUstawien.PobierzUstawienia(RodzajUstawienia.Powiadomienia)
                .FirstOrDefault(x => x.Profil == 0 && x.IdUzytkownika == 0);
            _ustawienia = date?.Dekoduj<KonfiguracjaPowiadomien>() ?? new KonfiguracjaPowiadomien();
            _ustawieniaPolWlasnych = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPolWlasnychPowiadomienia>(RodzajUstawienia.PolaWlasnePosiadomienia);
            _wartosciSLownikowe = wartosciSLownikowe;
            _slownikKrajow = slownikKrajow;
        }

        /// <summary>
        /// Called exactly once by either constructor, so each worker handler is attached a single
        /// time.
        /// </summary>
        private void Inicjalizacja()
        {
            _wartosciSLownikowe = new List<WartoscSlownika>();
            WyswietlonePowiadomienia = new ObservableCollection<Powiadomienie>();
            Parametry = new ParametryWyszukiwaniaPowiadomienia();
            // Only the generated-from bound starts enabled, three days back; if today is the 10th,
            // the list covers notifications generated from the 7th onward with no other bound.
            DataWygenerowaniaOd = DateTime.Today.AddDays(-3);
            DataWygenerowaniaOdWlaczona = true;
            DataWygenerowaniaDo = DateTime.Today;
            DataWygenerowaniaDoWlaczona = false;
            DataWyslaniaOd = DateTime.Today;
            DataWyslaniaOdWlaczona = false;
            DataWyslaniaDo = DateTime.Today;
            DataWyslaniaDoWlaczona = false;
            // ReportProgress in worker_DoWork and CancelAsync in ZatrzymajWysylkeExecute throw
            // InvalidOperationException unless these two flags are set.
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += worker_DoWork;
            _worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            _worker.ProgressChanged += worker_ProgressChanged;
        }

        #region Właściwości
        /// <summary>
        /// Parametry wyświetlenia filtrów w pasku filtrów
        /// </summary>
        private FiltryAplikacji _filtry;
        public FiltryAplikacji Filtry { get => this._filtry; set { if (Equals(this._filtry, value)) return; this._filtry = value; this.Changed(nameof (Filtry)); } }

        /// <summary>
        /// Wyświetlane powiadomienia
        /// </summary>
        private ObservableCollection<Powiadomienie> _wyswietlonePowiadomienia;
        public ObservableCollection<Powiadomienie> WyswietlonePowiadomienia
        {
            get => _wyswietlonePowiadomienia;
            set
            {
                if (Equals(_wyswietlonePowiadomienia, value)) return;
                _wyswietlonePowiadomienia = value;
                // Announcing the command names makes bound controls fetch fresh commands after the
                // list is replaced.
                Changed(nameof(UsunPowiadomienie));
                Changed(nameof(UsunZaznaczone));
                Changed(nameof(WyswietlonePowiadomienia));
            }
        }

        /// <summary>
        /// Wybrane powiadomienie
        /// </summary>
        private Powiadomienie _powiadomienie;
        public Powiadomienie WybranePowiadomienie
        {
            get => _powiadomienie;
            set
            {
                if (Equals(_powiadomienie, value)) return;
                _powiadomienie = value;
                // These four commands test the selection in their can-execute methods, so each
                // must be re-announced when the selection changes.
                Changed(nameof(PodgladPowiadomienia));
                Changed(nameof(EdytujPowiadomienie));
                Changed(nameof(WyslijPowiadomienie));
                Changed(nameof(UsunPowiadomienie));
                Changed(nameof(WybranePowiadomienie));
            }
        }
        /// <summary>
        /// Parametry wyszukiwania
        /// </summary>
        private ParametryWyszukiwaniaPowiadomienia _parametry;
        public ParametryWyszukiwaniaPowiadomienia Parametry
        {
            get => _parametry;
            set
            {
                if (Equals(_parametry, value)) return;
                _parametry = value;
                // Re-announcing the fetch command lets bindings pick up a fresh command object
                // after the search parameters change.
                Changed(nameof(PobierzPowiadomienia));
                Changed(nameof(Parametry));
            }
        }

        /// <summary>
        /// Data rozpoczęcia wyszukiwania
        /// </summary>
        private DateTime _filtryDataWyslaniaOd;
        public DateTime DataWyslaniaOd
        {
            get => _filtryDataWyslaniaOd;
            set
            {
                // DateTime.Equals compares ticks only, so a value differing just in Kind counts as
                // unchanged and raises nothing.
                if (DateTime.Equals(_filtryDataWyslaniaOd, value)) return;
                _filtryDataWyslaniaOd = value;
                Changed(nameof(PobierzPowiadomienia));
                Changed(nameof(DataWyslaniaOd));
            }
        }

        /// <summary>
        /// Czy data wyszukiwania jest włączona
        /// </summary>
        private bool _filtryDataWyslaniaOdWlaczona;
        /// <summary>
        /// When false, PobierzPowiadomieniaExecute sends DateTime.MinValue instead of
        /// DataWyslaniaOd, leaving the lower sent bound open.
        /// </summary>
        public bool DataWyslaniaOdWlaczona
        {
            get => _filtryDataWyslaniaOdWlaczona;
            set
            {
                if (_filtryDataWyslaniaOdWlaczona == value) return;
                _filtryDataWyslaniaOdWlaczona = value;
                Changed(nameof(PobierzPowiadomienia));
                Changed(nameof(DataWyslaniaOdWlaczona));
            }
        }


        /// <summary>
        /// Data końca wyszukiwania
        /// </summary>
        private DateTime _filtryDataWyslaniaDo;
        public DateTime DataWyslaniaDo
        {
            get => _filtryDataWyslaniaDo;
            set
            {
                if (DateTime.Equals(_filtryDataWyslaniaDo, value)) return;
                _filtryDataWyslaniaDo = value;
                Changed(nameof(PobierzPowiadomienia));
                Changed(nameof(DataWyslaniaDo));
            }
        }

        /// <summary>
        /// Czy data końcowa wyszukiwania jest włączona
        /// </summary>
        private bool _filtryDataWyslaniaDoWlaczona;
        /// <summary>
        /// When false, the sent upper bound is passed as DateTime.MaxValue.
        /// </summary>
        public bool DataWyslaniaDoWlaczona
        {
            get => _filtryDataWyslaniaDoWlaczona;
            set
            {
                if (_filtryDataWyslaniaDoWlaczona == value) return;
                _filtryDataWyslaniaDoWlaczona = value;
                Changed(nameof(PobierzPowiadomienia));
                Changed(nameof(DataWyslaniaDoWlaczona));
            }
        }


        /// <summary>
        /// Data rozpoczęcia wyszukiwania
        /// </summary>
        private DateTime _filtryDataWygenerowaniaOd;
        public DateTime DataWygenerowaniaOd
        {
            get => _filtryDataWygenerowaniaOd;
            set
            {
                if (DateTime.Equals(_filtryDataWygenerowaniaOd, value)) return;
                _filtryDataWygenerowaniaOd = value;
                Changed(nameof(PobierzPowiadomienia));
                Changed(nameof(DataWygenerowaniaOd));
            }
        }

        /// <summary>
        /// Czy data wyszukiwania jest włączona
        /// </summary>
        private bool _filtryDataWygenerowaniaOdWlaczona;
        /// <summary>
        /// Starts true in Inicjalizacja, so the default search is limited by generation date only.
        /// </summary>
        public bool DataWygenerowaniaOdWlaczona
        {
            get => _filtryDataWygenerowaniaOdWlaczona;
            set
            {
                if (_filtryDataWygenerowaniaOdWlaczona == value) return;
                _filtryDataWygenerowaniaOdWlaczona = value;
                Changed(nameof(PobierzPowiadomienia));
                Changed(nameof(DataWygenerowaniaOdWlaczona));
            }
        }

        /// <summary>
        /// Data końca wyszukiwania
        /// </summary>
        private DateTime _filtryDataWygenerowaniaDo;
        public DateTime DataWygenerowaniaDo
        {
            get => _filtryDataWygenerowaniaDo;
            set
            {
                if (DateTime.Equals(_filtryDataWygenerowaniaDo, value)) return;
                _filtryDataWygenerowaniaDo = value;
                Changed(nameof(PobierzPowiadomienia));
                Changed(nameof(DataWygenerowaniaDo));
            }
        }

        /// <summary>
        /// Czy data końcowa wyszukiwania jest włączona
        /// </summary>
        private bool _filtryDataWygenerowaniaDoWlaczona;
        /// <summary>
        /// When false, the generated upper bound is passed as DateTime.MaxValue.
        /// </summary>
        public bool DataWygenerowaniaDoWlaczona
        {
            get => _filtryDataWygenerowaniaDoWlaczona;
            set
            {
                if (_filtryDataWygenerowaniaDoWlaczona == value) return;
                _filtryDataWygenerowaniaDoWlaczona = value;
                Changed(nameof(PobierzPowiadomienia));
                Changed(nameof(DataWygenerowaniaDoWlaczona));
            }
        }

        /// <summary>
        /// Liczba powiadomienia podczas wysyłania zbiorczego
        /// </summary>
        private int _liczbaPowiadomien;
        /// <summary>
        /// Set on the worker thread at the start of a bulk send to the number of checked
        /// notifications.
        /// </summary>
        public int ZbiorczaWysylkaLiczba { get => _liczbaPowiadomien; set { if (_liczbaPowiadomien == value) return; _liczbaPowiadomien = value; Changed(nameof(ZbiorczaWysylkaLiczba)); } }

        /// <summary>
        /// Obecny status wysyłania zbiorczego
        /// </summary>
        private int _obecnyProgress;
        /// <summary>
        /// Reset to 0 on the worker thread, then updated from ReportProgress through
        /// worker_ProgressChanged.
        /// </summary>
        public int ZbiorczaWysylkaObecny { get => _obecnyProgress; set { if (_obecnyProgress == value) return; _obecnyProgress = value; Changed(nameof(ZbiorczaWysylkaObecny)); } }


        /// <summary>
        /// Wiadomość wysyłania zbiorczego
        /// </summary>
        private string _obecnyProgressWiadomosc;

        /// <summary>
        /// Progress text built in worker_ProgressChanged, such as "3 z 10" after the third of ten
        /// notifications.
        /// </summary>
        public string ZbiorczaWysylkaWiadomosc { get => _obecnyProgressWiadomosc; set { if (string.Equals(_obecnyProgressWiadomosc, value, StringComparison.Ordinal)) return; _obecnyProgressWiadomosc = value; Changed(nameof(ZbiorczaWysylkaWiadomosc)); } }
       
        #endregion
        #region Komendy

        /// <summary>
        /// Otwiera widok ustawień
        /// </summary>
        public ICommand OtworzUstawienia
        {
            // A new command object is built on every read; can-execute always returns true.
            get { return new RelayCommand(OtworzUstawieniaExecute, CanOtworzUstawieniaExecute); }
        }

        /// <summary>
        /// Sprawdza czy można otworzyć ustawienia
        /// </summary>
        public bool CanOtworzUstawieniaExecute()
        {
            return true;
        }

        /// <summary>
        /// Otwiera ustawienia
        /// </summary>
        public void OtworzUstawieniaExecute()
        {
            // The permission check comes before reading settings or opening any dialog.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PowiadomieniaKonfiguracja);
            var date = _bazaUstawien.PobierzUstawienia(RodzajUstawienia.Powiadomienia)
                .FirstOrDefault(x => x.Profil == 0 && x.IdUzytkownika == 0);
            // The dialog gets a configuration freshly converted from the stored record, not
            // _ustawienia, plus the dictionary values, the country list and the custom fields.
            var viewmodel =
                new KonfiguracjaPowiadomienViewModel((KonfiguracjaPowiadomien)new KonfiguracjaPowiadomien().Konwertuj(date),
                    _wartosciSLownikowe, _slownikKrajow.GetKraje(),_ustawieniaPolWlasnych.PolaDoListu);
            new KonfiguracjaPowiadomienView(viewmodel).ShowDialog();
            // Only a saved dialog writes to the store and replaces _ustawienia, so later sends use
            // the new per-notification settings.
            if (viewmodel.CzyZapisane)
            {
                _bazaUstawien.AktualizujUstawienia(viewmodel.Ustawienia.Konwertuj());
                _ustawienia = viewmodel.Ustawienia;
            }
        }
    /// <summary>
    /// Otwiera widok pól własnych
    /// </summary>
    public ICommand OtworzPolaWlasne
    {
      get { return new RelayCommand(OtworzPolaWlasneExecute, () => true); }
    }

    /// <summary>
    /// Otwiera pola własne
    /// </summary>
    public void OtworzPolaWlasneExecute()
    {
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PowiadomieniaEdycjaPolWlasnych);
      // The settings are re-read so the dialog starts from the stored state rather than the copy
      // loaded at construction.
      _ustawieniaPolWlasnych = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPolWlasnychPowiadomienia>(RodzajUstawienia.PolaWlasnePosiadomienia);
      var mozliweEksportu = MetodyEksportu.Instance.Metody;
      var viewmodel = new PolaWlasneViewModel(_ustawieniaPolWlasnych.PolaDoListu, mozliweEksportu);
      new PolaWlasneView(viewmodel).ShowDialog();
      // On save, the displayed fields replace the list, and the whole settings object is
      // serialized to a string and stored for the current profile.
      if (viewmodel.CzyZapisany)
      {
        _ustawieniaPolWlasnych.PolaDoListu = viewmodel.WyswietlonePola.ToList();
        _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.PolaWlasnePosiadomienia, _ustawieniaPolWlasnych.SerializeObjectToString());
      }
    }

    /// <summary>
        /// Pobiera powiadomienia
        /// </summary>
        public ICommand PobierzPowiadomienia
        {
            get { return new RelayCommand(PobierzPowiadomieniaExecute, CanPobierzPowiadomieniaExecute); }
        }

        /// <summary>
        /// Sprawdza czy można pobrać powiadomienia
        /// </summary>
        public bool CanPobierzPowiadomieniaExecute()
        {
            return true;
        }

        /// <summary>
        /// Pobiera powiadomienia
        /// </summary>
        public void PobierzPowiadomieniaExecute()
        {
            // A disabled bound becomes DateTime.MinValue or DateTime.MaxValue, so only enabled
            // dates narrow the search. With the defaults, the generated range is today minus three
            // days to MaxValue, and the sent range is MinValue to MaxValue. Other calls pass a
            // notification ID in the last position.
            var lp = _historia.PobierzPowiadomienia(this.Parametry,
                this.DataWyslaniaOdWlaczona
                    ? this.DataWyslaniaOd
                    : DateTime.MinValue, this.DataWyslaniaDoWlaczona
                    ? this.DataWyslaniaDo
                    : DateTime.MaxValue,
                    this.DataWygenerowaniaOdWlaczona
                    ? this.DataWygenerowaniaOd
                    : DateTime.MinValue, this.DataWygenerowaniaDoWlaczona
                    ? this.DataWygenerowaniaDo
                    : DateTime.MaxValue, 0);
            // A new collection replaces the old one, and the setter re-announces the delete
            // commands; the current selection is left unchanged.
            WyswietlonePowiadomienia = new ObservableCollection<Powiadomienie>(lp);
        }

        

        public ICommand PodgladPowiadomienia
        {
            get { return new RelayCommand(PodgladPowiadomieniaExecute, CanPodgladPowiadomieniaExecute); }
        }

        public bool CanPodgladPowiadomieniaExecute()
        {
            return WybranePowiadomienie != null;
        }

        public void PodgladPowiadomieniaExecute()
        {
            // After the permission and product-version checks, the email is loaded by the selected
            // ID. Its recipients, subject and body are copied into a new message, and the dialog's
            // result is not read.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PowiadomieniaPodglad);
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.PowiadomieniaPodglad, "PowiadomieniaPodglad");
            var powiadomienieemail = _historia.PobierzPowiadomienieEmail(WybranePowiadomienie.ID);
            var wiadomosc = new WiadomoscEmail()
            {
                Do = powiadomienieemail.Do,
                Dw = powiadomienieemail.Dw,
                Udw = powiadomienieemail.Udw,
                Temat = powiadomienieemail.Temat,
                Tresc = powiadomienieemail.Tresc
            };
            new WiadomoscEmailView(new WiadomoscEmailViewModel(wiadomosc, false)).ShowDialog();
        }

        public ICommand EdytujPowiadomienie
        {
            get { return new RelayCommand(EdytujPowiadomienieExecute, CanEdytujPowiadomienieExecute); }
        }

        public bool CanEdytujPowiadomienieExecute()
        {
            // Only a selected notification that is not yet sent can be edited.
            return WybranePowiadomienie != null && !WybranePowiadomienie.CzyWyslane;
        }

        public void EdytujPowiadomienieExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PowiadomieniaEdycja);
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.PowiadomieniaEdycja, "PowiadomieniaEdycja");
            var powiadomienieemail = _historia.PobierzPowiadomienieEmail(WybranePowiadomienie.ID);
            var wiadomosc = new WiadomoscEmail()
            {
                Do = powiadomienieemail.Do,
                Dw = powiadomienieemail.Dw,
                Udw = powiadomienieemail.Udw,
                Temat = powiadomienieemail.Temat,
                Tresc = powiadomienieemail.Tresc
            };
            // The loop ends when the dialog is closed without saving or when
            // AktualizujWiadomoscEmail returns true. A false result or an exception reopens the
            // dialog.
            var anulowano = false;
            do
            {
                var viewmodel = new WiadomoscEmailViewModel(wiadomosc,true);
                new WiadomoscEmailView(viewmodel).ShowDialog();
                if (viewmodel.CzyZapisany)
                {
                    try
                    {
                        // The update is recorded with the logged-in user's ID.
                        anulowano = _historia.AktualizujWiadomoscEmail(WybranePowiadomienie.ID, viewmodel.WyswietlanaWiadomosc,AdminPrefs.Instance.GetIdZalogowanego());
                    }
                    catch (Exception e)
                    {
                        // The error is logged and shown, and anulowano is forced to false so the
                        // dialog opens again.
                        Loger.Instance.ZalogujBlad(e);
                        new BladViev(new BladVievModel(e)).ShowDialog();
                        anulowano = false;
                    }
                }
                else
                {
                    anulowano = true;
                }
            } while (!anulowano);
        }

        public ICommand WyslijPowiadomienie
        {
            get { return new RelayCommand(WyslijPowiadomienieExecute, CanWyslijPowiadomienieExecute); }
        }

        public bool CanWyslijPowiadomienieExecute()
        {
            return WybranePowiadomienie != null && !WybranePowiadomienie.CzyWyslane;
        }

        public void WyslijPowiadomienieExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PowiadomieniaWyslanieReczne);
            // On success the notification is re-read by ID with open date bounds and null
            // parameters. The selection then holds the stored state, or null if nothing is found,
            // which disables the selection-based commands.
            if (Wyslij(WybranePowiadomienie))
            {
                WybranePowiadomienie = _historia.PobierzPowiadomienia(null,DateTime.MinValue,DateTime.MaxValue,DateTime.MinValue,DateTime.MaxValue, WybranePowiadomienie.ID).FirstOrDefault();
            }
            else
            {
                // Also shown when no configuration entry matches the notification's settings Guid,
                // because Wyslij then returns false without calling the service.
                DXMessageBox.Show("Nie można wysłać powiadomienia.", "Wysyłanie", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        public ICommand UsunPowiadomienie
        {
            get { return new RelayCommand(UsunPowiadomienieExecute, CanUsunPowiadomienieExecute); }
        }

        public bool CanUsunPowiadomienieExecute()
        {
            return WybranePowiadomienie != null;
        }

        public void UsunPowiadomienieExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PowiadomieniaUsuwanie);
            // The row is removed from the displayed list only when the history service reports
            // success; otherwise the list stays unchanged.
            if (_historia.UsunPowiadomienie(WybranePowiadomienie.ID, AdminPrefs.Instance.GetIdZalogowanego()))
            {
                WyswietlonePowiadomienia.Remove(WybranePowiadomienie);
            }
            else
            {
                DXMessageBox.Show("Nie udało się usunąć powiadomienia", "Usuwanie", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public ICommand WysiljZaznaczonePowiadomienia
        {
            get { return new RelayCommand(WysiljZaznaczonePowiadomieniaExecute, CanWysiljZaznaczonePowiadomieniaExecute); }
        }

        public bool CanWysiljZaznaczonePowiadomieniaExecute()
        {
            // RunWorkerAsync throws InvalidOperationException on a busy worker, so bulk send is
            // offered only while it is idle.
            return !_worker.IsBusy;
        }

        public void WysiljZaznaczonePowiadomieniaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PowiadomieniaWyslanieZbiorcze);
            _worker.RunWorkerAsync();
        }
        public ICommand ZatrzymajWysylke
        {
            get { return new RelayCommand(ZatrzymajWysylkeExecute, CanZatrzymajWysylkeExecute); }
        }

        public bool CanZatrzymajWysylkeExecute()
        {
            // Stop is offered only while a run is active and no cancel has been requested yet.
            return _worker.IsBusy && !_worker.CancellationPending && _worker.WorkerSupportsCancellation;
        }

        public void ZatrzymajWysylkeExecute()
        {
            // CancelAsync only sets CancellationPending; the loop in worker_DoWork checks it
            // before each notification, so a send already started completes.
            _worker.CancelAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. ToList takes a snapshot of the checked items, so
            // checking or unchecking rows during the run has no effect.
            var zaznaczonePowiadomienia = WyswietlonePowiadomienia.Where(x => x.Zaznaczony).ToList();
            ZbiorczaWysylkaLiczba = zaznaczonePowiadomienia.Count;
            ZbiorczaWysylkaObecny = 0;
            for (int i = 0; i < zaznaczonePowiadomienia.Count; i++)
            {

                // Setting e.Cancel makes worker_RunWorkerCompleted see Cancelled and show the stop
                // message.
                if (_worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                var powiadomienie = zaznaczonePowiadomienia[i];
                // Each notification is re-read by ID, so the decision uses the stored state. A
                // missing, already sent or inactive one is skipped, and the Wyslij result is not
                // collected.
                var nowe = _historia.PobierzPowiadomienia(null,DateTime.MinValue, DateTime.MaxValue,DateTime.MinValue, DateTime.MaxValue, powiadomienie.ID).FirstOrDefault();
                if (nowe != null && !nowe.CzyWyslane && nowe.Audyt.CzyAktywny)
                {
                    Wyslij(nowe);
                }
                // The count processed so far is reported, not a percentage; skipped items still
                // advance it, so the last report equals ZbiorczaWysylkaLiczba.
                _worker.ReportProgress((i + 1));
            }

        }
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the item count reported by worker_DoWork and is copied as
            // is.
            ZbiorczaWysylkaObecny = e.ProgressPercentage;
            ZbiorczaWysylkaWiadomosc = $"{ZbiorczaWysylkaObecny} z {ZbiorczaWysylkaLiczba}";
        }
        private void worker_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            // A cancelled run shows an information box and a failed run shows the exception; a
            // normal finish shows nothing.
            if (e.Cancelled)
            {
                DXMessageBox.Show("Zatrzymano proces wysyłki powiadomień.", "Wysyłka zbiorcza", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else if (e.Error != null)
            {
                new BladViev(new BladVievModel(e.Error)).ShowDialog();
            }
        }

        public ICommand UsunZaznaczone
        {
            get { return new RelayCommand(UsunZaznaczoneExecute, CanUsunZaznaczoneExecute); }
        }

        public bool CanUsunZaznaczoneExecute()
        {
            return true;
        }

        public void UsunZaznaczoneExecute()
        {
            // Nothing is asked or deleted when no row is checked; the prompt shows the number of
            // checked rows.
            var zaznaczone = WyswietlonePowiadomienia.Where(x => x.Zaznaczony).ToList();
            if (zaznaczone.Any() && MessageBoxResult.Yes == DXMessageBox.Show($"Czy chcesz usunąć {zaznaczone.Count} powiadomień?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                foreach (var powiadomienie in zaznaczone)
                {
                    // Deletions run one by one, and a failed one leaves its row in the list
                    // without any message.
                    if (_historia.UsunPowiadomienie(powiadomienie.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                    {
                        WyswietlonePowiadomienia.Remove(powiadomienie);
                    }
                }
            }

        }

        #endregion
        #region Metody prywatne

        /// <summary>
        /// Returns true only when matching settings exist and the service reports success. In both
        /// service outcomes the in-memory notification is marked sent or failed with the logged-in
        /// user's ID, and without matching settings it is left untouched.
        /// </summary>
        private bool Wyslij(Powiadomienie powiadomienie)
        {
            var ok = false;
            // Settings are matched by Guid, and the first match wins if several share it.
            var ustawienia =
                this._ustawienia.Ustawienia.Where(x => x.Guid == powiadomienie.GuidUstawien).FirstOrDefault();
            if (ustawienia != null)
            {
                ok = _powiadomienia.Wyslij(powiadomienie, ustawienia,AdminPrefs.Instance.GetIdZalogowanego());
                if (ok)
                {
                    powiadomienie.UstawJakoWyslane(AdminPrefs.Instance.GetIdZalogowanego());
                }
                else
                {
                    powiadomienie.UstawBledWyslania("Odśwież wyniki aby zobaczyć błędy", AdminPrefs.Instance.GetIdZalogowanego());
                }
            }
            return ok;
        }

        #endregion
        #region Zdarzenia

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every property setter and command announcement goes through this overload.
        /// </summary>
        protected void Changed(string propertyName)
        {
            Changed(new PropertyChangedEventArgs(propertyName));
        }

        protected void Changed(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local keeps it from turning null between the check and the
            // call if a subscriber detaches meanwhile.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion
    }
}
