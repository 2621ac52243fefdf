/*
 * View model for showing or editing one email message. The view binds to the object returned by
 * the message's Clone method, not to the instance passed in, and CzyEdycja carries whether editing
 * is allowed. Saving is never blocked by this form.
 */
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Windows;

namespace DorvaTor.View.POWIADOMIENIA.VIEWMODEL
{
    public class WiadomoscEmailViewModel : UstawieniaViewModelBase
    {
        private bool _czyEdycja;
        private WiadomoscEmail _wyswietlanaWiadomosc;



        public WiadomoscEmailViewModel()
        {
            Inicjalizacja();
        }


        public WiadomoscEmailViewModel(WiadomoscEmail wiadomosc, bool czyEdycja)
        {
            Inicjalizacja();
            CzyEdycja = czyEdycja;
            // wiadomosc must not be null, and its Clone result has to be a WiadomoscEmail for this
            // cast to succeed.
            WyswietlanaWiadomosc = (WiadomoscEmail)wiadomosc.Clone();
        }
        private void Inicjalizacja()
        {
        }
        public bool CzyEdycja { get => _czyEdycja; set { if (_czyEdycja == value) return; _czyEdycja = value; OnPropertyChanged(Properties.CzyEdycja); } }
        public WiadomoscEmail WyswietlanaWiadomosc { get => _wyswietlanaWiadomosc; set { if (Equals(_wyswietlanaWiadomosc, value)) return; _wyswietlanaWiadomosc = value; OnPropertyChanged(Properties.WyswietlanaWiadomosc); } }

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
