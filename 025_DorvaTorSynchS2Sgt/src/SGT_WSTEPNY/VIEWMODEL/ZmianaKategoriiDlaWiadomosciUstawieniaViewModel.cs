/*
 * Prepares a ZmianaKategoriiDlaWiadomosciUstawienia object for editing, with the given categories
 * offered as DostepneKategorie. The constructor re-points both saved categories,
 * KategoriaBezWiadomosci and KategoriaZWiadomoscia, at the entries of that list with the same Id.
 * PrzedZapisem adds no check of its own.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    public class ZmianaKategoriiDlaWiadomosciUstawieniaViewModel : UstawieniaViewModelBase
    {
        private ZmianaKategoriiDlaWiadomosciUstawienia ustawienia;
        private ObservableCollection<KategoriaSubiektGt> dostepneKategorie;

        /// <summary>
        /// DostepneKategorie and Ustawienia are both set before the re-matching below, which reads
        /// each of them. ustawienia must not be null.
        /// </summary>
        public ZmianaKategoriiDlaWiadomosciUstawieniaViewModel(ZmianaKategoriiDlaWiadomosciUstawienia ustawienia, List<KategoriaSubiektGt> dostepneKategorie)
        {
            DostepneKategorie = dostepneKategorie.ToObservableCollection();
            Ustawienia = ustawienia;

            // Each saved category is swapped for the listed one with the same Id, so it refers to
            // an object from DostepneKategorie. With no matching Id it becomes null, and a
            // category that is already null stays null. The two are matched independently, so both
            // may end up pointing at one entry.
            if (Ustawienia.KategoriaBezWiadomosci != null)
            {
                Ustawienia.KategoriaBezWiadomosci = DostepneKategorie.FirstOrDefault(x => x.Id == Ustawienia.KategoriaBezWiadomosci.Id);
            }

            if (Ustawienia.KategoriaZWiadomoscia != null)
            {
                Ustawienia.KategoriaZWiadomoscia = DostepneKategorie.FirstOrDefault(x => x.Id == Ustawienia.KategoriaZWiadomoscia.Id);
            }
        }

        public ZmianaKategoriiDlaWiadomosciUstawienia Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value))
                {
                    return;
                }
                ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<KategoriaSubiektGt> DostepneKategorie
        {
            get => dostepneKategorie;
            set
            {
                if (Equals(dostepneKategorie, value))
                {
                    return;
                }
                dostepneKategorie = value;
                RaisePropertyChanged(nameof(DostepneKategorie));
            }
        }

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
