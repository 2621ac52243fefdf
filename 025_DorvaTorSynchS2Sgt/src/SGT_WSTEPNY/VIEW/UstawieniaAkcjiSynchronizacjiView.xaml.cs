/*
 * Code-behind for a screen that lists synchronization actions in a DevExpress grid and shows the
 * settings editor of the selected action in the stcPanelUstawien panel. When the selection
 * changes, the view model supplies the editor view, which replaces whatever the panel held. Before
 * the grid refreshes its layout, the editor still in the panel is read back, and its view model's
 * Ustawienia object is handed to the screen view model's Ustawienia store under the selected
 * action's type. The panel is then emptied. Both handlers cast DataContext to
 * UstawieniaAkcjiSynchronizacjiViewModel, and the save step relies on the panel's first child
 * being the editor built for the action in WybranaAkcja.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW
{
    public partial class UstawieniaAkcjiSynchronizacjiView
    {
        public UstawieniaAkcjiSynchronizacjiView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on each grid selection change. GetWidokUstawien takes no argument, so the view it
        /// returns depends on state the view model already holds when this event fires. The panel
        /// only ever receives that view or nothing.
        /// </summary>
        private void DgListaAkcji_OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            // If DataContext is not this view model type, the cast throws InvalidCastException. If
            // it is null, the call throws NullReferenceException.
            UIElement wid = ((UstawieniaAkcjiSynchronizacjiViewModel)DataContext).GetWidokUstawien();

            if (wid != null)
            {
                // The panel is cleared before a non-null view is added, so it holds only the
                // view for the current selection.
                stcPanelUstawien.Children.Clear();
                stcPanelUstawien.Children.Add(wid);
            }
            else
            {
                // A null view means there is no editor for the current selection, so the panel is
                // emptied and the previous action's editor does not stay on screen.
                stcPanelUstawien.Children.Clear();
            }
        }

        /// <summary>
        /// Saves the open editor's settings and removes the editor before the grid redraws, so rows
        /// can change while no settings view is attached. Nothing happens when the panel is empty,
        /// which is also the state each case leaves behind, so a second refresh in a row stores
        /// nothing twice.
        /// </summary>
        private void DgListaAkcjiTableView_OnBeforeLayoutRefresh(object sender, DevExpress.Xpf.Core.CancelRoutedEventArgs e)
        {
            //Jeżeli jest wyświetlony jakiś widok z ustawieniami i zmienię zawartość tabeli (usunięcie pozycji) to coś się wywala w samym gridzie
            if (stcPanelUstawien.Children.Count > 0)
            {
                UstawieniaAkcjiSynchronizacjiViewModel vm = (UstawieniaAkcjiSynchronizacjiViewModel)DataContext;

                // The type is taken from WybranaAkcja at refresh time, not from the view in the
                // panel. If they disagree, the cast in the matching case throws
                // InvalidCastException, and a null WybranaAkcja throws NullReferenceException on
                // Typ.
                DefinicjaAkcjiSynchronizacji definicjaAkcji = vm.WybranaAkcja;
                switch (definicjaAkcji.Typ)
                {
                    // Every case follows the same steps, shown here for this one. It casts
                    // Children[0] to the editor view, casts that view's DataContext to the
                    // editor's view model and takes its Ustawienia. It then stores that object
                    // with AktualizujUstawienie under the same enum value and clears the panel.
                    // For ZmianaKategorii, for example, the chain is
                    // ZmianaKategoriiUstawieniaView, then ZmianaKategoriiUstawieniaViewModel, then
                    // its ZmianaKategoriiUstawienia.
                    case TypAkcjiSynchronizacji.SkopiowanieNotatek:
                        PrzeniesienieNotatekUstawienia przeniesienieNotatekUstawienia = ((PrzeniesienieNotatekUstawieniaViewModel)((PrzeniesienieNotatekUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.SkopiowanieNotatek, przeniesienieNotatekUstawienia);
                        // The panel is cleared only after AktualizujUstawienie, so the settings
                        // are stored before the editor leaves the panel. Without the clear, the
                        // next refresh would read and store the same editor again.
                        stcPanelUstawien.Children.Clear();
                        break;
                    case TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji:
                        PrzeniesienieDanychTransakcjiUstawienia przeniesienieDanychTransakcjiUstawienia = ((PrzeniesienieDanychTransakcjiUstawieniaViewModel)((PrzeniesienieDanychTransakcjiUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji, przeniesienieDanychTransakcjiUstawienia);
                        stcPanelUstawien.Children.Clear();
                        break;
                    case TypAkcjiSynchronizacji.UstalenieSposobuDostawy:
                        UstalenieSposobuDostawyUstawienia ustalenieSposobuDostawyUstawienia = ((UstalenieSposobuDostawyUstawieniaViewModel)((UstalenieSposobuDostawyUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.UstalenieSposobuDostawy, ustalenieSposobuDostawyUstawienia);
                        stcPanelUstawien.Children.Clear();
                        break;
                    case TypAkcjiSynchronizacji.ZmianaKategorii:
                        ZmianaKategoriiUstawienia zmianaKategoriiUstawienia = ((ZmianaKategoriiUstawieniaViewModel)((ZmianaKategoriiUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.ZmianaKategorii, zmianaKategoriiUstawienia);
                        stcPanelUstawien.Children.Clear();
                        break;
                    case TypAkcjiSynchronizacji.ZmianaKategoriiDlaWiadomosci:
                        ZmianaKategoriiDlaWiadomosciUstawienia zmianaKategoriiDlaWiadomosciUstawienia = ((ZmianaKategoriiDlaWiadomosciUstawieniaViewModel)((ZmianaKategoriiDlaWiadomosciUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.ZmianaKategoriiDlaWiadomosci, zmianaKategoriiDlaWiadomosciUstawienia);
                        stcPanelUstawien.Children.Clear();
                        break;
                    case TypAkcjiSynchronizacji.ZmianaKategoriiValrelioBlad:
                        ZmianaKategoriiValrelioBladUstawienia zmianaKategoriiValrelioBladUstawienia = ((ZmianaKategoriiValrelioBladUstawieniaViewModel)((ZmianaKategoriiValrelioBladUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.ZmianaKategoriiValrelioBlad, zmianaKategoriiValrelioBladUstawienia);
                        stcPanelUstawien.Children.Clear();
                        break;
                    case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowego:
                        WyznaczenieTypuDokumentuKoncowegoUstawienia wyznaczenieTypuDokumentuKoncowegoUstawienia = ((WyznaczenieTypuDokumentuKoncowegoUstawieniaViewModel)((WyznaczenieTypuDokumentuKoncowegoUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowego, wyznaczenieTypuDokumentuKoncowegoUstawienia);
                        stcPanelUstawien.Children.Clear();
                        break;
                    case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowegoTekst:
                        WyznaczenieTypuDokumentuKoncowegoTekstUstawienia wyznaczenieTypuDokumentuKoncowegoTekstUstawienia = ((WyznaczenieTypuDokumentuKoncowegoTekstUstawieniaViewModel)((WyznaczenieTypuDokumentuKoncowegoTekstUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowegoTekst, wyznaczenieTypuDokumentuKoncowegoTekstUstawienia);
                        stcPanelUstawien.Children.Clear();
                        break;
                    case TypAkcjiSynchronizacji.PrzeniesieniePlatnosci:
                        PrzeniesieniePlatnosciUstawienia przeniesieniePlatnosciUstawienia = ((PrzeniesieniePlatnosciUstawieniaViewModel)((PrzeniesieniePlatnosciUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.PrzeniesieniePlatnosci, przeniesieniePlatnosciUstawienia);
                        stcPanelUstawien.Children.Clear();
                        break;
                    case TypAkcjiSynchronizacji.UstawienieTerminuRealizacji:
                        UstawienieTerminuRealizacjUstawienia ustawienieTerminuRealizacjUstawienia = ((UstawienieTerminuRealizacjUstawieniaViewModel)((UstawienieTerminuRealizacjUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.UstawienieTerminuRealizacji, ustawienieTerminuRealizacjUstawienia);
                        stcPanelUstawien.Children.Clear();
                        break;
                    case TypAkcjiSynchronizacji.SprawdzStanMontuj:
                        SprawdzStanMontujUstawienia sprawdzStanMontujUstawienia = ((SprawdzStanMontujUstawieniaViewModel)((SprawdzStanMontujUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.SprawdzStanMontuj, sprawdzStanMontujUstawienia);
                        stcPanelUstawien.Children.Clear();
                        break;
                    case TypAkcjiSynchronizacji.WydrukDokumentu:
                        WydrukDokumentuUstawienia wydrukDokumentuUstawienia = ((WydrukDokumentuUstawieniaViewModel)((WydrukDokumentuUstawieniaView)(stcPanelUstawien.Children[0])).DataContext).Ustawienia;
                        vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.WydrukDokumentu, wydrukDokumentuUstawienia);
                        stcPanelUstawien.Children.Clear();
                        break;

                    // Reached for any type without a case above. A new action type that gets a
                    // settings editor needs its own case here, or a refresh while its editor is
                    // shown throws.
                    default:
                        throw new NotImplementedException($"Brak możliwości zapisania ustawień dla typu {definicjaAkcji.Typ}");
                }
            }
        }
    }
}
