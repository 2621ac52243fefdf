/*
 * Edits the current profile's list-to-item settings. The constructor reads them from the settings
 * store under the SubiektGtListDoTowaru kind, and PrzedZapisem serializes the same object to a
 * string and writes it back under that kind. Document statuses reach the view as description
 * strings instead of enum values.
 */
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Linq;
using System.Collections.ObjectModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class UstawieniaListDoTowaruSubiektGtViewModel : UstawieniaZBazyViewModelBase
    {        
        public UstawieniaListDoTowaruSubiektGtViewModel(IBazaUstawien baza)
        {
            Baza = baza;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaListDoTowaruSubiektGt>(RodzajUstawienia.SubiektGtListDoTowaru);
            // Each status value is replaced by its GetOpis text, so the view binds to plain
            // strings in the order the enum collection returns them.
            DostepneStatusyDokumentu = EnumExtension.GetObservableCollection<StatusDokumentuSubiektGt>().Select(x => x.GetOpis()).ToList().ToObservableCollection();
        }

        private UstawieniaListDoTowaruSubiektGt _Ustawienia;
        public UstawieniaListDoTowaruSubiektGt Ustawienia {
            get => _Ustawienia;
            set {
                // An equal assignment returns early, so rebinding the same settings raises no
                // PropertyChanged.
                if (object.Equals(_Ustawienia, value))
                {
                    return;
                }

                _Ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }
        private ObservableCollection<string> _DostepneStatusyDokumentu;
        public ObservableCollection<string> DostepneStatusyDokumentu
        {
            get => _DostepneStatusyDokumentu;
            set
            {
                if (object.Equals(_DostepneStatusyDokumentu, value))
                {
                    return;
                }
                _DostepneStatusyDokumentu = value;
                OnPropertyChanged(nameof(DostepneStatusyDokumentu));
            }
        }

        public override bool PrzedZapisem()
        {
            // The whole Ustawienia object is serialized, so any edits the view made to its
            // properties are saved together. The result is true whatever the store does with the
            // write.
            Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtListDoTowaru, Serializacja.SerializeObjectToString(Ustawienia));

            return true;
        }

    }
}
