/*
 * Holds the Subiekt GT to Patron Service settings for editing, together with the package types and
 * services offered for selection. Each property setter ignores a value equal to the current one by
 * Equals and otherwise raises a change notification for bindings. PrzedZapisem persists the
 * settings and then always allows the save.
 */
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE
{
    public class SubiektGtDoPatronServiceUstawieniaViewModel : UstawieniaViewModelBase
    {
        private SubiektGtDoPatronServiceUstawienia _ustawienia;
        private ObservableCollection<RodzajPaczkiPatron> _rodzajePaczki;
        private ObservableCollection<SerwisPatron> _dostepneSerwisy;

        public SubiektGtDoPatronServiceUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(()=>Ustawienia);
            }
        }

        public ObservableCollection<RodzajPaczkiPatron> RodzajePaczki
        {
            get => _rodzajePaczki;
            set
            {
                if (Equals(_rodzajePaczki, value)) return;
                _rodzajePaczki = value;
                OnPropertyChanged(()=>RodzajePaczki);
            }
        }

        public ObservableCollection<SerwisPatron> DostepneSerwisy
        {
            get => _dostepneSerwisy;
            set
            {
                if (Equals(_dostepneSerwisy, value)) return;
                _dostepneSerwisy = value;
                OnPropertyChanged(()=>DostepneSerwisy);
            }
        }

        public override bool PrzedZapisem()
        {
            // Ustawienia must be assigned before saving, otherwise this call throws
            // NullReferenceException.
            Ustawienia.Zapisz();
            return true;
        }

        private bool FiltrSerwisow(SerwisPatron x) => x.ID == Ustawienia.DomyslnySerwis.ID;
    }
}
