/*
 * Edits the WfMag-to-TBA settings in a DevExpress window. The view makes its view model the
 * DataContext, and the view model loads the stored settings when it is built. Saving writes them
 * with Zapisz and closes the window; cancelling only closes it.
 */
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.WFMAG.DO_TBA
{
    public partial class UstawieniaWfMagDoTbaView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaWfMagDoTbaView()
        {
            InitializeComponent();
            this.DataContext = new UstawieniaWfMagDoTbaViewModel();
        }
    }

    class UstawieniaWfMagDoTbaViewModel
    {
        public UstawieniaWfMagDoTbaViewModel()
        {
            Ustawienia = UstawieniaWfMagDoTba.Odczytaj();
            RodzajePaczek = new ObservableCollection<string>();
            // The package kinds are offered as enum names, in the order Koperta, Paleta, Paczka.
            RodzajePaczek.Add(RodzajPaczkiTba.Koperta.ToString());
            RodzajePaczek.Add(RodzajPaczkiTba.Paleta.ToString());
            RodzajePaczek.Add(RodzajPaczkiTba.Paczka.ToString());
        }

        public UstawieniaWfMagDoTba Ustawienia { get; set; }
        public ObservableCollection<string> RodzajePaczek { get; set; }
        public ObservableCollection<string> ListaFormPlatnosci { get; set; }

        /// <summary>
        /// Each read of this property creates a new RelayCommand, and the command can always
        /// execute.
        /// </summary>
        public ICommand ZapiszUstawienia { get { return new RelayCommand(new Action(ZapiszUstawieniaExecute), new Func<bool>(CanZapiszUstawieniaExecute)); } }
        bool CanZapiszUstawieniaExecute() { return true; }
        void ZapiszUstawieniaExecute()
        {
            Ustawienia.Zapisz();
            var windows = Application.Current.Windows;
            // Closes every open window whose DataContext is this view model, so no reference to
            // the window itself is needed.
            for (int i = 0; i < windows.Count; i++) { if (windows[i].DataContext == this) { windows[i].Close(); } }
        }

        public ICommand Anuluj { get { return new RelayCommand(new Action(AnulujExecute), new Func<bool>(CanAnulujExecute)); } }
        bool CanAnulujExecute() { return true; }
        void AnulujExecute()
        {
            var windows = Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this) { windows[i].Close(); }
            }
        }
    }
}
