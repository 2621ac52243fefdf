using System;
using System.Windows;
using System.Windows.Input;
using DorvaTor.View.COMMON;

namespace DorvaTor.SELLO.DO_APACZKA
{
    /// <summary>
    /// The settings window of SelloDoApaczkaUstawienia: shows the saved settings, saves them or closes without saving.
    /// </summary>
    public partial class SelloDoApaczkaUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public SelloDoApaczkaUstawieniaView()
        {
            InitializeComponent();
            DataContext = new SelloDoApaczkaUstawieniaViewModel();
        }
    }

    /// <summary>
    /// Reads the saved settings when created; Zapisz writes them and closes the window, Anuluj closes
    /// it without writing.
    /// </summary>
    public class SelloDoApaczkaUstawieniaViewModel
    {
        public SelloDoApaczkaUstawieniaViewModel()
        {
            Ustawienia = SelloDoApaczkaUstawienia.Odczytaj();
        }

        public SelloDoApaczkaUstawienia Ustawienia { get; set; }

        public ICommand Zapisz { get { return new RelayCommand(new Action(ZapiszExecute), new Func<bool>(() => true)); } }

        public ICommand Anuluj { get { return new RelayCommand(new Action(Zamknij), new Func<bool>(() => true)); } }

        private void ZapiszExecute()
        {
            Ustawienia.Zapisz();
            Zamknij();
        }

        private void Zamknij()
        {
            WindowCollection okna = Application.Current.Windows;
            for (int i = 0; i < okna.Count; i++)
            {
                if (okna[i].DataContext == this)
                {
                    okna[i].Close();
                }
            }
        }
    }
}
