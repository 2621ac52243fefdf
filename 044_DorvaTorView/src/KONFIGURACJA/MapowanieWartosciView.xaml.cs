/*
 * Lets a user keep a list of source-to-target text pairs. The view model turns the passed list
 * into an observable collection that the view shows, and two commands either add a pair built from
 * the two typed texts or remove the selected pair. Each setter stores a value only when it has
 * changed, then calls its own notifier and the notifiers of the commands whose availability reads
 * it. Nothing is checked before saving.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using System.Windows.Input;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.KONFIGURACJA
{
    /// <summary>
    ///     Interaction logic for MapowanieWartosciView.xaml
    /// </summary>
    public partial class MapowanieWartosciView : UserControl
    {
        public MapowanieWartosciView()
        {
            InitializeComponent();
        }
    }

    [Serializable]
    public partial class MapowanieWartosciViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Add and remove commands act on WyswietloneMapowania, which is built here from the given
        /// list with ToObservableCollection.
        /// </summary>
        public MapowanieWartosciViewModel(List<MapowanieWartosci> mapowania)
        {
            WyswietloneMapowania = mapowania.ToObservableCollection();
        }

        #region Properties

        private string wpisanyTekstZrodlowy;

        public string WpisanyTekstZrodlowy
        {
            get { return wpisanyTekstZrodlowy; }
            set
            {
                // An equal value returns early, so typing the same text again raises no
                // notifications.
                if (string.Equals(wpisanyTekstZrodlowy, value))
                {
                    return;
                }

                wpisanyTekstZrodlowy = value;
                // The can-add check reads this text, so the DodajMapowanie notifier runs before
                // this property's own notifier.
                DodajMapowanie_WlasciwoscZmieniona();
                WpisanyTekstZrodlowy_WlasciwoscZmieniona();
            }
        }

        private string wpisanyTekstDocelowy;

        public string WpisanyTekstDocelowy
        {
            get { return wpisanyTekstDocelowy; }
            set
            {
                if (string.Equals(wpisanyTekstDocelowy, value))
                {
                    return;
                }

                wpisanyTekstDocelowy = value;
                DodajMapowanie_WlasciwoscZmieniona();
                WpisanyTekstDocelowy_WlasciwoscZmieniona();
            }
        }

        private ObservableCollection<MapowanieWartosci> wyswietloneMapowania;

        public ObservableCollection<MapowanieWartosci> WyswietloneMapowania
        {
            get { return wyswietloneMapowania; }
            set
            {
                if (Equals(wyswietloneMapowania, value))
                {
                    return;
                }

                wyswietloneMapowania = value;
                // Replacing the whole collection affects both commands, so both command notifiers
                // run.
                DodajMapowanie_WlasciwoscZmieniona();
                UsunWybraneMapowanie_WlasciwoscZmieniona();
                WyswietloneMapowania_WlasciwoscZmieniona();
            }
        }

        private MapowanieWartosci wybraneMapowanie;

        public MapowanieWartosci WybraneMapowanie
        {
            get { return wybraneMapowanie; }
            set
            {
                if (Equals(wybraneMapowanie, value))
                {
                    return;
                }

                wybraneMapowanie = value;
                // Only the remove command's availability depends on this selection.
                UsunWybraneMapowanie_WlasciwoscZmieniona();
                WybraneMapowanie_WlasciwoscZmieniona();
            }
        }
        #endregion

        #region Commands
 
        #region DodajMapowanie
        public ICommand DodajMapowanie
        {
            // Each read of this property returns a new RelayCommand over the same two methods, so
            // the command keeps no state of its own.
            get { return new RelayCommand(DodajMapowanieExecute, CanDodajMapowanieExecute); }
        }

        public bool CanDodajMapowanieExecute()
        {
            // Null, empty or whitespace-only source text disables adding; for example "  " gives
            // false. The target text is not checked and may be null or empty.
            return !String.IsNullOrWhiteSpace(WpisanyTekstZrodlowy);
        }

        public void DodajMapowanieExecute()
        {
            // Uses both texts as they are when the command runs. No duplicate check is made, so
            // the same pair can appear twice.
            WyswietloneMapowania.Add(new MapowanieWartosci(WpisanyTekstZrodlowy, WpisanyTekstDocelowy));
        }
        #endregion

        #region UsunWybraneMapowanie
        public ICommand UsunWybraneMapowanie
        {
            get { return new RelayCommand(UsunWybraneMapowanieExecute, CanUsunWybraneMapowanieExecute); }
        }

        public bool CanUsunWybraneMapowanieExecute()
        {
            return WybraneMapowanie != null;
        }

        public void UsunWybraneMapowanieExecute()
        {
            // If the selected item is not in the collection, Remove returns false and the list
            // stays as it was.
            WyswietloneMapowania.Remove(WybraneMapowanie);
        }
        #endregion
 
        #endregion Commands

        public override bool PrzedZapisem()
        {
            // Saving is always accepted; this view model has no checks to run before saving.
            return true;
        }
    }
}
