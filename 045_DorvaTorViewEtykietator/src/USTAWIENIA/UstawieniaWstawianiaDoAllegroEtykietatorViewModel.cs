/*
 * Shows and saves the current profile's settings for actions in Allegro. The constructor reads
 * them from the settings database under EtykietatorAkcjeWAllegro. It also exposes the main table's
 * column names as choices for the view. PrzedZapisem serializes the edited object to a string and
 * stores it back under the same kind.
 */
namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.Etykietator.USTAWIENIA;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.View.COMMON.BASE;
    using System.Collections.ObjectModel;

    public class UstawieniaWstawianiaDoAllegroEtykietatorViewModel : UstawieniaZBazyViewModelBase
    {
        private UstawieniaWstawianiaDoAllegroEtykietator ustawienia;
        private ObservableCollection<string> dostepneKolumny;

        public UstawieniaWstawianiaDoAllegroEtykietatorViewModel(IBazaUstawien bazaUstawien, KolumnyTabeliEtykietatora dostepneKolumny)
        {
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaWstawianiaDoAllegroEtykietator>(RodzajUstawienia.EtykietatorAkcjeWAllegro);
            // Only the Glowna column list is offered, copied into an observable collection for
            // binding.
            DostepneKolumny = dostepneKolumny.Glowna.ToObservableCollection();
        }

        public UstawieniaWstawianiaDoAllegroEtykietator Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value))
                {
                    return;
                }

                ustawienia = value;
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<string> DostepneKolumny
        {
            get => dostepneKolumny;
            set
            {
                if (Equals(dostepneKolumny, value))
                {
                    return;
                }

                dostepneKolumny = value;
                RaisePropertyChanged();
            }
        }

        public override bool PrzedZapisem()
        {
            // Returns the database update's own result, so the caller learns whether the write
            // succeeded.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.EtykietatorAkcjeWAllegro, Serializacja.SerializeObjectToString(Ustawienia));
        }
    }
}
