/*
 * Shows a list of access accounts together with text describing the source document, and lets the
 * user confirm or cancel a choice. Confirm is enabled only once WybraneKonto is set. Both commands
 * close the dialog by scanning the application's open windows for those whose DataContext is this
 * instance. So the window must use this instance as its DataContext, as WybierzKontoView does. The
 * caller then reads the outcome from WybraneKonto.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.View.COMMON;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{
   /// <summary>
   /// The caller reads WybraneKonto after the window closes; after Anuluj it is null, so a cancel
   /// is told apart from a selection.
   /// </summary>
   public class WybierzKontoViewModel
    {
        public WybierzKontoViewModel(List<IKontoDostepowe> konta,string dane)
        {
            DaneDokumentuZrodlowego = dane;
            // The accounts are copied into a new collection, so later changes to the passed list
            // do not show in the dialog.
            Konta = new ObservableCollection<IKontoDostepowe>(konta);
        }

        #region Properties
        public string DaneDokumentuZrodlowego { get; set; }
        public ObservableCollection<IKontoDostepowe> Konta { get; set; }
        public IKontoDostepowe WybraneKonto { get; set; }
        #endregion


        public ICommand WybierzKonto
        {
            get { return new RelayCommand(WybierzKontoExecute, CanWybierzKontoExecute); }
        }

        public bool CanWybierzKontoExecute()
        {
            return (WybraneKonto!=null);
        }

        public void WybierzKontoExecute()
        {
            // Walks every open window by index and closes each one whose DataContext is this
            // instance. WybraneKonto keeps the chosen account for the caller.
            WindowCollection windows = Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if(windows[i].DataContext == this)
                    windows[i].Close();
            }
        }

        public ICommand Anuluj
        {
            get { return new RelayCommand(AnulujExecute, CanAnulujExecute); }
        }

        public bool CanAnulujExecute()
        {
            return true;
        }

        /// <summary>
        /// Closes the same way as WybierzKonto after clearing WybraneKonto.
        /// </summary>
        public void AnulujExecute()
        {
            WybraneKonto = null;
            WindowCollection windows = Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                    windows[i].Close();
            }
        }
    }
}
