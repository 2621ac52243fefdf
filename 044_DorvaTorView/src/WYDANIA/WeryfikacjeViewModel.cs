/*
 * Lets the user browse, delete and merge verification records (headers with their barcode scans)
 * for one object, found by object kind and id. A search loads the headers from the store. Running
 * the scan command on the selected header loads its scans and warns about unrecognised barcodes.
 * When a full object was supplied, the command also feeds those scans into the object to recompute
 * the stock holdings shown for comparison. Deleting asks for confirmation first. Merging copies
 * the scans of all selected headers into one new finished record and then reloads the list. The
 * displayed collections are created once, and the code here clears and refills them rather than
 * replacing them.
 */
using DevExpress.Xpf.CodeView;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.WYDANIA.WERYFIKACJA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// OnPropertyChanged and the PrzedZapisem hook overridden at the end come from
    /// UstawieniaViewModelBase.
    /// </summary>
    public class WeryfikacjeViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaDokumentowMagazynowych _bazaWydan;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        /// <summary>
        /// Stays null unless the IWeryfikowanyObiekt overload of UstawObiekt was called. While it
        /// is null, OdswiezStanObiektu does nothing and a merge takes the object id, number and
        /// kind from the first selected header.
        /// </summary>
        private IWeryfikowanyObiekt _weryfikowanyObiekt;

        public WeryfikacjeViewModel(IBazaDokumentowMagazynowych bazaWydan, IMessageBoxService messageService,
                                    IWindowService windowService)
        {
            // Each service is checked here, so the methods below call them without null checks.
            _bazaWydan = bazaWydan ?? throw new ArgumentNullException(nameof(bazaWydan));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));

            // Commands only Clear and AddRange these instances, so views bound to them keep the
            // same collections.
            WyswietloneNaglowki = new System.Collections.ObjectModel.ObservableCollection<NaglowekWeryfikacji>();
            WybraneNaglowki = new System.Collections.ObjectModel.ObservableCollection<NaglowekWeryfikacji>();
            WyswietloneSkany = new System.Collections.ObjectModel.ObservableCollection<SkanWeryfikacji>();
            WyswietloneStanyPosiadania = new System.Collections.ObjectModel.ObservableCollection<StanPosiadaniaTowaru>();

            // Offers every value of the enum for the kind picker, and the first one becomes the
            // default search kind.
            DostepneRodzajeObiektu = EnumExtension.GetObservableCollection<RodzajWeryfikowanegoObiektu>();
            WyszukiwanieRodzaj = DostepneRodzajeObiektu.FirstOrDefault();
        }

        #region API

        /// <summary>
        /// Runs the search with the kind and id just set, and only then sets CzyZablokowanaZmiana.
        /// _weryfikowanyObiekt is left unchanged here, so stock refresh works only if an object was
        /// set earlier.
        /// </summary>
        public void UstawObiekt(RodzajWeryfikowanegoObiektu rodzaj, string idObiektu)
        {
            WyszukiwanieRodzaj = rodzaj;
            WyszukiwanieIdObiektu = idObiektu;
            WyszukajWeryfikacjeExecute();
            CzyZablokowanaZmiana = true;
        }

        /// <summary>
        /// A null obiekt throws NullReferenceException at the first line. The object is stored
        /// after the search, which reads only the kind and id, so it takes effect when scans are
        /// next displayed.
        /// </summary>
        public void UstawObiekt(IWeryfikowanyObiekt obiekt)
        {
            WyszukiwanieRodzaj = obiekt.Rodzaj;
            WyszukiwanieIdObiektu = obiekt.IdObiektu;
            WyszukajWeryfikacjeExecute();
            CzyZablokowanaZmiana = true;
            CzyPokazacPorownanie = true;
            _weryfikowanyObiekt = obiekt;
        }

        /// <summary>
        /// Must run after WyswietloneSkany has been filled. It pushes the scans shown into the
        /// object and then shows the holdings the object reports. If no scans were loaded, the
        /// object gets an empty list.
        /// </summary>
        private void OdswiezStanObiektu()
        {
            if (_weryfikowanyObiekt is null)
                return;

            WyswietloneStanyPosiadania.Clear();
            // ToList hands the object its own list rather than the bound collection.
            _weryfikowanyObiekt.AktualizujSkanami(WyswietloneSkany.ToList());
            var stanyPosiadania = _weryfikowanyObiekt.GetStany();
            if (stanyPosiadania is not null && stanyPosiadania.Any())
                WyswietloneStanyPosiadania.AddRange(stanyPosiadania);
        }

        #endregion API

        #region Właściwości

        private bool _czyZablokowanaZmiana;
        public bool CzyZablokowanaZmiana
        {
            get { return _czyZablokowanaZmiana; }
            set
            {
                if (_czyZablokowanaZmiana == value)
                    return;

                _czyZablokowanaZmiana = value;
                OnPropertyChanged(() => CzyZablokowanaZmiana);
            }
        }

        private bool _czyPokazacPorownanie;
        public bool CzyPokazacPorownanie
        {
            get { return _czyPokazacPorownanie; }
            set
            {
                if (_czyPokazacPorownanie == value)
                    return;

                _czyPokazacPorownanie = value;
                OnPropertyChanged(() => CzyPokazacPorownanie);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<RodzajWeryfikowanegoObiektu> _dostepneRodzajeObiektu;
        public System.Collections.ObjectModel.ObservableCollection<RodzajWeryfikowanegoObiektu> DostepneRodzajeObiektu
        {
            get { return _dostepneRodzajeObiektu; }
            set
            {
                if (Equals(_dostepneRodzajeObiektu, value))
                    return;

                _dostepneRodzajeObiektu = value;
                OnPropertyChanged(() => DostepneRodzajeObiektu);
            }
        }

        private RodzajWeryfikowanegoObiektu _wyszukiwanieRodzaj;
        public RodzajWeryfikowanegoObiektu WyszukiwanieRodzaj
        {
            get { return _wyszukiwanieRodzaj; }
            set
            {
                if (_wyszukiwanieRodzaj == value)
                    return;

                _wyszukiwanieRodzaj = value;
                // Each command property builds a new RelayCommand when read, so raising change for
                // them makes bound controls fetch a fresh command and re-evaluate whether it can
                // run.
                OnPropertyChanged(() => WyszukajWeryfikacje);
                OnPropertyChanged(() => PolaczWeryfikacje);
                OnPropertyChanged(() => WyszukiwanieRodzaj);
            }
        }

        private string _wyszukiwanieIdObiektu;
        public string WyszukiwanieIdObiektu
        {
            get { return _wyszukiwanieIdObiektu; }
            set
            {
                // Ordinal comparison: "AB" and "ab" count as different, and two nulls count as
                // equal, so no event is raised.
                if (string.Equals(_wyszukiwanieIdObiektu, value, StringComparison.Ordinal))
                    return;

                _wyszukiwanieIdObiektu = value;
                OnPropertyChanged(() => WyszukajWeryfikacje);
                OnPropertyChanged(() => PolaczWeryfikacje);
                OnPropertyChanged(() => WyszukiwanieIdObiektu);
            }
        }

        /// <summary>
        /// Raises only its own change, because neither the search nor the merge enablement reads
        /// this value.
        /// </summary>
        private string _wyszukiwanieNumerObiektu;
        public string WyszukiwanieNumerObiektu
        {
            get { return _wyszukiwanieNumerObiektu; }
            set
            {
                if (string.Equals(_wyszukiwanieNumerObiektu, value, StringComparison.Ordinal))
                    return;

                _wyszukiwanieNumerObiektu = value;
                OnPropertyChanged(() => WyszukiwanieNumerObiektu);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<NaglowekWeryfikacji> _wyswietloneNaglowki;
        public System.Collections.ObjectModel.ObservableCollection<NaglowekWeryfikacji> WyswietloneNaglowki
        {
            get { return _wyswietloneNaglowki; }
            set
            {
                if (Equals(_wyswietloneNaglowki, value))
                    return;

                _wyswietloneNaglowki = value;
                OnPropertyChanged(() => WyszukajWeryfikacje);
                OnPropertyChanged(() => UsunWeryfikacje);
                OnPropertyChanged(() => PolaczWeryfikacje);
                OnPropertyChanged(() => WyswietloneNaglowki);
            }
        }

        /// <summary>
        /// The multi-selection used by the merge. Adding or removing items does not call this
        /// setter, only replacing the collection does.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<NaglowekWeryfikacji> _wybraneNaglowki;
        public System.Collections.ObjectModel.ObservableCollection<NaglowekWeryfikacji> WybraneNaglowki
        {
            get { return _wybraneNaglowki; }
            set
            {
                if (Equals(_wybraneNaglowki, value))
                    return;

                _wybraneNaglowki = value;
                OnPropertyChanged(() => PolaczWeryfikacje);
                OnPropertyChanged(() => WybraneNaglowki);
            }
        }

        /// <summary>
        /// Selecting a header does not load its scans by itself; WyswietlSkanyWeryfikacji must be
        /// run.
        /// </summary>
        private NaglowekWeryfikacji _wybranyNaglowek;
        public NaglowekWeryfikacji WybranyNaglowek
        {
            get { return _wybranyNaglowek; }
            set
            {
                if (Equals(_wybranyNaglowek, value))
                    return;

                _wybranyNaglowek = value;
                OnPropertyChanged(() => WyswietlSkanyWeryfikacji);
                OnPropertyChanged(() => UsunWeryfikacje);
                OnPropertyChanged(() => WybranyNaglowek);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<SkanWeryfikacji> _wyswietloneSkany;
        public System.Collections.ObjectModel.ObservableCollection<SkanWeryfikacji> WyswietloneSkany
        {
            get { return _wyswietloneSkany; }
            set
            {
                if (Equals(_wyswietloneSkany, value))
                    return;

                _wyswietloneSkany = value;
                OnPropertyChanged(() => WyszukajWeryfikacje);
                OnPropertyChanged(() => WyswietlSkanyWeryfikacji);
                OnPropertyChanged(() => UsunWeryfikacje);
                OnPropertyChanged(() => PolaczWeryfikacje);
                OnPropertyChanged(() => WyswietloneSkany);
            }
        }

        private SkanWeryfikacji _wybranySkan;
        public SkanWeryfikacji WybranySkan
        {
            get { return _wybranySkan; }
            set
            {
                if (Equals(_wybranySkan, value))
                    return;

                _wybranySkan = value;
                OnPropertyChanged(() => WybranySkan);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<StanPosiadaniaTowaru> _wyswietloneStanyPosiadania;
        public System.Collections.ObjectModel.ObservableCollection<StanPosiadaniaTowaru> WyswietloneStanyPosiadania
        {
            get { return _wyswietloneStanyPosiadania; }
            set
            {
                if (Equals(_wyswietloneStanyPosiadania, value))
                    return;

                _wyswietloneStanyPosiadania = value;
                OnPropertyChanged(() => WyswietlSkanyWeryfikacji);
                OnPropertyChanged(() => WyswietloneStanyPosiadania);
            }
        }

        private StanPosiadaniaTowaru _wybranyStanPosiadania;
        public StanPosiadaniaTowaru WybranyStanPosiadania
        {
            get { return _wybranyStanPosiadania; }
            set
            {
                if (Equals(_wybranyStanPosiadania, value))
                    return;

                _wybranyStanPosiadania = value;
                OnPropertyChanged(() => WybranyStanPosiadania);
            }
        }

        #endregion Właściwości

        #region Komendy

        /// <summary>
        /// A new command object is created on every read, and it can always run.
        /// </summary>
        public ICommand WyszukajWeryfikacje => new RelayCommand(WyszukajWeryfikacjeExecute, () => true);

        /// <summary>
        /// Headers and scans are cleared before querying so scans from a previous search do not
        /// stay on screen. A null or empty result leaves both lists empty. WybranyNaglowek and the
        /// holdings list are not cleared here.
        /// </summary>
        private void WyszukajWeryfikacjeExecute()
        {
            WyswietloneNaglowki.Clear();
            WyswietloneSkany.Clear();
            var naglowki = _bazaWydan.WyszukajWeryfikacje(WyszukiwanieRodzaj, WyszukiwanieIdObiektu);
            if (naglowki is not null && naglowki.Any())
                WyswietloneNaglowki.AddRange(naglowki);
        }

        public ICommand WyswietlSkanyWeryfikacji => new RelayCommand(WyswietlSkanyWeryfikacjiExecute, () => WybranyNaglowek is not null);

        /// <summary>
        /// Counts scans whose CzyRozpoznany() is false. For example, 10 scans with 2 unrecognised
        /// show one notice with 2. The object state is refreshed even when no header was selected
        /// or no scans came back.
        /// </summary>
        public void WyswietlSkanyWeryfikacjiExecute()
        {
            WyswietloneSkany.Clear();
            if (WybranyNaglowek is not null)
            {
                var skany = _bazaWydan.PobierzSkanyWeryfikacji(WybranyNaglowek.Id);
                if (skany is not null && skany.Any())
                {
                    WyswietloneSkany.AddRange(skany);
                    // Counts over the returned sequence again, after Any and AddRange have already
                    // read it.
                    var nierozpoznaneSkany = skany.Count(x => !x.CzyRozpoznany());
                    if (nierozpoznaneSkany > 0)
                        _messageService.ShowInformation($"UWAGA! W tej weryfikacji są nierozpoznane kody kreskowe: {nierozpoznaneSkany}");
                }
            }
            OdswiezStanObiektu();
        }

        public ICommand UsunWeryfikacje => new RelayCommand(UsunWeryfikacjeExecute, () => WybranyNaglowek is not null);

        /// <summary>
        /// Reads WybranyNaglowek without a null check and relies on the command's can-execute to
        /// ensure it is set.
        /// </summary>
        private void UsunWeryfikacjeExecute()
        {
            if (_messageService.ShowQuestion("Czy na pewno chcesz usunąć weryfikację?") != MessageBoxResult.Yes)
                return;

            // The record is deleted from the store before the list changes, so if the call throws,
            // the header stays visible.
            _bazaWydan.UsunWeryfikacje(WybranyNaglowek.Id);
            WyswietloneNaglowki.Remove(WybranyNaglowek);
            // Must follow Remove, which still needs the header. Setting null also raises change so
            // the delete and scan commands become disabled.
            WybranyNaglowek = null;
            WyswietloneSkany.Clear();
        }

        /// <summary>
        /// Enabled with a single selected header, while the execute step needs at least two. With
        /// exactly one selected, the command runs and shows the error below.
        /// </summary>
        public ICommand PolaczWeryfikacje => new RelayCommand(PolaczWeryfikacjeExecute, () => WybraneNaglowki?.Any() == true);

        private void PolaczWeryfikacjeExecute()
        {
            // Covers a null selection, an empty one and a single header.
            if (WybraneNaglowki?.Any() != true || WybraneNaglowki.Count < 2)
            {
                _messageService.ShowError("Wybierz conajmniej dwie weryfikacje do połączenia.");
                return;
            }

            // The merged check is always marked finished. Its object id, number and type come from
            // the verified object, or from the first selected header when no object was set.
            var pierwszyNaglowek = WybraneNaglowki.First();
            var naglowek = new NaglowekWeryfikacji
            {
                Status = StatusWeryfikacjiObiektu.Zakonczona,
                IdObiektu = _weryfikowanyObiekt?.IdObiektu ?? pierwszyNaglowek.IdObiektu,
                NumerObiektu = _weryfikowanyObiekt?.NumerObiektu ?? pierwszyNaglowek.NumerObiektu,
                RodzajObiektu = _weryfikowanyObiekt?.Rodzaj ?? pierwszyNaglowek.RodzajObiektu,
            };
            // Scans are joined in selection order with nothing removed. For example, three records
            // with 4, 0 and 5 scans give 9 scans in the merged record.
            var skany = new List<SkanWeryfikacji>();
            foreach (var naglowekZScanami in WybraneNaglowki)
            {
                var skanyWeryfikacji = _bazaWydan.PobierzSkanyWeryfikacji(naglowekZScanami.Id);
                if (skanyWeryfikacji is not null && skanyWeryfikacji.Any())
                    skany.AddRange(skanyWeryfikacji);
            }
            // The new header is stored first to get its id, and then the scans are written under
            // that id. Both calls pass the logged-in user's id. The source records are not
            // deleted.
            var idWeryfikacji = _bazaWydan.DodajWeryfikacje(naglowek, AdminPrefs.Instance.GetIdZalogowanego());
            _bazaWydan.NadpiszSkanyWeryfikacji(idWeryfikacji, skany, AdminPrefs.Instance.GetIdZalogowanego());
            // Reloads the headers and clears the scans, so the new record appears next to its
            // sources when it matches the current search kind and id.
            WyszukajWeryfikacjeExecute();
        }

        /// <summary>
        /// Adds no check before saving, so saving is always allowed.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
        #endregion Komendy
    }
}
