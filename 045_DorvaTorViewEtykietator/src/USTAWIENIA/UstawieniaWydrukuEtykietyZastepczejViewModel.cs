/*
 * Edits the settings for printing a substitute label, kept in a settings file, and offers the
 * available print-definition references as choices. The constructor loads the settings. It then
 * re-points the saved definition reference at the matching entry of the supplied list.
 * PrzedZapisem writes the settings back to the file.
 */
namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    using DorvaTor.Model.Etykietator.Automat;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.View.COMMON;
    using DorvaTor.View.COMMON.BASE;
    using System.Linq;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class UstawieniaWydrukuEtykietyZastepczejViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private UstawieniaWydrukuEtykietyZastepczej ustawienia;
        private ObservableCollection<ReferencjaDefinicjiWydruku> dostepneWzorceWydrukow;

        public UstawieniaWydrukuEtykietyZastepczejViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych, List<ReferencjaDefinicjiWydruku> dostepneWzorce)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuEtykietyZastepczej>(UstawieniaWydrukuEtykietyZastepczej.NAZWA_PLIKU);
            DostepneWzorceWydrukow = dostepneWzorce.ToObservableCollection();
            // Matching on IdRaportu swaps in the instance from dostepneWzorce, so the selected
            // value is one of the objects in DostepneWzorceWydrukow. If no entry has that id,
            // FirstOrDefault yields null and the selection is cleared.
            if (Ustawienia.ReferencjaDefinicji != null)
            {
                Ustawienia.ReferencjaDefinicji = dostepneWzorce.FirstOrDefault(x => x.IdRaportu == Ustawienia.ReferencjaDefinicji.IdRaportu);
            }
        }

        public UstawieniaWydrukuEtykietyZastepczej Ustawienia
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

        public ObservableCollection<ReferencjaDefinicjiWydruku> DostepneWzorceWydrukow
        {
            get => dostepneWzorceWydrukow;
            set
            {
                if (Equals(dostepneWzorceWydrukow, value))
                {
                    return;
                }

                dostepneWzorceWydrukow = value;
                RaisePropertyChanged();
            }
        }

        public override bool PrzedZapisem()
        {
            // Stores whatever ReferencjaDefinicji holds after editing, including null when the
            // saved template was no longer in the list.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
