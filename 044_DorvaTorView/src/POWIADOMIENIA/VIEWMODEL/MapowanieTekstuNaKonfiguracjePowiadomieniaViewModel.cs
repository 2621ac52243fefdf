/*
 * View model for editing a list of mappings from entered text to a notification configuration. The
 * constructor wraps each stored mapping with the name of the configuration whose Guid matches, and
 * the grid shows and edits these wrappers. The Add command builds a new mapping from the typed
 * text and the chosen configuration, and the Remove command deletes the selected row. Setters also
 * announce the command properties, so the view re-reads them and the buttons' enabled state
 * follows the current input.
 */
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.POWIADOMIENIA.VIEWMODEL
{
    public class MapowanieTekstuNaKonfiguracjePowiadomieniaViewModel : UstawieniaViewModelBase
    {
        private string _wpisanyTekst;
        private ObservableCollection<InformacjaOKonfiguracji> _dostepneKonfiguracje;
        private InformacjaOKonfiguracji _wybranaKonfiguracja;
        private ObservableCollection<MapowanieTekstuNaKonfiguracjePowiadomieniaZNazwa> _wyswietloneMapowania;
        private MapowanieTekstuNaKonfiguracjePowiadomieniaZNazwa _wybraneMapowanie;


        public MapowanieTekstuNaKonfiguracjePowiadomieniaViewModel(
            List<MapowanieTekstuNaKonfiguracjePowiadomienia> mapowania,
            List<InformacjaOKonfiguracji> dostepneKonfiguracje)
        {
            DostepneKonfiguracje = dostepneKonfiguracje.ToObservableCollection();
            WyswietloneMapowania = new ObservableCollection<MapowanieTekstuNaKonfiguracjePowiadomieniaZNazwa>();
            foreach (var mapowanie in mapowania)
            {
                MapowanieTekstuNaKonfiguracjePowiadomieniaZNazwa mapowanieZNazwa = new MapowanieTekstuNaKonfiguracjePowiadomieniaZNazwa();
                mapowanieZNazwa.Mapowanie = mapowanie;
                // Both Guids are parsed and compared as canonical Guid text, so different
                // spellings of the same value still match. If no configuration matches, the name
                // is empty rather than null, and a value that cannot be parsed as a Guid throws
                // here.
                mapowanieZNazwa.NazwaKonfiguracji = dostepneKonfiguracje.FirstOrDefault(x => new Guid(x.Guid).ToString() == new Guid(mapowanie.GuidPowiadomienia).ToString())?.Nazwa ?? string.Empty;
                WyswietloneMapowania.Add(mapowanieZNazwa);
            }
        }


        public string WpisanyTekst { get => _wpisanyTekst; set { if (string.Equals(_wpisanyTekst, value, StringComparison.Ordinal)) return; _wpisanyTekst = value; OnPropertyChanged(Properties.DodajMapowanie, Properties.WpisanyTekst); } }
        public ObservableCollection<InformacjaOKonfiguracji> DostepneKonfiguracje { get => _dostepneKonfiguracje; set { if (Equals(_dostepneKonfiguracje, value)) return; _dostepneKonfiguracje = value; OnPropertyChanged(Properties.DostepneKonfiguracje); } }
        public InformacjaOKonfiguracji WybranaKonfiguracja { get => _wybranaKonfiguracja; set { if (Equals(_wybranaKonfiguracja, value)) return; _wybranaKonfiguracja = value; OnPropertyChanged(Properties.DodajMapowanie, Properties.WybranaKonfiguracja); } }
        public ObservableCollection<MapowanieTekstuNaKonfiguracjePowiadomieniaZNazwa> WyswietloneMapowania { get => _wyswietloneMapowania; set { if (Equals(_wyswietloneMapowania, value)) return; _wyswietloneMapowania = value; OnPropertyChanged(Properties.DodajMapowanie, Properties.UsunMapowanie, Properties.WyswietloneMapowania); } }
        public MapowanieTekstuNaKonfiguracjePowiadomieniaZNazwa WybraneMapowanie { get => _wybraneMapowanie; set { if (Equals(_wybraneMapowanie, value)) return; _wybraneMapowanie = value; OnPropertyChanged(Properties.UsunMapowanie, Properties.WybraneMapowanie); } }


        public ICommand DodajMapowanie => new RelayCommand(DodajMapowanieExecute, CanDodajMapowanieExecute);
        /// <summary>
        /// Whitespace-only text counts as empty, so "  " with a chosen configuration still leaves
        /// Add disabled.
        /// </summary>
        public bool CanDodajMapowanieExecute()
        {
            return !string.IsNullOrWhiteSpace(WpisanyTekst) && WybranaKonfiguracja != null;
        }
        /// <summary>
        /// The typed text and the selection are not cleared afterwards, and no duplicate check is
        /// made, so pressing Add twice creates two identical rows.
        /// </summary>
        public void DodajMapowanieExecute()
        {
            MapowanieTekstuNaKonfiguracjePowiadomieniaZNazwa mapowanieZNazwa = new MapowanieTekstuNaKonfiguracjePowiadomieniaZNazwa();
            mapowanieZNazwa.Mapowanie = new MapowanieTekstuNaKonfiguracjePowiadomienia();
            mapowanieZNazwa.Mapowanie.GuidPowiadomienia = WybranaKonfiguracja.Guid;
            mapowanieZNazwa.Mapowanie.Tekst = WpisanyTekst;
            mapowanieZNazwa.NazwaKonfiguracji = WybranaKonfiguracja.Nazwa;
            WyswietloneMapowania.Add(mapowanieZNazwa);
        }


        public ICommand UsunMapowanie => new RelayCommand(UsunMapowanieExecute, CanUsunMapowanieExecute);
        public bool CanUsunMapowanieExecute()
        {
            return WybraneMapowanie != null;
        }
        /// <summary>
        /// Removing only touches the displayed collection. A null or already removed selection
        /// leaves it unchanged, because Remove just returns false.
        /// </summary>
        public void UsunMapowanieExecute()
        {
            WyswietloneMapowania.Remove(WybraneMapowanie);
        }


        /// <summary>
        /// The mappings need no extra checks before saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
