/*
 * Settings screen model for the InPost courier conversion. The constructor loads stored settings
 * with Odczytaj and lists the courier services from GetUslugiKurierskie for selection.
 * PrzedZapisem writes the settings back with Zapisz.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.WFMAG.DO_INPOST_KURIER
{
    public class WfMagDoInPostKurierUstawieniaViewModel : UstawieniaViewModelBase
    {

        WfMagDoInPostKurierUstawienia _Ustawienia;
        
        public WfMagDoInPostKurierUstawieniaViewModel()
        {
            Ustawienia = WfMagDoInPostKurierUstawienia.Odczytaj();
            this.DostepneSerwisy = new ObservableCollection<SerwisInPost>(SerwisInPost.GetUslugiKurierskie());
        }

        
        public WfMagDoInPostKurierUstawienia Ustawienia
        {
            get => _Ustawienia;
            set
            {
                // Assigning an equal value raises no change notification.
                if (Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged();
            }
        }

        ObservableCollection<SerwisInPost> _DostepneSerwisy;

        public ObservableCollection<SerwisInPost> DostepneSerwisy
        {
            get => _DostepneSerwisy;
            set
            {
                if (Equals(_DostepneSerwisy, value)) return;
                _DostepneSerwisy = value;
                OnPropertyChanged();
            }
        }

        public override bool PrzedZapisem()
        {
            // Returns true without condition once Zapisz returns.
            Ustawienia.Zapisz();
            return true;
        }
    }
}
