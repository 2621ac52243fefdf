/*
 * Presents DaneDokumentuNexo documents for the user to choose one, exposing them as an observable
 * collection with a notifying selection. The constructor turns the list into that collection and
 * preselects its first entry. Saving is allowed only while some document is selected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class WyborDokumentuNexoViewModel : UstawieniaViewModelBase
    {
        ObservableCollection<DaneDokumentuNexo> _Wyswietlone;
        public ObservableCollection<DaneDokumentuNexo> Wyswietlone
        {
            get => _Wyswietlone;
            set
            {
                if (Equals(_Wyswietlone, value))
                    return;
                _Wyswietlone = value;
                OnPropertyChanged(() => Wyswietlone);
            }
        }
        DaneDokumentuNexo _Wybrany;
        public DaneDokumentuNexo Wybrany
        {
            get => _Wybrany;
            set
            {
                if (Equals(_Wybrany, value))
                    return;
                _Wybrany = value;
                OnPropertyChanged(() => Wybrany);
            }
        }

        public WyborDokumentuNexoViewModel(List<DaneDokumentuNexo> dokumenty)
        {
            Wyswietlone = dokumenty.ToObservableCollection();
            // FirstOrDefault gives null for an empty list, so nothing is preselected; a non-empty
            // list can be saved immediately.
            Wybrany = Wyswietlone.FirstOrDefault();
        }

        public override bool PrzedZapisem()
        {
            // Blocks saving when no document is chosen, such as an empty list or a cleared
            // selection.
            return Wybrany != null;
        }
    }
}
