/*
 * Edits a list of MapowanieDokumentuKoncowegoTekst entries held in
 * WyznaczenieTypuDokumentuKoncowegoTekstUstawienia. The constructor shows Ustawienia.Mapowania as
 * WyswietloneMapowania and lists TypDokumentuKoncowegoSello values to pick from. The user fills
 * WpisanyTekst, CzyJestNIP and WybranyTypDokumentuKoncowego, and DodajMapowanie turns them into a
 * new entry, while UsunMapowanie drops the selected one. After each add or remove,
 * Ustawienia.Mapowania is replaced with a list copied from WyswietloneMapowania, so the displayed
 * collection and the settings stay in step. Setters that feed a command raise that command's name
 * so its enabled state is read again.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    public class WyznaczenieTypuDokumentuKoncowegoTekstUstawieniaViewModel : UstawieniaViewModelBase
    {
        private bool czyJestNIP;
        private string wpisanyTekst;
        private ObservableCollection<TypDokumentuKoncowegoSello> dostepneTypyDokumentuKoncowego;
        private TypDokumentuKoncowegoSello wybranyTypDokumentuKoncowego;
        private ObservableCollection<MapowanieDokumentuKoncowegoTekst> wyswietloneMapowania;
        private MapowanieDokumentuKoncowegoTekst wybraneMapowanie;
        private WyznaczenieTypuDokumentuKoncowegoTekstUstawienia ustawienia;

        /// <summary>
        /// ustawieia must not be null, because Ustawienia.Mapowania is read right after it is
        /// stored.
        /// </summary>
        public WyznaczenieTypuDokumentuKoncowegoTekstUstawieniaViewModel(
            WyznaczenieTypuDokumentuKoncowegoTekstUstawienia ustawieia)
        {
            Ustawienia = ustawieia;
            WyswietloneMapowania = CollectionExtension.ToObservableCollection(Ustawienia.Mapowania);
            DostepneTypyDokumentuKoncowego = EnumExtension.GetObservableCollection<TypDokumentuKoncowegoSello>();
        }

        public bool CzyJestNIP
        {
            get => czyJestNIP;
            set
            {
                if (czyJestNIP == value)
                {
                    return;
                }
                czyJestNIP = value;
                // DodajMapowanie is rebuilt on each read, so raising its name makes a bound
                // control fetch a fresh command and query CanDodajMapowanieExecute again.
                RaisePropertyChanged(nameof(DodajMapowanie));
                RaisePropertyChanged(nameof(CzyJestNIP));
            }
        }

        public string WpisanyTekst
        {
            get => wpisanyTekst;
            set
            {
                // The comparison is ordinal, so a change of letter case alone, such as from "abc"
                // to "ABC", counts as a change and re-checks DodajMapowanie.
                if (string.Equals(wpisanyTekst , value , System.StringComparison.Ordinal))
                {
                    return;
                }
                wpisanyTekst = value;
                RaisePropertyChanged(nameof(DodajMapowanie));
                RaisePropertyChanged(nameof(WpisanyTekst));
            }
        }

        public ObservableCollection<TypDokumentuKoncowegoSello> DostepneTypyDokumentuKoncowego
        {
            get => dostepneTypyDokumentuKoncowego;
            set
            {
                if (Equals(dostepneTypyDokumentuKoncowego, value))
                {
                    return;
                }
                dostepneTypyDokumentuKoncowego = value;
                RaisePropertyChanged(nameof(DostepneTypyDokumentuKoncowego));
            }
        }

        public TypDokumentuKoncowegoSello WybranyTypDokumentuKoncowego
        {
            get => wybranyTypDokumentuKoncowego;
            set
            {
                if (wybranyTypDokumentuKoncowego == value)
                {
                    return;
                }
                wybranyTypDokumentuKoncowego = value;
                RaisePropertyChanged(nameof(DodajMapowanie));
                RaisePropertyChanged(nameof(WybranyTypDokumentuKoncowego));
            }
        }

        public ObservableCollection<MapowanieDokumentuKoncowegoTekst> WyswietloneMapowania
        {
            get => wyswietloneMapowania;
            set
            {
                if (Equals(wyswietloneMapowania, value))
                {
                    return;
                }
                wyswietloneMapowania = value;
                RaisePropertyChanged(nameof(DodajMapowanie));
                RaisePropertyChanged(nameof(UsunMapowanie));
                RaisePropertyChanged(nameof(WyswietloneMapowania));
            }
        }

        public MapowanieDokumentuKoncowegoTekst WybraneMapowanie
        {
            get => wybraneMapowanie;
            set
            {
                if (Equals(wybraneMapowanie, value))
                {
                    return;
                }
                wybraneMapowanie = value;
                RaisePropertyChanged(nameof(UsunMapowanie));
                RaisePropertyChanged(nameof(WybraneMapowanie));
            }
        }

        public WyznaczenieTypuDokumentuKoncowegoTekstUstawienia Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value))
                {
                    return;
                }
                ustawienia = value;
                RaisePropertyChanged(nameof(DodajMapowanie));
                RaisePropertyChanged(nameof(UsunMapowanie));
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }


        public ICommand DodajMapowanie =>
            new RelayCommand(DodajMapowanieExecute, CanDodajMapowanieExecute);

        /// <summary>
        /// Only WpisanyTekst decides whether adding is allowed. Null, empty or blank text such as "
        /// " disables the command, while the document type and the NIP flag may hold any value,
        /// including their defaults.
        /// </summary>
        public bool CanDodajMapowanieExecute()
        {
            return !string.IsNullOrWhiteSpace(WpisanyTekst);
        }

        /// <summary>
        /// Nothing stops the same type, flag and text from being added twice. Each add appends an
        /// entry and then replaces Ustawienia.Mapowania with a new List holding every displayed
        /// entry; for example, two shown entries plus one added give a saved list of three.
        /// </summary>
        public void DodajMapowanieExecute()
        {
            var item = new MapowanieDokumentuKoncowegoTekst(
                WybranyTypDokumentuKoncowego , CzyJestNIP , WpisanyTekst);
            WyswietloneMapowania.Add(item);
            Ustawienia.Mapowania = WyswietloneMapowania.ToList();
        }

        public ICommand UsunMapowanie =>
            new RelayCommand(UsunMapowanieExecute , CanUsunMapowanieExecute);

        public bool CanUsunMapowanieExecute()
        {
            return WybraneMapowanie != null;
        }

        /// <summary>
        /// The null check repeats CanUsunMapowanieExecute, so a direct call with no selection does
        /// nothing. Remove takes out the first entry equal to WybraneMapowanie, and the saved list
        /// is rebuilt the same way as after an add.
        /// </summary>
        public void UsunMapowanieExecute()
        {
            if (WybraneMapowanie != null)
            {
                WyswietloneMapowania.Remove(WybraneMapowanie);
                Ustawienia.Mapowania = WyswietloneMapowania.ToList();
            }
        }

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
