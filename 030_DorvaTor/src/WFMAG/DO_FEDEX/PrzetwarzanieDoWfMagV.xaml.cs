using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.View.COMMON;

namespace DorvaTor.WFMAG.DO_FEDEX
{
    /// <summary>
    /// The window of the WF-Mag to FedEx processing settings (UstawieniaPrzetwarzaniaWfMagDoFedEx):
    /// shows the saved settings, saves them or closes without saving.
    /// </summary>
    public partial class PrzetwarzanieDoWfMagV : DevExpress.Xpf.Core.DXWindow
    {
        public PrzetwarzanieDoWfMagV()
        {
            InitializeComponent();
            DataContext = new PrzetwarzanieDoWfMagVM();
        }
    }

    /// <summary>
    /// Reads the saved FedEx processing settings when created; Zapisz writes them and closes the
    /// window, Anuluj closes it without writing.
    /// </summary>
    public class PrzetwarzanieDoWfMagVM
    {
        public PrzetwarzanieDoWfMagVM()
        {
            Ustawienia = UstawieniaPrzetwarzaniaWfMagDoFedEx.Odczytaj();
        }

        public UstawieniaPrzetwarzaniaWfMagDoFedEx Ustawienia { get; }

        public List<RodzajPaczki> RodzajePaczki { get; } = Enum.GetValues(typeof(RodzajPaczki)).Cast<RodzajPaczki>().ToList();

        public List<RodzajPowiadomieniaFedEx> RodzajePowiadomien { get; } = Enum.GetValues(typeof(RodzajPowiadomieniaFedEx)).Cast<RodzajPowiadomieniaFedEx>().ToList();

        public ICommand Zapisz { get { return new RelayCommand(new Action(ZapiszExecute), new Func<bool>(() => true)); } }

        public ICommand Anuluj { get { return new RelayCommand(new Action(Zamknij), new Func<bool>(() => true)); } }

        private void ZapiszExecute()
        {
            Ustawienia.Zapisz();
            Zamknij();
        }

        private void Zamknij()
        {
            foreach (Window okno in Application.Current.Windows.Cast<Window>().Where(o => o.DataContext == this).ToList())
            {
                okno.Close();
            }
        }
    }
}
