/*
 * Lets the user edit the settings for which stock item kinds are fetched from the Subiekt nexo
 * warehouse. The settings are read from a settings file, and their selected kinds are re-pointed
 * at the available kind objects by Id. They are written back to the same store when saving.
 */
using DorvaTor.Model.SubiektNexo.MAGAZYN;
using DorvaTor.Model.SubiektNexo.TOWARY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class ParametryTowaruSubiektNexoMagazynViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;

        /// <summary>
        /// The settings are read through the settings store under
        /// ParametryTowarowSubiektNexoMagazyn.NAZWA_PLIKU before the selection is remapped.
        /// </summary>
        public ParametryTowaruSubiektNexoMagazynViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych, List<RodzajAsortymentuSubiektNexo> dostepneRodzaje)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            Ustawienia = _bazaUstawienPlikowych.ZPliku<ParametryTowarowSubiektNexoMagazyn>(ParametryTowarowSubiektNexoMagazyn.NAZWA_PLIKU);
            DostepneRodzajeAsortymentu = dostepneRodzaje.ToObservableCollection();
            // Saved kinds are replaced with the matching available instances by Id; kinds not in
            // dostepneRodzaje are dropped from the selection.
            var idWybranychRodzajowAsortymentu = Ustawienia.PobieraneRodzaje.Select(x => x.Id).ToList();
            Ustawienia.PobieraneRodzaje = DostepneRodzajeAsortymentu.Where(x => idWybranychRodzajowAsortymentu.Contains(x.Id)).ToList();
        }

        private ObservableCollection<RodzajAsortymentuSubiektNexo> _DostepneRodzajeAsortymentu;

        public ObservableCollection<RodzajAsortymentuSubiektNexo> DostepneRodzajeAsortymentu
        {
            get
            {
                return _DostepneRodzajeAsortymentu;
            }
            set
            {
                if (Equals(_DostepneRodzajeAsortymentu, value)) return;

                _DostepneRodzajeAsortymentu = value;

                RaisePropertyChangedEvent(nameof(DostepneRodzajeAsortymentu));
            }
        }

        private ParametryTowarowSubiektNexoMagazyn _Ustawienia;

        public ParametryTowarowSubiektNexoMagazyn Ustawienia
        {
            get
            {
                return _Ustawienia;
            }
            set
            {
                if (Equals(_Ustawienia, value)) return;

                _Ustawienia = value;

                RaisePropertyChangedEvent(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Saving always writes the settings and returns true; no validation is done here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
