/*
 * Base view model for the shipping label form window that a WPF view binds to. It holds the form
 * state and exposes relay commands to cancel, to confirm and to add packages: by scanned code,
 * from a packaging picker or from a package dictionary. Other commands remove or duplicate
 * packages, refresh a package summary and show a diagnostic report. Derived classes own the
 * package collection and reach it only through the abstract hooks that these commands call.
 * Setters raise PropertyChanged, and some also raise it for command properties, so bindings fetch
 * a fresh command whose CanExecute reflects the new state. Which services are available depends on
 * the constructor used.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.OPAKOWANIA;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
    public abstract class FormularzListuViewModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Service fields are assigned only in the constructors. The seven-argument constructor
        /// leaves _wyborOpakowania and _bazaUstawien unset, and the parameterless one leaves every
        /// service unset.
        /// </summary>
        IWindowService _windowService;
        IMessageBoxService _messageService;
        IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        IWyborOpakowan _wyborOpakowania;
        IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Protected so derived classes can use the package dictionary directly, besides the
        /// dictionary picker command below.
        /// </summary>
        protected DorvaTor.Model.INTERFEJSY.IHistoriaSlownikPaczek _slownikPaczek;
        #region Stan interfejsu
        DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu stan;
        /// <summary>
        /// Besides itself, the setter also notifies KopiujStanKomunikacji so a binding to that
        /// command is re-read whenever the preparation state object changes.
        /// </summary>
        public DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu Stan
        {
            get
            {
                return stan;
            }
            set
            {
                // object.Equals is null-safe and uses the type's own Equals, so assigning an equal
                // state raises nothing.
                if (object.Equals(stan, value)) return;
                stan = value;
                RaisePropertyChanged(nameof(KopiujStanKomunikacji));
                RaisePropertyChanged(nameof(Stan));
            }
        }

        bool czyTrybEdycji;
        public bool CzyTrybEdycji
        {
            get
            {
                return czyTrybEdycji;
            }
            set
            {
                if (czyTrybEdycji == value)
                {
                    return;
                }
                czyTrybEdycji = value;
                RaisePropertyChanged(nameof(CzyTrybEdycji));
            }
        }
        string komunikaty;
        public string Komunikaty
        {
            get
            {
                return komunikaty;
            }
            set
            {
                if (string.Equals(komunikaty, value)) return;

                komunikaty = value;
                RaisePropertyChanged(nameof(Komunikaty));
            }
        }
        /// <summary>
        /// With either service-taking constructor this starts true and stays true on Anuluj or a
        /// plain window close. Only a successful Zatwierdz sets it to false, which tells an
        /// accepted form from an abandoned one.
        /// </summary>
        bool czyPominiety;
        public bool CzyPominiety
        {
            get
            {
                return czyPominiety;
            }
            set
            {
                if (czyPominiety == value)
                {
                    return;
                }
                czyPominiety = value;
                RaisePropertyChanged(nameof(CzyPominiety));
            }
        }


        /// <summary>
        /// Product feature flags that gate the two packaging commands. The private setter is used
        /// only by the ten-argument constructor, and it notifies both commands so their CanExecute
        /// is re-evaluated.
        /// </summary>
        IFunkcjeWWersjachFormularzListu funkcjeProduktu;
        public IFunkcjeWWersjachFormularzListu FunkcjeProduktu
        {
            get
            {
                return funkcjeProduktu;
            }
            private set
            {
                if (object.Equals(funkcjeProduktu, value)) return;

                funkcjeProduktu = value;
                RaisePropertyChanged(nameof(DodajPaczkeZeSkanuOpakowania));
                RaisePropertyChanged(nameof(WyswietlOpakowaniaDoDodania));

                RaisePropertyChanged(nameof(FunkcjeProduktu));
            }
        }


        /// <summary>
        /// Text typed or scanned into the action code box. Notifying DodajPaczkeZeSkanuOpakowania
        /// makes the scan command re-check its CanExecute, which depends on this text being
        /// non-blank.
        /// </summary>
        private string _WpisanyKodAkcji;
        public string WpisanyKodAkcji
        {
            get
            {
                return _WpisanyKodAkcji;
            }
            set
            {
                if (string.Equals(_WpisanyKodAkcji, value)) return;

                _WpisanyKodAkcji = value;
                RaisePropertyChanged(nameof(DodajPaczkeZeSkanuOpakowania));
                RaisePropertyChanged(nameof(WpisanyKodAkcji));
            }
        }

        /// <summary>
        /// Background for the scan status: set to Pink after a failure and LightGreen after a
        /// success.
        /// </summary>
        private Brush _StatusSkanowaniaKoduAkcjiTlo;
        public Brush StatusSkanowaniaKoduAkcjiTlo
        {
            get
            {
                return _StatusSkanowaniaKoduAkcjiTlo;
            }
            set
            {
                if (object.Equals(_StatusSkanowaniaKoduAkcjiTlo, value)) return;

                _StatusSkanowaniaKoduAkcjiTlo = value;
                RaisePropertyChanged(nameof(StatusSkanowaniaKoduAkcjiTlo));
            }
        }

        private string _StatusSkanowaniaKoduAkcji;
        public string StatusSkanowaniaKoduAkcji
        {
            get
            {
                return _StatusSkanowaniaKoduAkcji;
            }
            set
            {
                if (string.Equals(_StatusSkanowaniaKoduAkcji, value)) return;

                _StatusSkanowaniaKoduAkcji = value;
                RaisePropertyChanged(nameof(StatusSkanowaniaKoduAkcji));
            }
        }

        string informacjaOPaczkach;
        public string InformacjaOPaczkach
        {
            get
            {
                return informacjaOPaczkach;
            }
            set
            {
                if (string.Equals(informacjaOPaczkach, value)) return;

                informacjaOPaczkach = value;
                RaisePropertyChanged(nameof(InformacjaOPaczkach));
            }
        }
        #endregion

        #region Komendy
        /// <summary>
        /// Every get builds a new RelayCommand instance; nothing is cached, which is why re-raising
        /// a command's name refreshes the binding.
        /// </summary>
        public ICommand Anuluj
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(AnulujExecute, CanAnulujExecute);
            }
        }

        public bool CanAnulujExecute()
        {
            return true;
        }

        /// <summary>
        /// Marks the form as skipped, then closes each application window whose DataContext is this
        /// very instance.
        /// </summary>
        public void AnulujExecute()
        {
            CzyPominiety = true;

            WindowCollection openWindows = Application.Current.Windows;

            for (int i = 0; i < openWindows.Count; i++)
            {
                if (openWindows[i].DataContext == this)
                {
                    openWindows[i].Close();
                }
            }
        }

        public ICommand Zatwierdz
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(ZatwierdzExecute, CanZatwierdzExecute);
            }
        }

        public bool CanZatwierdzExecute()
        {
            return true;
        }

        public void ZatwierdzExecute()
        {
            // The derived class decides whether the form is complete; when it refuses, nothing
            // changes and the window stays open.
            if (!CzyMoznaZatwierdzic())
            {
                return;
            }

            // The derived class commits its data before CzyPominiety is cleared and the window
            // closes.
            Zatwierdzone();

            CzyPominiety = false;
            WindowCollection openWindows = Application.Current.Windows;
            for (int i = 0; i < openWindows.Count; i++)
            {
                if (openWindows[i].DataContext == this)
                {
                    openWindows[i].Close();
                }
            }
        }

        public ICommand WybierzZeSlownikaPaczek
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(WybierzZeSlownikaPaczekExecute, CanWybierzZeSlownikaPaczekExecute);
            }
        }
      
        public bool CanWybierzZeSlownikaPaczekExecute()
        {
            return SprawdzCzyWybranoPodpaczke();
        }

        public void WybierzZeSlownikaPaczekExecute()
        {
            // Only dictionary entries whose audit marks them active are offered; _slownikPaczek
            // must have been supplied by a constructor.
            ListaSlownikaPaczekViewModel viewModel = new ListaSlownikaPaczekViewModel(_slownikPaczek.PobierzWartosciSlownikaPaczek().Where(x=>x.Audyt.CzyAktywny).ToList());
            (new ListaSlownikaPaczekView(viewModel)).ShowDialog();
            // ShowDialog blocks until the picker closes; the package is overwritten only when the
            // user actually chose an entry.
            if (viewModel.CzyWybrano)
            {
                NadpiszPaczkeZeSlwonika(viewModel.WybranaWartosc);
            }
        }

        /// <summary>
        /// Hooks implemented by the derived form, which owns the package list.
        /// SprawdzCzyWybranoPodpaczke gates every command that acts on the selected package.
        /// </summary>
        protected abstract bool SprawdzCzyWybranoPodpaczke();
        protected abstract int GetLiczbaPaczek();
        protected abstract decimal GetWagaPaczekWKg();
        protected abstract void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc);

        protected abstract void UsunWszystkiePaczki();
        protected abstract void UsunOstatniaPaczke();
        protected abstract void UsunWybranaPaczke();
        protected abstract void DodajPaczkeZOpakowania(List<Opakowanie> opakowania);
        protected abstract bool CzyMoznaZatwierdzic();
        protected abstract void Zatwierdzone();

        #region Podgląd

        public ICommand DodajPaczkeZeSkanuOpakowania
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(DodajPaczkeZeSkanuOpakowaniaExecute, CanDodajPaczkeZeSkanuOpakowaniaExecute);
            }
        }

        public bool CanDodajPaczkeZeSkanuOpakowaniaExecute()
        {
            // True only when the scanning feature flag is on and the code is not blank; a null
            // FunkcjeProduktu counts as off. For example, flag on with code "  " gives false.
            return (!(FunkcjeProduktu?.OknoListuSkanowanieOpakowania ?? false) )? false : !(string.IsNullOrWhiteSpace(WpisanyKodAkcji));
        }

        /// <summary>
        /// Reports every outcome through the status text and brush instead of propagating errors,
        /// and clears the entered code on every path so the next scan starts empty.
        /// </summary>
        public void DodajPaczkeZeSkanuOpakowaniaExecute()
        {
            if (string.IsNullOrWhiteSpace(WpisanyKodAkcji))
            {
                WpisanyKodAkcji = string.Empty;
                StatusSkanowaniaKoduAkcji = "Brak kodu";
                StatusSkanowaniaKoduAkcjiTlo = Brushes.Pink;
                return;
            }
            try
            {
                var z = _wyborOpakowania.Pobierz(WpisanyKodAkcji);
                if (z == null || !z.Any())
                {
                    // The message is built before the code is cleared because it quotes the code.
                    StatusSkanowaniaKoduAkcji = "Nie znaleziono opakowań dla kodu " + WpisanyKodAkcji;
                    WpisanyKodAkcji = string.Empty;
                    StatusSkanowaniaKoduAkcjiTlo = Brushes.Pink; return;
                }

                DodajPaczkeZOpakowania(z);
                WpisanyKodAkcji = string.Empty;
                StatusSkanowaniaKoduAkcji = "OK"; StatusSkanowaniaKoduAkcjiTlo = Brushes.LightGreen;
            }
            catch (Exception e) 
            {
                Loger.Instance.ZalogujBlad(e);
                WpisanyKodAkcji = string.Empty;
                StatusSkanowaniaKoduAkcji = e.Message;
                StatusSkanowaniaKoduAkcjiTlo = Brushes.Pink;
            }
        }


        public ICommand WyswietlOpakowaniaDoDodania
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(WyswietlOpakowaniaDoDodaniaExecute, CanWyswietlOpakowaniaDoDodaniaExecute);
            }
        }

        public bool CanWyswietlOpakowaniaDoDodaniaExecute()
        {
            return FunkcjeProduktu?.OknoListuWyborOpakowania ?? false;
        }

        public void WyswietlOpakowaniaDoDodaniaExecute()
        {
            // Offers the full packaging list; requires the ten-argument constructor so
            // _wyborOpakowania is set.
            var viewModel = new WyborOpakowaniaViewModel(_wyborOpakowania.Pobierz());
            _windowService.ShowWindow(viewModel, "Wybór opakowania");
            if (viewModel.CzyZapisany)
            {
                // Simple packaging adds one package. Composite packaging is expanded into its
                // components, and other kinds are ignored.
                if (viewModel.WybraneOpakowanie.Rodzaj == RodzajOpakowaniaEnum.Proste)
                {
                    DodajPaczkeZOpakowania(new List<Opakowanie>() { viewModel.WybraneOpakowanie });
                }
                else if (viewModel.WybraneOpakowanie.Rodzaj == RodzajOpakowaniaEnum.Zbiorcze)
                {
                    var zOpakSkladajacegoSieZOpakowan = _wyborOpakowania.PobierzZbiorcze(viewModel.WybraneOpakowanie.IdDefinicji);
                    if (zOpakSkladajacegoSieZOpakowan == null)
                    {
                        // A composite definition that cannot be found escapes the command as an
                        // InvalidOperationException rather than a status message.
                        throw new InvalidOperationException();
                    }
                    // For example, a composite of three components becomes a list of three
                    // Opakowanie passed to the derived add in one call.
                    var opakowaniaZbiorczego = zOpakSkladajacegoSieZOpakowan.Skladniki.Select(x => x.Opakowanie).ToList();
                    DodajPaczkeZOpakowania(opakowaniaZbiorczego);
                }
            }
        }
        #endregion /// podgląd

        public ICommand UsunWszystkieWyswietlonePaczki
        {
            get 
            {
                return new DorvaTor.View.COMMON.RelayCommand(UsunWszystkieWyswietlonePaczkiExecute, CanUsunWszystkieWyswietlonePaczkiExecute);
            }
        }

        public bool CanUsunWszystkieWyswietlonePaczkiExecute()
        {
            return true;
        }

        public void UsunWszystkieWyswietlonePaczkiExecute()
        {
            UsunWszystkiePaczki();
        }

        public ICommand UsunOstatniaPaczkeZWyswietlonych
        {
            get
            {
                // Always executable; handling an already empty list is left to the derived
                // implementation.
                return new DorvaTor.View.COMMON.RelayCommand(UsunOstatniaPaczke, () => true);
            }
        }

        public ICommand UsunWybranaPaczkeZWyswietlonych
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(UsunWybranaPaczke, SprawdzCzyWybranoPodpaczke);
            }
        }

        #region Duplikowanie podpaczki
        /// <summary>
        /// Initialized to 1 by every constructor.
        /// </summary>
        int pozadanaLiczbaDuplikatow;
        public int PozadanaLiczbaDuplikatow
        {
            get
            {
                return pozadanaLiczbaDuplikatow;
            }
            set
            {
                if (pozadanaLiczbaDuplikatow == value)
                {
                    return;
                }
                pozadanaLiczbaDuplikatow = value;
                RaisePropertyChanged(nameof(PozadanaLiczbaDuplikatow));
            }
        }

        public ICommand DuplikujPodpaczke
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand<object>(DuplikujPodpaczkeExecute, CanDuplikujPodpaczkeExecute);
            }
        }

        public bool CanDuplikujPodpaczkeExecute(object liczbaDuplikatow)
        {
            return SprawdzCzyWybranoPodpaczke();
        }

        public void DuplikujPodpaczkeExecute(object liczbaDuplikatow)
        {
            // A null parameter duplicates once. Otherwise the parameter's text is parsed with
            // int.Parse, so non-numeric text throws FormatException, zero or negative values
            // duplicate nothing, and "3" duplicates the selected package three times.
            if (liczbaDuplikatow != null)
            {
                int liczbaDuplikatowInt = int.Parse(liczbaDuplikatow.ToString());
                for (int i = 0; i < liczbaDuplikatowInt; i++)//POWIELAM PACZKE WYBRANA
                {
                    DuplikujWybranaPodpaczke();
                }
            }
            else
            {
                DuplikujWybranaPodpaczke();
            }
        }

        protected abstract void DuplikujWybranaPodpaczke();
        #endregion

        #region Przycisk z historią
        public ICommand KopiujStanKomunikacji
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand<object>(KopiujStanKomunikacjiExecute, CanKopiujStanKomunikacjiExecute);
            }
        }

        public bool CanKopiujStanKomunikacjiExecute(object list)
        {
            return true;
        }

        /// <summary>
        /// Builds a diagnostic text and shows it as an error dialog. The text includes the state
        /// description, the assembly names, and source details plus JSON of the passed object. The
        /// carrier's errors become the dialog message, and a help link is taken from the export
        /// method.
        /// </summary>
        public void KopiujStanKomunikacjiExecute(object list)
        {
            StringBuilder s = new StringBuilder();

            

            //Stan
            string komunikat = string.Empty;
            string linkDoForum = string.Empty;

            if (Stan != null)
            {
                var stanOpisowy = Stan.GetStanKomunikacji();
                s.AppendLine(stanOpisowy);
                // The carrier's error lines are joined with newlines into the dialog message; with
                // no state the message part after the heading stays empty.
                komunikat = Laczenie.ZlaczStringi(Stan.Bledy, Environment.NewLine);
            }
            s.AppendLine(string.Empty);

            //Wersja
            s.AppendLine("------------ DANE WERSJI -------------");
            // GetCallingAssembly reports the assembly of whatever called this method.
            // GetEntryAssembly can be null, hence the null-conditional calls on the first two.
            Assembly assembly_1 = Assembly.GetCallingAssembly();
            Assembly assembly_2 = Assembly.GetEntryAssembly();
            Assembly assembly_3 = Assembly.GetExecutingAssembly();

            s.AppendLine("Aplikacja (entry): " + assembly_2?.GetName().FullName.ToString());
            s.AppendLine("Aplikacja (calling): " + assembly_1?.GetName().FullName.ToString());
            s.AppendLine("Aplikacja (executing): " + assembly_3.GetName().FullName.ToString());

            // Only DaneNadania gets the source section and a help link; any other non-null object
            // is just typed and serialized.
            if (list != null && list is DorvaTor.ModelSTD.COMON.ABSTRAKTY.DaneNadania)
            {
                DorvaTor.ModelSTD.COMON.ABSTRAKTY.DaneNadania d = (DorvaTor.ModelSTD.COMON.ABSTRAKTY.DaneNadania)list;
                s.AppendLine(string.Empty);
                s.AppendLine("------------ DANE ŹRÓDŁA -------------");
                s.AppendLine("Konto: " + d.NazwaKonta + " (" + d.GuidKonta + ")");
                s.AppendLine($"Źródło: {d.Pms} {d.NumerPms} ({d.IdPms})");
                s.AppendLine("Baza: " + d.NazwaBazy);
                var metoda = DorvaTor.ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(d.MetodaEksportu);
                // An export method that MetodyEksportu does not know is shown as "??" and yields
                // an empty link.
                s.AppendLine($"Metoda eksportu: {metoda?.NazwaPelna??"??"} ({d.MetodaEksportu})");

                s.AppendLine(string.Empty);
                s.AppendLine("------------ DANE LIST -------------");
                s.AppendLine(list.GetType().ToString());
                s.AppendLine(DorvaTor.Model.COMON.Serializacja.SerializeObjectToJsonString<DorvaTor.ModelSTD.COMON.ABSTRAKTY.DaneNadania>(d));
                linkDoForum = metoda?.LinkDoStronyZTypowymiBledami??string.Empty;
            }
            else
            {
                if (list != null)
                {
                    s.AppendLine("------------ DANE LIST -------------");
                    s.AppendLine(list.GetType().ToString());
                    s.AppendLine(DorvaTor.Model.COMON.Serializacja.SerializeObjectToJsonString<object>(list));
                }
            }


            // The heading text is fixed, and the collected diagnostics travel as the exception's
            // detail text for copying.
            WyswietlenieBleduService.Wyswietl(
                     new KomunikatZOpisemException(
                     "Serwer przewoźnika odrzucił utworzenie listu przewozowego z powodu błędów:" + Environment.NewLine + komunikat ,
                     linkDoForum,
                     new List<string>()
            {
                 "1. Przeczytaj komunikaty od przewoźnika i sprawdź czy możesz je poprawić na formularzu listu",
                 " jeżeli to nie pomogło, to ",
                 "1. Sprawdź na forum programu czy nie ma już informacji dla tego błędu",
                 " jeżeli to nie pomogło, to ",
                 "1. Skopiuj komunikat przyciskiem i prześlij go do nas. Postaramy się Tobie pomóc"
            },
                     s.ToString(), null));
            
        }
        #endregion

        #region Informacja o paczkach
        /// <summary>
        /// Without services, only the duplicate count and the summary are set. The summary refresh
        /// runs the derived overrides of GetLiczbaPaczek and GetWagaPaczekWKg before any derived
        /// constructor body has executed.
        /// </summary>
        public FormularzListuViewModelBase()
        {
            PozadanaLiczbaDuplikatow = 1;
            this.OdswierzInformacjeOPaczkachExecute();
        }
        /// <summary>
        /// Without packaging services and feature flags, FunkcjeProduktu stays null, so both
        /// packaging commands report not executable. Unlike the parameterless constructor, this one
        /// does not compute the package summary.
        /// </summary>
        public FormularzListuViewModelBase(DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu stan, bool czyTrybEdycji, string komunikaty, DorvaTor.Model.INTERFEJSY.IHistoriaSlownikPaczek slownikPaczek, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            Stan = stan;
            CzyTrybEdycji = czyTrybEdycji;
            Komunikaty = komunikaty;
            _slownikPaczek = slownikPaczek;
            _windowService = windowService;
            _messageService = messageService;
            CzyPominiety = true;
            PozadanaLiczbaDuplikatow = 1;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
        }

        /// <summary>
        /// Full constructor. FunkcjeProduktu is assigned last, and its setter raises change
        /// notifications for both packaging commands.
        /// </summary>
        public FormularzListuViewModelBase(DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu stan, bool czyTrybEdycji, string komunikaty, DorvaTor.Model.INTERFEJSY.IHistoriaSlownikPaczek slownikPaczek, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IWyborOpakowan wyborOpakowan, IFunkcjeWWersjachFormularzListu funkcjeProduktu, IBazaUstawien bazaUstawien)
        {
            Stan = stan;
            CzyTrybEdycji = czyTrybEdycji;
            Komunikaty = komunikaty;
            _slownikPaczek = slownikPaczek;
            _wyborOpakowania = wyborOpakowan;
            _windowService = windowService;
            _messageService = messageService;
            _bazaUstawien = bazaUstawien;
            CzyPominiety = true;
            PozadanaLiczbaDuplikatow = 1;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            FunkcjeProduktu = funkcjeProduktu;
        }

        /// <summary>
        /// Matches NotifyCollectionChangedEventHandler so it can be attached to a package
        /// collection's CollectionChanged; sender and change details are ignored and the whole
        /// summary is recomputed.
        /// </summary>
        public void ZaktualizowanaKolekcjaPaczek(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.OdswierzInformacjeOPaczkachExecute();
        }

        public ICommand OdswierzInformacjeOPaczkach
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(OdswierzInformacjeOPaczkachExecute, CanOdswierzInformacjeOPaczkachExecute);
            }
        }

        public bool CanOdswierzInformacjeOPaczkachExecute()
        {
            return true;
        }

        public void OdswierzInformacjeOPaczkachExecute()
        {
            var liczbaPaczek = GetLiczbaPaczek();
            var wagaPaczek = GetWagaPaczekWKg();
            // For example, two packages weighing 3.5 kg give "Li: 2, waga: 3.5 kg", with the
            // decimal formatted in the current culture.
            InformacjaOPaczkach = $"Li: {liczbaPaczek}, waga: {wagaPaczek} kg";
        }
        #endregion


        #endregion/// komendy

        /// <summary>
        /// Throws KomunikatException when no search service or no source is configured. Returns
        /// null when the search reports no result, and otherwise the found contractor converted for
        /// the given export method, typed as object for the caller to cast.
        /// </summary>
        protected object WyszukajKontrahenta(MetodaEksportuEnum metoda)
        {
            if(_wyszukiwarkaKontrahentow==null || _wyszukiwarkaKontrahentow.LiczbaZrodel == 0)
            {
                throw new KomunikatException("Brak zdefiniowanej wyszukiwarki kontrahentów");
            }
            if (_wyszukiwarkaKontrahentow.Wyszukaj())
            {
                return _wyszukiwarkaKontrahentow.KonwertujNaMetode(metoda);
            }
            return null;
        }

        /// <summary>
        /// Checks the entered code in a fixed order: blank, then the three exact, case-sensitive
        /// action codes, and only then treats it as a packaging code. An unrecognized code with
        /// scanning disabled leaves the text and status untouched.
        /// </summary>
        public void ProcesuKodAkcji()
        {
            if (string.IsNullOrWhiteSpace(WpisanyKodAkcji))
            {
                StatusSkanowaniaKoduAkcji = "BRAK KODU";
                StatusSkanowaniaKoduAkcjiTlo = Brushes.Pink;
                return;
            }
            else if (WpisanyKodAkcji == KodyAkcjiFormularza.UsunWszystkiePaczki)
            {
                //WSZYSTKIE PACZKI W FORMULARZY SA USUWANE
                UsunWszystkiePaczki();
                WpisanyKodAkcji = string.Empty;
                StatusSkanowaniaKoduAkcji = "OK";
                StatusSkanowaniaKoduAkcjiTlo = Brushes.LightGreen;
                return;
            }
            else if (WpisanyKodAkcji == KodyAkcjiFormularza.UsunWybranaPaczke)
            {
                // Removal needs a selected package; without one the code is still cleared and a
                // failure status shown.
                if (SprawdzCzyWybranoPodpaczke())
                {
                    UsunWybranaPaczke();
                    WpisanyKodAkcji = string.Empty;
                    StatusSkanowaniaKoduAkcji = "OK";
                    StatusSkanowaniaKoduAkcjiTlo = Brushes.LightGreen;
                    return;
                }
                else
                {
                    WpisanyKodAkcji = string.Empty;
                    StatusSkanowaniaKoduAkcji = "Nie wybrano paczki";
                    StatusSkanowaniaKoduAkcjiTlo = Brushes.Pink;
                    return;
                }
            }
            else if (WpisanyKodAkcji == KodyAkcjiFormularza.UsunOstatniaPaczke)
            {
                UsunOstatniaPaczke();
                WpisanyKodAkcji = string.Empty;
                StatusSkanowaniaKoduAkcji = "OK";
                StatusSkanowaniaKoduAkcjiTlo = Brushes.LightGreen;
                return;
            }
            else if (CanDodajPaczkeZeSkanuOpakowaniaExecute())
            {
                DodajPaczkeZeSkanuOpakowaniaExecute();
            }
        }

        public List<PrzypisanySkrotKlawiszowy> PobierzPrzypisaneSkroty()
        {
            // Reads the keyboard shortcuts stored for the active settings profile; requires
            // _bazaUstawien from the ten-argument constructor.
            var ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<PrzypisaneSkrotyKlawiszowe>(RodzajUstawienia.SkrotyKlawiszowe);
            if (ustawienia == null)
            {
                // With no stored setting an empty list is returned, so callers can iterate without
                // a null check.
                return new List<PrzypisanySkrotKlawiszowy>();
            }
            return ustawienia.Skróty;
        }

        #region Nofifity
        /// <summary>
        /// Keeps the event's handler list out of binary serialization of this object.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// CallerMemberName fills in the calling member's name, so a property setter can call this
        /// with no argument.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string nazwaWlasciwosci = null)
        {
            RaisePropertyChanged(nazwaWlasciwosci);
        }

        protected void Powiadom(string nazwaWlasciwosci) => RaisePropertyChanged(nazwaWlasciwosci);
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => RaisePropertyChanged(eventArgs);

        /// <summary>
        /// Expects a lambda whose body is a member access, such as () =&gt; Stan; any other body
        /// shape throws InvalidCastException on the cast.
        /// </summary>
        protected void OnPropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> wlasciwosc)
        {
            RaisePropertyChanged(((System.Linq.Expressions.MemberExpression)wlasciwosc.Body).Member.Name);
        }
        #endregion
    }
}
