/*
 * A window and view model edit the DPD label print settings. The view model loads the settings
 * with UstawieniaWydrukuDPD.Odczytaj and fills the printer list from DrukarkiService. The label
 * formats list offers every FormatWydrukuDpd value. Zapisz calls Ustawienia.Zapisz and then closes
 * each window bound to this view model. Anuluj closes those windows without saving.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.DPD.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuDPDView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuDPDView : DXWindow
    {
        #region constructors
        public UstawieniaWydrukuDPDView()
        {
            InitializeComponent();
            // The view builds its own view model, so the settings are read each time the window is
            // created.
            DataContext = new UstawieniaWydrukuDPDViewModel();
        }
        #endregion
    }

    public class UstawieniaWydrukuDPDViewModel : INotifyPropertyChanged
    {
        private UstawieniaWydrukuDPD _ustawienia;
        private ObservableCollection<string> _zainstalownaeDrukarki;
        private ObservableCollection<FormatWydrukuDpd> _dostepneFormatyEtykiet;

        #region constructors

        public UstawieniaWydrukuDPDViewModel()
        {
            Ustawienia = UstawieniaWydrukuDPD.Odczytaj();
            ZainstalownaeDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
            // Every FormatWydrukuDpd value is offered, so a new enum member appears in the list
            // without changes here.
            IEnumerable<FormatWydrukuDpd> listFormatWydrukuDpd = Enum.GetValues(typeof(FormatWydrukuDpd)).Cast<FormatWydrukuDpd>();
            DostepneFormatyEtykiet = new ObservableCollection<FormatWydrukuDpd>(listFormatWydrukuDpd);
        }

        #endregion

        #region properties
        public UstawieniaWydrukuDPD Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                // Zapisz is a new command on each read, so raising it makes the binding fetch a
                // fresh one for the new settings object.
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        public ObservableCollection<string> ZainstalownaeDrukarki
        {
            get { return _zainstalownaeDrukarki; }
            set
            {
                if (Equals(_zainstalownaeDrukarki, value))
                    return;
                _zainstalownaeDrukarki = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZainstalownaeDrukarki)));
            }
        }

        public ObservableCollection<FormatWydrukuDpd> DostepneFormatyEtykiet
        {
            get { return _dostepneFormatyEtykiet; }
            set
            {
                if (Equals(_dostepneFormatyEtykiet, value))
                    return;
                _dostepneFormatyEtykiet = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DostepneFormatyEtykiet)));
            }
        }
        #endregion

        #region zapisz ustawienia
        public ICommand Zapisz => new RelayCommand(ZapiszExecute, CanZapiszExecute);

        public bool CanZapiszExecute()
        {
            return true;
        }

        public void ZapiszExecute()
        {
            // The settings are saved before any window closes.
            Ustawienia.Zapisz();

            //zamknij okno
            WindowCollection wc = Application.Current.Windows;
            // The host window is found by its DataContext being this instance, and every match is
            // closed.
            for (int i = 0; i < wc.Count; i++)
            {
                if (wc[i].DataContext == this)
                {
                    wc[i].Close();
                }
            }

        }
        #endregion end of -> zapisz ustawienia

        #region anuluj
        public ICommand Anuluj => new RelayCommand(AnulujExecute, CanAnulujExecute);

        public bool CanAnulujExecute()
        {
            return true;
        }

        public void AnulujExecute()
        {
            WindowCollection wc = Application.Current.Windows;
            for (int i = 0; i < wc.Count; i++)
            {
                if (wc[i].DataContext == this)
                {
                    wc[i].Close();
                }
            }
        }
        #endregion end of -> anuluj

        #region event PropertyChanged
        /// <summary>
        /// The event's backing delegate field is marked NonSerialized, so subscribers are excluded
        /// if the object is serialized by a formatter.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local first means an unsubscribe between the null check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        #endregion event PropertyChanged
    }
}
