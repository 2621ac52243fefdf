/*
 * Backs the dialog that edits one shipment-validation mapping; the view class only loads its XAML.
 * The view model gets the mapping wrapper and edits it in place through Wyswietlone. It uses the
 * mapping's Metoda to find the export method, fills the rule and account lists for that method's
 * interface, and preselects the account whose Id equals the mapping's GuidKonta. PrzedZapisem then
 * writes the chosen account's Id back into the mapping, or refuses the save when no account is
 * chosen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.CodeView;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.WALIDACJE
{
    /// <summary>
    /// Logika interakcji dla klasy WalidacjaPrzesylkiView.xaml
    /// </summary>
    public partial class WalidacjaPrzesylkiView : UserControl
    {
        public WalidacjaPrzesylkiView()
        {
            InitializeComponent();
        }
    }

    public class WalidacjaPrzesylkiViewModel : UstawieniaViewModelBase
    {
        private readonly IMessageBoxService _messageService;
        private readonly KontaPrzewoznikaService _kontaService;

        #region KONSTRUKTOR
        public WalidacjaPrzesylkiViewModel(IMessageBoxService messageService, WyswietlaneMapowanieWalidacjiPrzesylki mapowanie,
            KontaPrzewoznikaService kontaService)
        {
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _kontaService = kontaService ?? throw new ArgumentNullException(nameof(kontaService));

            // Offers only export methods whose interface has at least one validation rule; a fresh
            // rule factory is created for every method checked.
            DostepneMetody = MetodyEksportu.Instance.Metody.Where(x => new RegulyWalidacjiFactory().Get(x.Interfejs).Any()).ToObservableCollection();
            // Both lists must exist before the refresh below, which clears and refills them in
            // place.
            DostepneKonta = new ObservableCollection<IKontoDostepowe>();
            DostepneReguly = new ObservableCollection<RegulaWalidacji>();

            Wyswietlone = mapowanie ?? throw new ArgumentNullException(nameof(mapowanie));
            // Runs after Wyswietlone is set, because the refresh reads Wyswietlone.Mapowanie.
            OdswiezListyExecute();
        }
        #endregion

        #region POLA
        private WyswietlaneMapowanieWalidacjiPrzesylki _wyswietlone;
        private ObservableCollection<MetodaEksportu> _dostepneMetody;
        private ObservableCollection<RegulaWalidacji> _dostepneReguly;
        private ObservableCollection<IKontoDostepowe> _dostepneKonta;
        #endregion

        #region WLASCIWOSCI

        public WyswietlaneMapowanieWalidacjiPrzesylki Wyswietlone
        {
            get => _wyswietlone;
            set { _wyswietlone = value; OnPropertyChanged(nameof(OdswiezListy)); OnPropertyChanged(nameof(Wyswietlone)); }
        }

        public ObservableCollection<MetodaEksportu> DostepneMetody
        {
            get => _dostepneMetody;
            set { _dostepneMetody = value; OnPropertyChanged(nameof(DostepneMetody)); }
        }

        public ObservableCollection<RegulaWalidacji> DostepneReguly
        {
            get => _dostepneReguly;
            set { _dostepneReguly = value; OnPropertyChanged(nameof(OdswiezListy)); OnPropertyChanged(nameof(DostepneReguly)); }
        }

        public ObservableCollection<IKontoDostepowe> DostepneKonta
        {
            get => _dostepneKonta;
            set { _dostepneKonta = value; OnPropertyChanged(nameof(OdswiezListy)); OnPropertyChanged(nameof(DostepneKonta)); }
        }
        #endregion

        #region KOMENDY

        /// <summary>
        /// Each read builds a new command that is always executable; the setters above raise a
        /// change for this property so bindings fetch it again.
        /// </summary>
        public ICommand OdswiezListy => new RelayCommand(OdswiezListyExecute, () => true);

        private void OdswiezListyExecute()
        {
            MetodaEksportu metodaEksportu = MetodyEksportu.Instance.GetMetoda(Wyswietlone.Mapowanie.Metoda);

            //POBRANIE REGUŁ
            List<RegulaWalidacji> regulyWalidacji = new RegulyWalidacjiFactory().Get(metodaEksportu.Interfejs);
            DostepneReguly.Clear();
            // A null or empty rule list leaves DostepneReguly empty.
            if (regulyWalidacji is object && regulyWalidacji.Any())
            {
                DostepneReguly.AddRange(regulyWalidacji);
            }


            //POBRANIE DOSTĘPNYCH KONT
            DostepneKonta.Clear();
            IKontaDostepowe dostepneKonta = _kontaService.Pobierz(metodaEksportu.Interfejs);
            if (dostepneKonta.Count() > 0)
            {
                DostepneKonta.AddRange(dostepneKonta.GetDaneKonta());
            }


            // Picks the account whose Id equals the mapping's GuidKonta; with a blank guid or no
            // matching account Konto becomes null, which PrzedZapisem then rejects.
            Wyswietlone.Konto = DostepneKonta.FirstOrDefault(x => x.Id == Wyswietlone.Mapowanie.GuidKonta);
        }
        #endregion
        public override bool PrzedZapisem()
        {
            // Returning false stops the save, and the mapping's GuidKonta is left unchanged.
            if (Wyswietlone.Konto is null)
            {
                _messageService.ShowError("Nie wybrano konta");
                return false;
            }

            // Copied only here, so the mapping keeps its old account until the save passes this
            // check.
            Wyswietlone.Mapowanie.GuidKonta = Wyswietlone.Konto.Id;
            return true;
        }
    }
}
