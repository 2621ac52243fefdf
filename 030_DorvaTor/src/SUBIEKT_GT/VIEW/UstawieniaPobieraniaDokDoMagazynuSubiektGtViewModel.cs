/*
 * Edits and saves the settings for fetching documents into a Subiekt GT warehouse. The constructor
 * loads the saved settings from their file, then fills the lists the view offers: document types
 * and statuses come from enums, and warehouses, flags and categories come from lists passed in by
 * the caller. Saved warehouse and category selections are matched by Id to objects in those lists
 * and replaced by them, so the selected items are the same instances the view displays. Each
 * property raises change notification only when it is given a different value, and PrzedZapisem
 * writes the current settings back through the same store.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class UstawieniaPobieraniaDokDoMagazynuSubiektGtViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Store used twice: the constructor loads the settings from it and PrzedZapisem saves them
        /// to it.
        /// </summary>
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;

        private ObservableCollection<TypDokumentuSubiektGT> _dostepneTypyDokumentow;

        private ObservableCollection<string> _dostepneStatusyDokumentu;

        private ObservableCollection<KategoriaSubiektGt> _dostepneKategorie;

        private ObservableCollection<MagazynSubiektGt> _dostepneMagazyny;

        private ObservableCollection<string> _dostepneFlagi;

        private UstawieniaPobieraniaDokDoMagazynuSubiektGt _ustawienia;

        public UstawieniaPobieraniaDokDoMagazynuSubiektGtViewModel(List<MagazynSubiektGt> magazyny, List<string> flagi, List<KategoriaSubiektGt> kategorie, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // Must run first, because the remapping below reads the loaded Magazyny and
            // AktywneKategorie.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaPobieraniaDokDoMagazynuSubiektGt>(UstawieniaPobieraniaDokDoMagazynuSubiektGt.NAZWA_PLIKU);
            DostepneTypyDokumentow = DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT>();
            DostepneMagazyny = new ObservableCollection<MagazynSubiektGt>(magazyny);
            // Ids of the warehouses saved in the file, taken before that list is replaced.
            List<int> list = Enumerable.ToList(Enumerable.Select(Ustawienia.Magazyny, (MagazynSubiektGt x) => x.Id));
            // Keeps each available warehouse whose Id was saved, in the order of the available
            // list. For example, saved Ids 3 and 7 with available Ids 1, 3 and 5 leave only the
            // warehouse with Id 3, so a saved warehouse that is no longer offered drops out.
            Ustawienia.Magazyny = Enumerable.ToList(Enumerable.Where(DostepneMagazyny, (MagazynSubiektGt x) => list.Contains(x.Id)));
            // Flags are copied as given and are not checked against the saved settings.
            DostepneFlagi = new ObservableCollection<string>(flagi);
            DostepneKategorie = CollectionExtension.ToObservableCollection(kategorie);
            List<int> idZaznaczonychKategori = Enumerable.ToList(Enumerable.Select(Ustawienia.AktywneKategorie, (KategoriaSubiektGt x) => x.Id));
            // The same Id-based remapping for categories: a saved category missing from the
            // supplied list is dropped.
            Ustawienia.AktywneKategorie = Enumerable.ToList(Enumerable.Where(DostepneKategorie, (KategoriaSubiektGt x) => idZaznaczonychKategori.Contains(x.Id)));
            // Statuses are offered as the description strings returned by GetOpis, not as enum
            // values.
            DostepneStatusyDokumentu = CollectionExtension.ToObservableCollection(Enumerable.ToList(Enumerable.Select(EnumExtension.GetObservableCollection<StatusDokumentuSubiektGt>(), (StatusDokumentuSubiektGt x) => EnumExtension.GetOpis(x))));
        }

        public ObservableCollection<TypDokumentuSubiektGT> DostepneTypyDokumentow
        {
            get
            {
                return _dostepneTypyDokumentow;
            }
            set
            {
                // Assigning the same collection does nothing, so no PropertyChanged event is
                // raised.
                if (object.Equals(_dostepneTypyDokumentow, value))
                {
                    return;
                }
                _dostepneTypyDokumentow = value;
                OnPropertyChanged(() => DostepneTypyDokumentow);
            }
        }

        public ObservableCollection<string> DostepneStatusyDokumentu
        {
            get
            {
                return _dostepneStatusyDokumentu;
            }
            set
            {
                if (object.Equals(_dostepneStatusyDokumentu, value))
                {
                    return;
                }
                _dostepneStatusyDokumentu = value;
                OnPropertyChanged(() => DostepneStatusyDokumentu);
            }
        }

        public ObservableCollection<KategoriaSubiektGt> DostepneKategorie
        {
            get
            {
                return _dostepneKategorie;
            }
            set
            {
                if (object.Equals(_dostepneKategorie, value))
                {
                    return;
                }
                _dostepneKategorie = value;
                OnPropertyChanged(() => DostepneKategorie);
            }
        }

        public ObservableCollection<MagazynSubiektGt> DostepneMagazyny
        {
            get
            {
                return _dostepneMagazyny;
            }
            set
            {
                if (object.Equals(_dostepneMagazyny, value))
                {
                    return;
                }
                _dostepneMagazyny = value;
                OnPropertyChanged(() => DostepneMagazyny);
            }
        }

        public ObservableCollection<string> DostepneFlagi
        {
            get
            {
                return _dostepneFlagi;
            }
            set
            {
                if (object.Equals(_dostepneFlagi, value))
                {
                    return;
                }
                _dostepneFlagi = value;
                OnPropertyChanged(() => DostepneFlagi);
            }
        }

        public UstawieniaPobieraniaDokDoMagazynuSubiektGt Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                if (object.Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

        /// <summary>
        /// Saves the settings without any check and always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
