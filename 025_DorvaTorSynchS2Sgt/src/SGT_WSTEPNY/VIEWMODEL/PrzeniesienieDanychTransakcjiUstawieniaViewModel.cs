/*
 * Prepares a PrzeniesienieDanychTransakcjiUstawienia object for editing. The constructor turns the
 * given field list into DostepnePola, fills ZastepnikiTresci from EnumExtension for
 * ZastepnikiDanychTransakcjiSello, and re-points the saved PoleDoZapisu at the matching entry of
 * DostepnePola. Each property setter ignores an unchanged value and raises a change notice only on
 * a real change. The form then edits Ustawienia in place, and PrzedZapisem adds no check of its
 * own.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    public class PrzeniesienieDanychTransakcjiUstawieniaViewModel : UstawieniaViewModelBase
    {
        private PrzeniesienieDanychTransakcjiUstawienia ustawienia;
        private ObservableCollection<PoleWlasneSubiektGT> dostepnePola;
        private ObservableCollection<ZastepnikiDanychTransakcjiSello> zastepnikiTresci;
        private ZastepnikiDanychTransakcjiSello wybranyZastepnik;

        /// <summary>
        /// ustawienia must not be null, because its PoleDoZapisu is read right after it is stored.
        /// Ustawienia is assigned first so that the re-match below can reach it.
        /// </summary>
        public PrzeniesienieDanychTransakcjiUstawieniaViewModel(PrzeniesienieDanychTransakcjiUstawienia ustawienia , List<PoleWlasneSubiektGT> dostepnePola)
        {
            Ustawienia = ustawienia;
            DostepnePola = CollectionExtension.ToObservableCollection(dostepnePola);
            ZastepnikiTresci = EnumExtension.GetObservableCollection<ZastepnikiDanychTransakcjiSello>();
            // The saved field is swapped for the DostepnePola entry with the same Nazwa, so it
            // refers to an object from the offered list. If no entry has that Nazwa,
            // FirstOrDefault gives null and the saved choice is cleared. A PoleDoZapisu that is
            // already null is left as it is.
            if (Ustawienia.PoleDoZapisu != null)
            {
                Ustawienia.PoleDoZapisu = DostepnePola.FirstOrDefault(x => x.Nazwa == Ustawienia.PoleDoZapisu.Nazwa);
            }
        }

        public PrzeniesienieDanychTransakcjiUstawienia Ustawienia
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

        public ObservableCollection<PoleWlasneSubiektGT> DostepnePola
        {
            get => dostepnePola;
            set
            {
                if (Equals(dostepnePola, value))
                {
                    return;
                }
                dostepnePola = value;
                RaisePropertyChanged(nameof(DostepnePola));
            }
        }

        public ObservableCollection<ZastepnikiDanychTransakcjiSello> ZastepnikiTresci
        {
            get => zastepnikiTresci;
            set
            {
                if (Equals(zastepnikiTresci, value))
                {
                    return;
                }
                zastepnikiTresci = value;
                RaisePropertyChanged(nameof(ZastepnikiTresci));
            }
        }

        public ZastepnikiDanychTransakcjiSello WybranyZastepnik
        {
            get => wybranyZastepnik;
            set
            {
                if (wybranyZastepnik == value)
                {
                    return;
                }
                wybranyZastepnik = value;
                RaisePropertyChanged(nameof(WybranyZastepnik));
            }
        }

        /// <summary>
        /// Performs no validation and always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
