/*
 * Edits the settings for taking documents into the warehouse, which are kept in a file and not in
 * the profile store. The constructor loads them from the file named by NAZWA_PLIKU. It then fills
 * the lists the view chooses from: document types, status descriptions, and the flags and
 * categories passed in by the caller. Finally it swaps the saved active categories for the
 * matching instances in DostepneKategorie. PrzedZapisem writes the whole Ustawienia object back
 * through the same file store.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class UstawieniaPodejmowaniaDokDoMagazynuSubiektGtViewModel : UstawieniaViewModelBase
    {

        /// <summary>
        /// The same store loads Ustawienia in the constructor and writes it in PrzedZapisem.
        /// </summary>
        IBazaUstawienPlikowych _bazaUstawienPlikowych;

        #region CTOR
        /// <summary>
        /// flagi and kategorie are the choices offered to the user. flagi is copied into a new
        /// ObservableCollection, so later changes to the caller's list do not show up in the view.
        /// </summary>
        public UstawieniaPodejmowaniaDokDoMagazynuSubiektGtViewModel( List<string> flagi, List<KategoriaSubiektGt> kategorie, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;

            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaPodejmowaniaDokDoMagazynuSubiektGt>(UstawieniaPodejmowaniaDokDoMagazynuSubiektGt.NAZWA_PLIKU);

            DostepneTypyDokumentow = EnumExtension.GetObservableCollection<TypDokumentuSubiektGT>();
            DostepneFlagi = new ObservableCollection<string>(flagi);
            DostepneKategorie = kategorie.ToObservableCollection();
            // Saved categories are matched to the available ones by Id. This way the selection
            // holds the same instances that DostepneKategorie holds. DostepneKategorie must
            // already be set here, because the filter reads it.
            var idZaznaczonychKategori = Ustawienia.AktywneKategorie.Select(x => x.Id).ToList();
            // The result follows the order of DostepneKategorie, and a saved category whose Id is
            // not among kategorie is dropped. Example: saved Ids 3 and 7 with available Ids 1, 3
            // and 5 leave only the category with Id 3 active.
            Ustawienia.AktywneKategorie = DostepneKategorie.Where(x => idZaznaczonychKategori.Contains(x.Id)).ToList();

            // Statuses are exposed as their GetOpis descriptions, the same way as in the
            // list-to-item settings.
            DostepneStatusyDokumentu = EnumExtension.GetObservableCollection<StatusDokumentuSubiektGt>().Select(x => x.GetOpis()).ToList().ToObservableCollection();
        }
        #endregion
        #region FIELD & PROPERTY
        private ObservableCollection<TypDokumentuSubiektGT> _DostepneTypyDokumentow;
        public ObservableCollection<TypDokumentuSubiektGT> DostepneTypyDokumentow
        {
            get => _DostepneTypyDokumentow;
            set
            {
                if (object.Equals(_DostepneTypyDokumentow, value))
                {
                    return;
                }
                _DostepneTypyDokumentow = value;
                OnPropertyChanged(nameof(DostepneTypyDokumentow));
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
        private ObservableCollection<KategoriaSubiektGt> _DostepneKategorie;
        public ObservableCollection<KategoriaSubiektGt> DostepneKategorie
        {
            get => _DostepneKategorie;
            set
            {
                if (object.Equals(_DostepneKategorie, value))
                {
                    return;
                }
                _DostepneKategorie = value;
                OnPropertyChanged(nameof(DostepneKategorie));
            }
        }
        private ObservableCollection<string> _DostepneFlagi;
        public ObservableCollection<string> DostepneFlagi
        {
            get => _DostepneFlagi;
            set
            {
                if (object.Equals(_DostepneFlagi, value))
                {
                    return;
                }
                _DostepneFlagi = value;
                OnPropertyChanged(nameof(DostepneFlagi));
            }
        }

        private UstawieniaPodejmowaniaDokDoMagazynuSubiektGt _Ustawienia;
        public UstawieniaPodejmowaniaDokDoMagazynuSubiektGt Ustawienia {
            get => _Ustawienia;
            set {
                if (object.Equals(_Ustawienia, value))
                {
                    return;
                }

                _Ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }
        #endregion

        /// <summary>
        /// DoPliku receives only the object, while the constructor gave ZPliku the file name
        /// NAZWA_PLIKU.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);

            return true;
        }
    }
}
