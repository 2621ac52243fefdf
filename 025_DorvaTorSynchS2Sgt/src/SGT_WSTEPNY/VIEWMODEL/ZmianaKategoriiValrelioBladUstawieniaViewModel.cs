/*
 * Prepares a ZmianaKategoriiValrelioBladUstawienia object for editing. It offers the given
 * categories as DostepneKategorie and re-points the saved Kategoria at the entry with the same Id.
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
    public class ZmianaKategoriiValrelioBladUstawieniaViewModel : UstawieniaViewModelBase
    {
        private ZmianaKategoriiValrelioBladUstawienia ustawienia;

        public ZmianaKategoriiValrelioBladUstawieniaViewModel(ZmianaKategoriiValrelioBladUstawienia ustawienia, List<KategoriaSubiektGt> dostepneKategorie)
        {
            DostepneKategorie = dostepneKategorie.ToObservableCollection();
            Ustawienia = ustawienia;

            // Kategoria is replaced by the DostepneKategorie entry with the same Id, so it refers
            // to an object from the offered list. An Id absent from the list turns it into null,
            // and a null Kategoria is left untouched. ustawienia must not be null, because it is
            // read here.
            if (Ustawienia.Kategoria != null)
            {
                Ustawienia.Kategoria = DostepneKategorie.FirstOrDefault(x => x.Id == Ustawienia.Kategoria.Id);
            }
        }

        public ZmianaKategoriiValrelioBladUstawienia Ustawienia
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

        private ObservableCollection<KategoriaSubiektGt> dostepneKategorie;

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
