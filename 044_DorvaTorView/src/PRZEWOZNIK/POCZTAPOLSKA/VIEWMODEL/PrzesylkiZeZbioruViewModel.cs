/*
 * Shows the shipments of one set registered with the electronic sender service and matches each
 * one to its record in the local shipment history. The main constructor does all the loading up
 * front. It fetches the set's shipments, looks up their history records by guid, builds numbered
 * rows and caches the label printouts for the set. The commands then work only on this cached
 * state plus IdZbioru. Printing a label needs a row whose history record exists, because
 * DrukujListy is handed the history record together with the cached _nalepki. The set-wide
 * commands pass IdZbioru straight to the service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    public class PrzesylkiZeZbioruViewModel : INotifyPropertyChanged
    {

        #region Zmienne prywatne

        /// <summary>
        /// Label printouts fetched once for the whole set at the end of the main constructor. Both
        /// label-printing commands reuse them, so they stay null when the parameterless constructor
        /// is used.
        /// </summary>
        List<ZwroconaEtykieta> _nalepki;

        /// <summary>
        /// Service used for both loading and printing. Only the main constructor assigns it, so
        /// every command except Zamknij needs that constructor to have run.
        /// </summary>
        private ElektronicznyNadawcaEksportService _en;

        private int _idZbioru;
        private int _iloscPrzesylekWZbiorze;
        private int _iloscPrzesylekWHistorii;
        private string _numerNadawczy;


        private ObservableCollection<PrzesylkaZeZbioru> _przesylki;
        private PrzesylkaZeZbioru _wybranaPrzesylka;


        #endregion

        #region Konstruktor

        public PrzesylkiZeZbioruViewModel()
        {
           
            // Gives the parameterless path a non-null, empty Przesylki, so bindings and
            // FirstOrDefault lookups do not hit null.
            Inicjalizacja();

        }

        public PrzesylkiZeZbioruViewModel(int idZbioru,
            ElektronicznyNadawcaEksportService en, 
            Historia historia
           )
        {
            
            Inicjalizacja();
            // With idZbioru equal to 0 the setter returns early because the field already holds 0,
            // so no change notifications are raised.
            IdZbioru = idZbioru;
            _en = en;

            //numery tych przesyłek
            List<PrzesylkaType> przesylkiGuid = en.GetPrzesylkiZeZbioru(idZbioru);
            
            // Counts what the service reports for the set, including shipments with no history
            // record.
            IloscPrzesylekWZbiorze = przesylkiGuid.Count;

            
            
            List<string> listaGuid = przesylkiGuid.Select(p => p.guid).ToList();
            List<RekordListuPoczty> plPoczty= historia.GetPrzesylkiPoczty(listaGuid);
            // Counts the records returned by the history, not the rows that matched one. Duplicate
            // records for one guid would make it larger than the number of matched rows.
            IloscPrzesylekWHistorii = plPoczty.Count;

            // Replaces the collection created by Inicjalizacja. The new instance is not Equals the
            // old one, so the setter raises its notifications again.
            Przesylki= new ObservableCollection<PrzesylkaZeZbioru>();
            int lp = 1;
            foreach (var przesylka in przesylkiGuid)
            {
                // Matches by guid. A shipment with no history record gets a null ZHistorii, and if
                // several records share a guid only the first is used.
                RekordListuPoczty zHistorii = plPoczty.Where(ph => ph.NumerGuid == przesylka.guid).FirstOrDefault();
                // lp numbers the rows from 1 in the order the service returned them. For example,
                // three shipments become rows 1, 2 and 3.
                Przesylki.Add(new PrzesylkaZeZbioru(lp, przesylka, zHistorii));
                lp++;
            }

            _nalepki = en.GetWydrukiDlaZbioru(idZbioru);


        }

        private void Inicjalizacja()
        {
            Przesylki= new ObservableCollection<PrzesylkaZeZbioru>();
        }

        #endregion

        public int IdZbioru
        {
            get=> _idZbioru;
            private set
            {
                if (_idZbioru == value)
                    return;
                _idZbioru = value;
                // The command properties build a new RelayCommand on every read. Raising change
                // for them makes bindings fetch fresh commands that use the new IdZbioru.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobierzWszystkieNalepki)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DrukujKsiazkeNadawcza)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DrukujZestawieniePocztyFirmowej)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdZbioru)));
            }
        }

        /// <summary>
        /// Liczba przesyałek zgłoszonych w elektronicznym nadawcy
        /// </summary>
        public int IloscPrzesylekWZbiorze
        {
            get=> _iloscPrzesylekWZbiorze;
            private set
            {
                if (_iloscPrzesylekWZbiorze == value)
                    return;
                _iloscPrzesylekWZbiorze = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscPrzesylekWZbiorze)));
            }
        }
        /// <summary>
        /// Liczba przesyałek ujetych w historii
        /// </summary>
        public int IloscPrzesylekWHistorii
        {
            get => _iloscPrzesylekWHistorii;
            private set
            {
                if (_iloscPrzesylekWHistorii == value)
                    return;
                _iloscPrzesylekWHistorii = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscPrzesylekWHistorii)));
            }
        }

        public string NumerNadawczy
        {
            get=> _numerNadawczy;

            set
            {
                // Ordinal comparison, so a change in letter case counts as a new value and
                // re-triggers the WydrukujNalepke notification.
                if ( String.Equals(_numerNadawczy, value, StringComparison.Ordinal) )
                    return;
                _numerNadawczy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukujNalepke)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerNadawczy)));
            }
        }

        public ObservableCollection<PrzesylkaZeZbioru> Przesylki
        {
            get => _przesylki;
            set
            {
                if (Equals(_przesylki, value))
                    return;
                _przesylki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukujNalepke)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Przesylki)));
            }
        }

        public PrzesylkaZeZbioru WybranaPrzesylka
        {
            get => _wybranaPrzesylka;
            set
            {
                if (Equals(_wybranaPrzesylka, value))
                    return;
                _wybranaPrzesylka = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukujNalepke)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukujWybranaNalepke)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranaPrzesylka)));
            }
        }


        #region Metody ICommand

        public ICommand WydrukujNalepke => new RelayCommand(WydrukujNalepkeExecute, CanWydrukujNalepkeExecute);
        public bool CanWydrukujNalepkeExecute()
        {
            return !string.IsNullOrWhiteSpace(NumerNadawczy);
        }
        public void WydrukujNalepkeExecute()
        {

            // Finds the row whose history record has the typed number as NumerListu, using ordinal
            // string equality. Rows without a history record are skipped, and with duplicates only
            // the first matching row is printed.
            PrzesylkaZeZbioru znaleziona = Przesylki.FirstOrDefault(p => p.ZHistorii != null && p.ZHistorii.NumerListu == NumerNadawczy);
        
            if (znaleziona==null)
            {
                // The guid shown comes from the selected row, not from the typed number, and is
                // left empty when nothing is selected.
                DXMessageBox.Show(
                    "Dla przesylki "+NumerNadawczy+" ( "+
                    WybranaPrzesylka?.ZeZbioru?.guid+
                    " ) nie ma informacji w historii", "Wydruk nalepki", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }


            // Prints just the one matched history record, together with the printouts cached for
            // the whole set.
            _en.DrukujListy(new List<RekordListuPoczty>() { znaleziona.ZHistorii},_nalepki);

        }



        public ICommand WydrukujWybranaNalepke => new RelayCommand(WydrukujWybranaNalepkeExecute, CanWydrukujWybranaNalepkeExecute);
        public bool CanWydrukujWybranaNalepkeExecute()
        {
            return this.WybranaPrzesylka!=null;
        }
        public void WydrukujWybranaNalepkeExecute()
        {
            // A selected row without a history record is ignored without any message.
            if (WybranaPrzesylka.ZHistorii!=null)
            {
                _en.DrukujListy(new List<RekordListuPoczty>() { WybranaPrzesylka.ZHistorii }, _nalepki);
            }
        }

        public ICommand PobierzWszystkieNalepki => new RelayCommand(PobierzWszystkieNalepkiExecute, CanPobierzWszystkieNalepkiExecute);
        public bool CanPobierzWszystkieNalepkiExecute()
        {
            return true;
        }
        public void PobierzWszystkieNalepkiExecute()
        {
            _en.GetNalepkiDlaZbioru(this.IdZbioru);
        }



        public ICommand DrukujKsiazkeNadawcza => new RelayCommand(DrukujKsiazkeNadawczaExecute, CanDrukujKsiazkeNadawczaExecute);
        public bool CanDrukujKsiazkeNadawczaExecute()
        {
            return true;
        }
        public void DrukujKsiazkeNadawczaExecute()
        {
            _en.DrukujZbior(this.IdZbioru);
        }


        public ICommand DrukujZestawieniePocztyFirmowej => new RelayCommand(DrukujZestawieniePocztyFirmowejExecute, CanDrukujZestawieniePocztyFirmowejExecute);
        public bool CanDrukujZestawieniePocztyFirmowejExecute()
        {
            return true;
        }
        public void DrukujZestawieniePocztyFirmowejExecute()
        {
            _en.DrukujPocztaFirmowa(this.IdZbioru);
        }


        public ICommand Zamknij => new RelayCommand(ZamknijExecute, CanZamknijExecute);
        public bool CanZamknijExecute()
        {
            return true;
        }
        public void ZamknijExecute()
        {

            // Closes every open window whose DataContext is this exact instance, using a reference
            // comparison, so it closes whichever window hosts this view model.
            System.Windows.WindowCollection w = System.Windows.Application.Current.Windows;
            for (int i = 0; i < w.Count; i++)
            {
                if (w[i].DataContext == this)
                {
                    w[i].Close();
                }
            }
        }

        #endregion

        #region INOTIFY

        /// <summary>
        /// Applies to the event's backing field, so subscribers are left out if the object is
        /// serialized with a formatter that honours this attribute.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion

    }
}
