/*
 * View model for the category-change action's settings. It exposes the settings object and the
 * available categories as observable properties, which raise change notifications only when given
 * a new value. At construction it matches the stored category to an item of that list.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SELLO;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.INTERFEJSY;
using System.Runtime.CompilerServices;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;
using DorvaTor.SUBIEKT_GT;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    public class ZmianaKategoriiUstawieniaViewModel : UstawieniaViewModelBase 
    {
        private SGT_WSTEPNY.MODEL.AKCJE.ZmianaKategoriiUstawienia _ustawienia;
        private System.Collections.ObjectModel.ObservableCollection<SUBIEKT_GT.INTERFEJSY.KategoriaSubiektGt> _dostepneKategorie;

        public ZmianaKategoriiUstawieniaViewModel(SGT_WSTEPNY.MODEL.AKCJE.ZmianaKategoriiUstawienia ustawienia, List<SUBIEKT_GT.INTERFEJSY.KategoriaSubiektGt> dostepneKategorie)
        {
            DostepneKategorie = dostepneKategorie.ToObservableCollection();
            Ustawienia = ustawienia;

            if (Ustawienia.Kategoria != null)
            {
                // The stored category is replaced by the list item with the same Id, so it is the
                // same object as an entry of DostepneKategorie. With no match it becomes null, and
                // the change is made on the settings object that was passed in.
                Ustawienia.Kategoria = DostepneKategorie.FirstOrDefault(x => x.Id == Ustawienia.Kategoria.Id);
            }
        }

        public SGT_WSTEPNY.MODEL.AKCJE.ZmianaKategoriiUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Setting an equal value raises no PropertyChanged.
                if (object.Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;

                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<SUBIEKT_GT.INTERFEJSY.KategoriaSubiektGt> DostepneKategorie
        {
            get { return _dostepneKategorie; }
            set
            {
                if (object.Equals(_dostepneKategorie, value))
                {
                    return;
                }
                _dostepneKategorie = value;

                OnPropertyChanged(nameof(DostepneKategorie));
            }
        }

        /// <summary>
        /// No check is made, so saving proceeds even with a null Kategoria.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
