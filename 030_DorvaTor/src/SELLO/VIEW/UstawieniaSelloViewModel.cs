/*
 * Backs the Sello import settings: the constructor loads UstawieniaImportuZSello and builds the
 * list of phone-selection order values from the PoleDostepneKolejnosciWybieraniaTelefonu enum, and
 * PrzedZapisem writes the settings back with Zapisz.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;


namespace DorvaTor.SELLO.VIEW
{
    public class UstawieniaSelloViewModel : UstawieniaViewModelBase
    {
        public UstawieniaSelloViewModel()
        {
            Ustawienia = UstawieniaImportuZSello.Odczytaj();

            DostepneKolejnosciWybieraniaTelefonu = new ObservableCollection<PoleDostepneKolejnosciWybieraniaTelefonu>();
            // GetObservableCollection builds the choice list from the enum type and replaces the
            // empty collection assigned just above.
            DostepneKolejnosciWybieraniaTelefonu = EnumExtension.GetObservableCollection<PoleDostepneKolejnosciWybieraniaTelefonu>();
        }

        UstawieniaImportuZSello _ustawienia;
        public UstawieniaImportuZSello Ustawienia
        {
            get => _ustawienia; set
            {
                // Assigning the same settings object again raises no notification.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        ObservableCollection<PoleDostepneKolejnosciWybieraniaTelefonu> _dostepneKolejnosciWybieraniaTelefonu;
        public ObservableCollection<PoleDostepneKolejnosciWybieraniaTelefonu> DostepneKolejnosciWybieraniaTelefonu
        {
            get => _dostepneKolejnosciWybieraniaTelefonu; set
            {
                if (Equals(_dostepneKolejnosciWybieraniaTelefonu, value)) return;
                _dostepneKolejnosciWybieraniaTelefonu = value;
                OnPropertyChanged(nameof(DostepneKolejnosciWybieraniaTelefonu));
            }
        }


        #region Zapis

        public override bool PrzedZapisem()
        {
            // Zapisz persists the edited import settings, and true is returned without any check.
            Ustawienia.Zapisz();
            return true;
        }

        #endregion

    }
}
